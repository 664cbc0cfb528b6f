/*
 * Models an if clause as a container region that owns one condition expression region, shown in
 * the view's condition slot. The condition setter goes through ReplaceRegion so the child list and
 * the view stay in step. Error highlighting and export settings act on the if and then keyword
 * text blocks.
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
    sealed class IfRegion : ProgrammingContainerRegion<IfView>, IIfRegion
    {
        private IMathExpressionRegion condition;

        public IfRegion(IMathExpressionRegion condition)
        {
            // The setter, not the field, is used so the condition is registered as a child and
            // placed in the view. Nothing is detached because the field starts null.
            Condition = condition;
        }

        #region IIfRegion implementation
        public IMathExpressionRegion Condition
        {
            get { return condition; }
            private set
            {
                // ReplaceRegion must run before the field is updated, since it removes the
                // previous condition from the child list.
                ReplaceRegion(this, condition, value, Content.conditionContainer);
                condition = value;
            }
        }

        #endregion

        protected override void SetColors(System.Windows.Media.Brush brush)
        {
            TextBlock.SetForeground(Content.textIf, brush);
            TextBlock.SetForeground(Content.textThen, brush);
        }

        public override void SetTextExportSettings()
        {
            ExportSettingsHelper.SetExportSettings(Content.textIf, Look);
            ExportSettingsHelper.SetExportSettings(Content.textThen, Look);
        }
    }
}
