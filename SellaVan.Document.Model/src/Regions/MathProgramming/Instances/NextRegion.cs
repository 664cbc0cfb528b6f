/*
 * Follows the same pattern as ExitForRegion but is backed by NextView: its one text element,
 * textNext, receives the highlight brush in SetColors and the look's font in
 * SetTextExportSettings.
 */
using SellaVan.Common.Look;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Document.Model.Regions.MathExpression;
using SellaVan.Document.Views.Regions.MathProgramming;
using DevExpress.Xpf.Printing;
using SellaVan.Common.Constants;
using SellaVan.Common.Selection;
using SellaVan.Document.Model.Regions.Export;
using System.Windows.Controls;
using System.Windows.Media;
namespace SellaVan.Document.Model.Regions.MathProgramming.Instances
{
    [Selectable]
    internal sealed class NextRegion : ProgrammingRegion<NextView>, INextRegion
    {
        #region Constructor
        public NextRegion()
		{
        }

        #endregion

        #region Help Methods

        protected override void SetColors(Brush brush)
        {
            // Base highlighting calls this with either the look's fore color or the error color.
            TextBlock.SetForeground(Content.textNext, brush);
        }

        #endregion
        public override void SetTextExportSettings()
        {
            ExportSettingsHelper.SetExportSettings(Content.textNext, this.Look);
        }
    }
}
