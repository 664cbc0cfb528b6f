/*
 * Inserts a new programming region on the canvas as one composite, undoable action, and adds a
 * matching closing region for block types. BuildAlgorithm creates the region, adds it and makes it
 * active; If and IfWithAssignment then get an EndIf, and For and While get a Next. CreateRegion
 * builds each region through the region factory, gives it fresh math expression regions for its
 * parts, and copies the canvas look and default style onto it. AddAdditionalRegion opens vertical
 * space at the new region, moves the cross cursor down and adds the closing region.
 */
using System;
using System.Windows;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Look;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.Actions.Region;

namespace SellaVan.UserActions.Actions.MathProgramming
{
    public class CreateProgrammingRegionAction : History.MetaUserAction
    {
        /// <summary>
        /// Canvas that receives the regions; its look, style manager and cross cursor are also used
        /// while building.
        /// </summary>
        private ICanvasSurface Canvas { get; set; }

        /// <summary>
        /// Type chosen at construction; BuildAlgorithm uses it both for the main region and to
        /// decide which closing region, if any, follows.
        /// </summary>
        private ProgrammingRegionType RegionType { get; set; }

        public CreateProgrammingRegionAction(ICanvasSurface canvas, ProgrammingRegionType regionType)
        {
            this.Canvas = canvas;
            RegionType = regionType;
        }

        protected override void BuildAlgorithm()
        {
            var region = CreateRegion(RegionType);

            BuildAction(
                        new AddRegionAction(
                                            Canvas
                                            , region));
            // The new region is made active right after it is added and before any closing region
            // is created.
            BuildAction(new SetActiveRegionAction(Canvas, region));

            // Else, ElseIf, EndIf, Next and ExitFor are created alone; only If, IfWithAssignment,
            // For and While get a closing region.
            if (RegionType == ProgrammingRegionType.If || RegionType == ProgrammingRegionType.IfWithAssignment)
            {
                AddAdditionalRegion(region, ProgrammingRegionType.EndIf);
            }

            // For and While both close with a Next region.
            if (RegionType == ProgrammingRegionType.For)
            {
                AddAdditionalRegion(region, ProgrammingRegionType.Next);
            }

            if (RegionType == ProgrammingRegionType.While)
            {
                AddAdditionalRegion(region, ProgrammingRegionType.Next);
            }

        }

        /// <summary>
        /// Every call creates new math expression regions, so no expression is shared between
        /// regions: If, ElseIf and While get one, IfWithAssignment gets two and For gets four.
        /// </summary>
        private IProgrammingRegion CreateRegion(ProgrammingRegionType regionType)
        {
            IProgrammingRegion region;
            switch (regionType)
            {
                case ProgrammingRegionType.If:
                    region = FactoryLibrary.Factory<IRegionFactory>().IfRegion(FactoryLibrary.Factory
                                                                                                    <IRegionFactory>
                                                                                                    ().
                                                                                                    MathExpressionRegion());
                    break;
                case ProgrammingRegionType.Else:
                    region = FactoryLibrary.Factory<IRegionFactory>().ElseRegion();
                    break;
                case ProgrammingRegionType.ElseIf:
                    region = FactoryLibrary.Factory<IRegionFactory>().ElseIfRegion(FactoryLibrary.Factory
                                                                                                        <IRegionFactory
                                                                                                        >().
                                                                                                      MathExpressionRegion
                                                                                                      ());
                    break;
                case ProgrammingRegionType.EndIf:
                    region = FactoryLibrary.Factory<IRegionFactory>().EndIfRegion();
                    break;
                case ProgrammingRegionType.IfWithAssignment:
                    region = FactoryLibrary.Factory<IRegionFactory>().IfWithAssignmentRegion(FactoryLibrary.Factory
                                                                                                                <IRegionFactory
                                                                                                                >().
                                                                                                            MathExpressionRegion
                                                                                                            (),
                                                                                             FactoryLibrary.Factory
                                                                                                                <IRegionFactory
                                                                                                                >().
                                                                                                            MathExpressionRegion
                                                                                                            ());
                    break;
                case ProgrammingRegionType.For:
                    region = FactoryLibrary.Factory<IRegionFactory>().ForRegion(FactoryLibrary.Factory
                                                                                                   <IRegionFactory>().
                                                                                                 MathExpressionRegion(),
                                                                                FactoryLibrary.Factory<IRegionFactory>()
                                                                                    .MathExpressionRegion(),
                                                                                FactoryLibrary.Factory<IRegionFactory>()
                                                                                    .MathExpressionRegion(),
                                                                                FactoryLibrary.Factory<IRegionFactory>()
                                                                                    .MathExpressionRegion());
                    break;
                case ProgrammingRegionType.While:
                    region = FactoryLibrary.Factory<IRegionFactory>().WhileRegion(FactoryLibrary.Factory
                                                                                                     <IRegionFactory>()
                                                                                      .
                                                                                                  MathExpressionRegion());
                    break;
                case ProgrammingRegionType.Next:
                    region = FactoryLibrary.Factory<IRegionFactory>().NextRegion();
                    break;
                case ProgrammingRegionType.ExitFor:
                    region = FactoryLibrary.Factory<IRegionFactory>().ExitForRegion();
                    break;
                // Any type without a case throws, so a new enum value needs its own case here
                // before it can be created.
                default:
                    throw new InvalidOperationException("unknown programming type: " + RegionType);
            }

            // The canvas look is copied onto the region first, and then the style manager applies
            // its default style.
            if (region != null)
            {
                LookHelper.CopyLook(Canvas.Look, region.Look);
                Canvas.StyleManager.SetDefaultStyle(region);
            }

            return region;
        }

        private void AddAdditionalRegion(IRegion region, ProgrammingRegionType additionalRegionType)
        {
            // Layout is refreshed first so that the bounds read next reflect the region's current
            // size.
            region.Content.UpdateLayout();

            var rect = ContainerManagerUtils.GetBounds(region);
            // Example: a region 20 high at top 100 gives a delta of 80, so 100 units of lines are
            // inserted at 100 and the cursor moves to 180.
            var heightDelta = rect.Height * 4;
            BuildAction(
                    new InsertLinesMetaAction(region.Parent,
                        rect.Top, heightDelta + rect.Height));

            // The direct SetLocation call is bracketed by two StoreRegionsPositionsAction entries
            // for the cursor alone, so its position before and after the move is captured in the
            // action sequence.
            BuildAction(new StoreRegionsPositionsAction(Canvas, new[] { Canvas.CrossCursor }));
            ContainerManagerUtils.SetLocation(Canvas.CrossCursor, new Point(rect.Left, rect.Top + heightDelta));
            BuildAction(new StoreRegionsPositionsAction(Canvas, new[] { Canvas.CrossCursor }));

            // The closing region also goes through CreateRegion, so it gets the same look and
            // default style as the main region.
            var region2 = CreateRegion(additionalRegionType);

            BuildAction(new AddRegionAction(Canvas, region2));
        }
    }
}
