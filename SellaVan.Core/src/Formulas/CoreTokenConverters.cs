/*
 * Turns one region token into a flat list of core tokens by testing its type against each region
 * interface in turn and building that kind's keyword sequence. Math expressions go through
 * processor.getCoreTokens. Control regions such as if, else, for, while and drawings emit keyword
 * tokens located at the region. They call ConvertToCoreTokens again for their condition, variable
 * or bound parts, and open or close statement blocks so that a block opened by one region is
 * closed by a later one. Block regions hand their nested regions back to
 * processor.getCoreTokensFromRegions, and regions of no listed type give an empty list.
 */
using System;
using System.Linq;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using SellaVan.Core;
using SellaVan.Core.Common;

namespace Formulas {
    internal static partial class CoreTokenConverters {
        /// <summary>
        /// The first matching as-test decides the output, so a region implementing more than one of
        /// these interfaces takes the earlier branch; keep this order in mind when adding types.
        /// This method adds no formula separator itself, so parts converted recursively join the
        /// keyword tokens directly.
        /// </summary>
        internal static FSharpList<CoreToken> ConvertToCoreTokens(TokenProcessor @this, IRegionToken rt) {
            TokenProcessor processor = @this;
            IMathExpressionToken mathExpression = rt as IMathExpressionToken;
            if (mathExpression != null) {
                var token = mathExpression;
                ITokens tokens = token.TokenContainer.Tokens;
                try {
                    // The region's own Id is passed as the formula id, so each math token's
                    // location pairs its Id with this region. Starting from an empty list means
                    // the result holds only this expression's tokens.
                    return processor.getCoreTokens(SeqModule.ToList<IMathToken>(tokens), token.Id, FSharpList<CoreToken>.Empty);
                } catch (Exception ex) {
                    // Only NotSupportedToken is turned into a message: the provider reports it
                    // against this region, with Data0 in both message arguments, and the region
                    // contributes no tokens. Any other exception is rethrown with throw, which
                    // keeps its stack trace.
                    var notSupported = ex as NotSupportedToken;
                    if (notSupported != null) {
                        processor.provider.SetMessage(new SellaVan.Common.Utils.CoreMessages.Expression.ErrorInvalidOperation(token.Id, notSupported.Data0, notSupported.Data0));
                        return FSharpList<CoreToken>.Empty;
                    } else {
                        throw;
                    }
                }
            }
            IIfRegionToken ifRegion = rt as IIfRegionToken;
            if (ifRegion != null) {
                var token = ifRegion;
                // Produces If, the condition's tokens, Then, and a StartStatementBlock that stays
                // open until a later else, else-if or end-if region closes it. Keyword tokens use
                // Guid.Empty with the region Id because they stand for the region, not for a math
                // token.
                return FSharpList<CoreToken>.Cons(
                    new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.IfToken)
                    , ListModule.Append(ConvertToCoreTokens(@this, token.Condition),
                        FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.ThenToken),
                            FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartStatementBlockToken), 
                            FSharpList<CoreToken>.Empty))));
            }

            IEndIfRegionToken endIfRegion = rt as IEndIfRegionToken;
            if (endIfRegion != null) {
                var token = endIfRegion;
                // Closes the open block first and then marks the end of the if, so block starts
                // and ends balance when counted.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndStatementBlockToken),
                     FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndIfToken), FSharpList<CoreToken>.Empty));
            }

            IElseRegionToken elseRegion = rt as IElseRegionToken;
            if (elseRegion != null) {
                var token = elseRegion;
                // Closes the if branch's block, then Else, then opens a block for the else branch:
                // one end and one start, leaving the count of open blocks unchanged.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndStatementBlockToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.ElseToken),
                            FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartStatementBlockToken), 
                            FSharpList<CoreToken>.Empty)));
            }

            IElseIfRegionToken elseIfRegion = rt as IElseIfRegionToken;
            if (elseIfRegion != null) {
                var token = elseIfRegion;
                // Like else but with a condition: EndStatementBlock, ElseIf, the condition's
                // tokens, Then, StartStatementBlock.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndStatementBlockToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.ElseIfToken), ListModule.Append(ConvertToCoreTokens(@this, token.Condition),
                            FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.ThenToken),
                            FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartStatementBlockToken), 
                            FSharpList<CoreToken>.Empty)))));
            }

            IBlockRegionToken blockRegion = rt as IBlockRegionToken;
            if (blockRegion != null) {
                var token = blockRegion;
                // Nested regions go back through the processor; this method adds nothing around
                // them.
                return processor.getCoreTokensFromRegions(token.Tokens);
            }

            IIfWithAssignmentRegionToken ifWithAssignment = rt as IIfWithAssignmentRegionToken;
            if (ifWithAssignment != null) {
                var token = ifWithAssignment;
                // Produces Def, the variable's tokens, Assignment, If, the condition, Then and
                // StartStatementBlock: an if whose result is assigned, with its block left open
                // like a plain if.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.DefToken),
                    ListModule.Append(ConvertToCoreTokens(@this, token.Variable),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.AssignmentToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.IfToken), ListModule.Append(ConvertToCoreTokens(@this, token.Condition),
                            FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.ThenToken),
                            FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartStatementBlockToken), 
                            FSharpList<CoreToken>.Empty)))))));
            }

            IForRegionToken forRegion = rt as IForRegionToken;
            if (forRegion != null) {
                var token = forRegion;
                // Example: counter i, start 1, end 10 and step 2 give For, StartContainer, i,
                // Assignment, 1, To, 10, Step, 2, EndContainer, StartStatementBlock. The loop
                // header sits inside container tokens, and the body block stays open until a next
                // region closes it.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.ForToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartContainerToken), ListModule.Append(ConvertToCoreTokens(@this, token.Counter),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.AssignmentToken), ListModule.Append(ConvertToCoreTokens(@this, token.Start),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.ToToken), ListModule.Append(ConvertToCoreTokens(@this, token.End),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StepToken), ListModule.Append(ConvertToCoreTokens(@this, token.Step),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndContainerToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartStatementBlockToken), 
                    FSharpList<CoreToken>.Empty)))))))))));
            }

            INextRegionToken nextRegion = rt as INextRegionToken;
            if (nextRegion != null) {
                var token = nextRegion;
                // Closes the loop body opened by the for region, then emits Next.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndStatementBlockToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.NextToken), 
                    FSharpList<CoreToken>.Empty));
            }

            IExitForRegionToken exitForRegion = rt as IExitForRegionToken;
            if (exitForRegion != null) {
                var token = exitForRegion;
                // A single token; it opens and closes no block.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.ExitForToken),
                    FSharpList<CoreToken>.Empty);
            }

            IControlRegionToken controlRegion = rt as IControlRegionToken;
            if (controlRegion != null) {
                var token = controlRegion;
                // Def, the variable, Assignment, then one token whose kind tj chooses from Value:
                // a text token if it parses as a number, otherwise a string token, carrying Value
                // as it is.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.DefToken),
                    ListModule.Append(ConvertToCoreTokens(@this, token.Variable),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.AssignmentToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), tj(token.Value)),
                    FSharpList<CoreToken>.Empty))));
            }

            IDrawingBeginRegionToken drawingBegin = rt as IDrawingBeginRegionToken;
            if (drawingBegin != null) {
                var token = drawingBegin;
                // Same Def and Assignment shape as a control, but the value is DrawingBegin
                // followed by an open block that a drawing end region closes.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.DefToken),
                    ListModule.Append(ConvertToCoreTokens(@this, token.DrawingName),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.AssignmentToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.DrawingBeginToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartStatementBlockToken),
                    FSharpList<CoreToken>.Empty)))));
            }

            IDrawingEndRegionToken drawingEnd = rt as IDrawingEndRegionToken;
            if (drawingEnd != null) {
                var token = drawingEnd;
                // EndStatementBlock comes first so the block opened by drawing begin is closed
                // before DrawingEnd.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndStatementBlockToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.DrawingEndToken), 
                    FSharpList<CoreToken>.Empty));
            }

            IDrawingRegionToken drawing = rt as IDrawingRegionToken;
            if (drawing != null) {
                var token = drawing;
                // A call-like sequence: a text token built from "&" and "draw", then the drawing's
                // name with Constants.drawing_prefix between container tokens. It has no Def and
                // no block, and since it is tested after begin and end, a region matching those
                // too goes to their branches.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.NewTextToken("&" + "draw")),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartContainerToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.NewStringToken(Constants.drawing_prefix + token.Name)),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndContainerToken),
                    FSharpList<CoreToken>.Empty))));
            }

            IVariableDefinitionToken variableDefinition = rt as IVariableDefinitionToken;
            if (variableDefinition != null) {
                var token = variableDefinition;
                // Var followed by the definition's tokens between container tokens.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.VarToken),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartContainerToken), ListModule.Append(ConvertToCoreTokens(@this, token.VariableDefinition),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.EndContainerToken),
                    FSharpList<CoreToken>.Empty))));
            }

            IWhileRegionToken whileRegion = rt as IWhileRegionToken;
            if (whileRegion != null) {
                var token = whileRegion;
                // While, the condition's tokens and StartStatementBlock; unlike if and for, there
                // is no Then and no container around the condition.
                return FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.WhileToken), ListModule.Append(ConvertToCoreTokens(@this, token.Condition),
                    FSharpList<CoreToken>.Cons(new CoreToken(new TokenLocation(Guid.Empty, token.Id), core_type.StartStatementBlockToken), 
                    FSharpList<CoreToken>.Empty)));
            }
            // Regions of any other type give no tokens. A null region also ends here, because as
            // on null gives null and every test fails.
            return FSharpList<CoreToken>.Empty;
        }
    }
}
