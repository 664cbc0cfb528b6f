/*
 * Models an if clause that also carries a variable expression region, alongside its condition,
 * each in its own view slot. Both setters go through ReplaceRegion so the base child list and the
 * view match the fields. Error highlighting and export settings act on the if and then keyword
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
    sealed class IfWithAssignmentRegion : ProgrammingContainerRegion<IfWithAssignmentView>, IIfWithAssignmentRegion
    {
        private IMathExpressionRegion variable;
        private IMathExpressionRegion condition;

        public IfWithAssignmentRegion(IMathExpressionRegion variable, IMathExpressionRegion condition)
        {
            // The variable is assigned first, so Regions lists it before the condition. Swapping
            // these lines swaps that order.
            Variable = variable;
            Condition = condition;
        }

        #region IIfWithAssignmentRegion implementation
        public IMathExpressionRegion Variable
        {
            get { return variable; }
            private set
            {
                // The previous variable is detached before the field is overwritten, because
                // ReplaceRegion needs the old reference to remove it.
                ReplaceRegion(this, variable, value, Content.variableContainer);
                variable = value;
            }
        }
        public IMathExpressionRegion Condition
        {
            get { return condition; }
            private set
            {
                ReplaceRegion(this, condition, value, Content.conditionContainer);
                condition = value;
            }
        }

        #endregion

        protected override void SetColors(System.Windows.Media.Brush brush)
        {
            // Only the keyword text blocks are recoloured; the child expressions keep their own
            // colours.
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
