/*
 * Models a while-loop header as a container region that owns one condition expression region. The
 * setter places the condition straight into the view's condition slot through ReplaceRegion. Error
 * highlighting and export settings act only on the while keyword text block.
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
    sealed class WhileRegion : ProgrammingContainerRegion<WhileView>, IWhileRegion
    {
        private IMathExpressionRegion condition;

        public WhileRegion(IMathExpressionRegion condition)
        {
            // The setter, not the field, is used so the condition becomes a registered child and
            // appears in the view.
            Condition = condition;
        }

        #region IWhileRegion implementation
        public IMathExpressionRegion Condition
        {
            get { return condition; }
            private set
            {
                // The old condition has to be detached before the field changes, since
                // ReplaceRegion removes it by that reference.
                ReplaceRegion(this, condition, value, Content.condition);
                condition = value;
            }
        }

        #endregion

        protected override void SetColors(System.Windows.Media.Brush brush)
        {
            // The while keyword is the only recoloured text, so a highlight marks the keyword and
            // not the expression.
            TextBlock.SetForeground(Content.textWhile, brush);
        }

        public override void SetTextExportSettings()
        {
            ExportSettingsHelper.SetExportSettings(Content.textWhile, Look);
        }
    }
}
