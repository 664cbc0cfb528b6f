/*
 * Models a bare else line with no child expressions. Colouring and export settings touch only its
 * single keyword text block, using the brush or Look supplied by its base type.
 */
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Selection;
using SellaVan.Document.Model.Regions.Export;
using SellaVan.Document.Views.Regions.MathProgramming;
using System.Windows.Controls;
using DevExpress.Xpf.Printing;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Document.Model.Regions.Base.Properties;

namespace SellaVan.Document.Model.Regions.MathProgramming.Instances
{
    [Selectable]
    sealed class ElseRegion : ProgrammingRegion<ElseView>, IElseRegion
    {
        #region IElseRegion implementation

        protected override void SetColors(System.Windows.Media.Brush brush)
        {
            // The else keyword is the only text to recolour, so an error highlight covers the
            // whole line.
            TextBlock.SetForeground(Content.textElse, brush);
        }

        public override void SetTextExportSettings()
        {
            ExportSettingsHelper.SetExportSettings(Content.textElse, Look);
        }

        #endregion
    }
}
