/*
 * Maps a region to a newly created WPF view by testing it against a fixed list of region
 * interfaces in order and building the view for the first match. Each call makes a new element,
 * and nothing is cached or bound to the region here. A null region, or one that matches none of
 * the interfaces, yields null.
 */
using System.Windows;
using SellaVan.Common.Factories;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Regions.Image;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Regions.VariableDefinition;
using SellaVan.Document.Views.Regions;
using SellaVan.Document.Views.Regions.Block;
using SellaVan.Document.Views.Regions.Drawing;
using SellaVan.Document.Views.Regions.MathExpression;
using SellaVan.Document.Views.Regions.MathProgramming;
using SellaVan.Document.Views.Regions.TextRegion;
using System.Windows.Controls;
using SellaVan.Common.Regions.PrintContainer;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Document.Views.Regions.MathControl;

namespace SellaVan.Document.Model.Views
{
    /// <summary>
    /// The attribute links this class to the IRegionViewFactory contract it implements.
    /// </summary>
    [Factory(typeof(IRegionViewFactory))]
    class RegionViewFactory : IRegionViewFactory
    {
        #region IViewFactory Members

        /// <summary>
        /// The tests run top to bottom and the first one that passes returns. A region that
        /// implements several of these interfaces therefore gets the view of the earliest one, so
        /// moving a check can change which view that region receives.
        /// </summary>
        public FrameworkElement CreateView(IRegion region)
        {
            if (region is IBlockRegion)
            {
                return new BlockRegionView();
            }
            if (region is IBlockContainerRegion)
            {
                return new BlockContainerRegionView();
            }
            if (region is ICrossCursorRegion)
            {
                return new CrossCursorView();
            }
            if (region is IDocumentRegion)
            {
                return new DocumentRegionView();
            }
            // The begin and end markers are tested before the general drawing interface. A region
            // that implements both a marker interface and IDrawingRegion gets the marker view.
            if (region is IDrawingBeginRegion)
            {
                return new DrawingBeginView();
            }
            if (region is IDrawingEndRegion)
            {
                return new DrawingEndView();
            }
            if (region is IDrawingRegion)
            {
                return new DrawingView();
            }
            if (region is IImageRegion)
            {
                return new ImageView();
            }
            if (region is IMathExpressionRegion)
            {
                return new MathExpressionViewC();
            }
            if (region is IElseIfRegion)
            {
                return new ElseIfView();
            }
            if (region is IElseRegion)
            {
                return new ElseView();
            }
            if (region is IEndIfRegion)
            {
                return new EndIfView();
            }
            if (region is IExitForRegion)
            {
                return new ExitForView();
            }
            if (region is IForRegion)
            {
                return new ForView();
            }
            // IIfRegion is tested ahead of IIfWithAssignmentRegion, so a region that implements
            // both gets IfView.
            if (region is IIfRegion)
            {
                return new IfView();
            }
            if (region is IIfWithAssignmentRegion)
            {
                return new IfWithAssignmentView();
            }
            if (region is INextRegion)
            {
                return new NextView();
            }
            if (region is IWhileRegion)
            {
                return new WhileView();
            }
            if (region is ITextRegion)
            {
                return new TextRegionView();
            }
            if (region is IPageBreak)
            {
                return new PageBreakView();
            }
            if (region is IReferenceRegion)
            {
                return new ReferenceRegionView();
            }
            if (region is IVariableDefinitionRegion)
            {
                return new VariableDefinitionView();
            }
            // Print containers get a plain WPF Canvas panel rather than a dedicated view class.
            if (region is IPrintContainer)
            {
                return new Canvas();
            }
            if (region is IMathControlContainerRegion)
            {
                return new ControlView();
            }
            if (region is ICheckBoxRegion)
            {
                return new CheckBoxView();
            }
            if (region is IListBoxRegion)
            {
                return new ListBoxView();
            }
            if (region is IRadioButtonGroupRegion)
            {
                return new RadioButtonGroupView();
            }
            if (region is ITextBoxRegion)
            {
                return new TextBoxView();
            }
            // This is reached for a null region, since the is test fails on null, and for any
            // region type not listed above. Callers must handle the null result.
            return null;
        }

        #endregion
    }
}
