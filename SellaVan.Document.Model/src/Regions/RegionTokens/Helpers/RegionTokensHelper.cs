/*
 * Builds the token tree that calculation runs on from worksheet regions. GetRegionToken is the
 * public entry point and hands each region to GetRegionTokenInstance, which picks a token type by
 * the first interface the region implements. Block regions and print containers recurse through
 * GetBlockToken. GetBlockToken keeps only children that pass FilterRegionsForCore, sorts them with
 * RegionComparerByTopLeft, and turns each into a child token in that order. A reference region
 * becomes the token of its Block. Any region that matches no branch yields null and is dropped
 * from the tree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using SellaVan.Common.Calculator;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Comparers;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.PrintContainer;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Common.Regions.VariableDefinition;
using SellaVan.Common.Surface;
using SellaVan.Document.Model.Regions.RegionTokens;

namespace SellaVan.Document.Model.Regions.RegionTokens.Helpers
{
    
    public static class RegionTokensHelper
    {

        private static RegionToken GetRegionTokenInstance(IRegion region)
        {
            /**
             * Math and other regions
             */
            RegionToken token = null;
            // The checks run top to bottom and the first match wins, so a region that implements
            // several of these interfaces gets only the first matching token type. A null region
            // matches nothing and returns null.
            if (region is IMathExpressionRegion) {
                token = new MathExpressionToken(region as IMathExpressionRegion);
            }

            /**
             * Programming statements 
             */
            else if (region is IIfRegion) {
                token = new IfRegionToken(region as IIfRegion);
            }

            else if (region is IEndIfRegion) {
                token = new EndIfRegionToken(region as IEndIfRegion);
            }

            else if (region is IElseRegion) {
                token = new ElseRegionToken(region as IElseRegion);
            } 
            else if (region is IElseIfRegion) {
                token = new ElseIfRegionToken(region as IElseIfRegion);
            }
            else if (region is IIfWithAssignmentRegion) {
                token = new IfWithAssignmentRegionToken(region as IIfWithAssignmentRegion);
            }

            else if (region is IForRegion) {
                token = new ForRegionToken(region as IForRegion);
            }
            

            else if (region is IWhileRegion) {
                token = new WhileRegionToken(region as IWhileRegion);
            }

            else if (region is INextRegion) {
                token = new NextRegionToken(region as INextRegion);
            }

            else if (region is IExitForRegion) {
                token = new ExitForRegionToken(region as IExitForRegion);
            }
            
            /**
             * Additional custom regions
             */

            else if (region is IVariableDefinitionRegion)
            {
                token = new VariableDefinitionRegionToken(region as IVariableDefinitionRegion);
            }
            else if (region is IBlockRegion)
            {
                // A block region is not wrapped as a single token; its container's children are
                // expanded into a BlockRegionToken by GetBlockToken.
                token = GetBlockToken(((IBlockRegion)region).BlockContainer);
            }
            else if (region is IReferenceRegion) {
                // A reference region produces no token of its own; the call recurses on its Block,
                // so the result is whatever token that region maps to, or null.
                token = GetRegionTokenInstance(((IReferenceRegion)region).Block);
            }

            else if (region is IMathControlContainerRegion)
            {
                token = new ControlRegionToken(region as IMathControlContainerRegion);
            }

            else if (region is IDrawingRegion)
            {
                token = new DrawingRegionToken(region as IDrawingRegion);
            }

            else if (region is IDrawingBeginRegion) {
                token = new DrawingBeginRegionToken(region as IDrawingBeginRegion);
            }

            else if (region is IDrawingEndRegion) {
                token = new DrawingEndRegionToken(region as IDrawingEndRegion);
            }

            else if ( region is IPrintContainer) {
                // A print container is handled like a block: its children are filtered, sorted and
                // tokenised into a BlockRegionToken.
                token = GetBlockToken((IPrintContainer) region);
            }

            return token;

        }



        private static BlockRegionToken GetBlockToken(IStaticRegionContainer region)
        {
            
            // Only regions that implement ICalculationIsNecessary are kept, and they are then
            // sorted with RegionComparerByTopLeft. The token list keeps this order, so the sort
            // fixes the order calculation sees. An empty container gives a block token with no
            // children.
            var regions = region.Regions.Where(FilterRegionsForCore).ToList();
            regions.Sort(new RegionComparerByTopLeft());

            var regionTokens = new List<RegionToken>();

            regions.ForEach(childRegion => {

                RegionToken childRegionToken = GetRegionTokenInstance(childRegion);
                // Children of an unrecognised type return null and are skipped, so the list holds
                // only usable tokens. Nested blocks recurse through this call, so the tree is as
                // deep as the block nesting.
                if (childRegionToken != null) {
                    regionTokens.Add(childRegionToken);
                }

            } );

            // The children are appended after construction, so the block token's Tokens list is in
            // sorted order.
            var blockRegionToken = new BlockRegionToken(region);
            blockRegionToken.Tokens.AddRange(regionTokens);

            return blockRegionToken;
        }

        /// <summary>
        /// The region passed here is not filtered by FilterRegionsForCore; only children inside
        /// blocks are. Null or unrecognised regions give null.
        /// </summary>
        public static IRegionToken GetRegionToken(IRegion region)
        {
            return GetRegionTokenInstance(region);
        }

        /// <summary>
        /// This predicate is used by GetBlockToken and is public so callers can apply the same
        /// rule; it is true only for ICalculationIsNecessary regions.
        /// </summary>
        public static bool FilterRegionsForCore(IRegion region)
        {
            // only this region are use for execution 
            return region is ICalculationIsNecessary;
        }
    }
}
