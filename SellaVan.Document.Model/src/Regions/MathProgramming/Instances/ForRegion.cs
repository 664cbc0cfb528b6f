/*
 * Models a for-loop header as a container region with four expression regions for counter, start,
 * end and step. Each one is shown in its own slot in the view. Each setter hands its value to
 * ReplaceRegion, so the base type's child list and the view stay in step with the fields. Error
 * highlighting recolours the three keyword text blocks together.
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
    sealed class ForRegion : ProgrammingContainerRegion<ForView>, IForRegion
    {
        private IMathExpressionRegion counter;
        private IMathExpressionRegion start;
        private IMathExpressionRegion end;
        private IMathExpressionRegion step;

        public ForRegion(IMathExpressionRegion counter, IMathExpressionRegion start, IMathExpressionRegion end, IMathExpressionRegion step)
        {
            // Each assignment appends to the base child list, so Regions lists the children in
            // this order: counter, start, end, step. Reordering these lines changes that order.
            Counter = counter;
            Start = start;
            End = end;
            Step = step;
        }

        #region IForRegion implementation
        public IMathExpressionRegion Counter
        {
            get { return counter; }
            private set
            {
                // The old counter is detached before the field changes, because ReplaceRegion
                // needs it to remove the previous child. The same pattern is repeated in the three
                // setters below.
                ReplaceRegion(this, counter, value, Content.counter);
                counter = value; 
            }
        }
        public IMathExpressionRegion Start
        {
            get { return start; }
            private set
            {
                ReplaceRegion(this, start, value, Content.start);
                start = value;
            }
        }
        public IMathExpressionRegion End
        {
            get { return end; }
            private set
            {
                ReplaceRegion(this, end, value, Content.end);
                end = value;
            }
        }
        public IMathExpressionRegion Step
        {
            get { return step; }
            private set
            {
                ReplaceRegion(this, step, value, Content.step);
                step = value;
            }
        }

        #endregion

        /// <summary>
        /// The for, to and step keywords are recoloured together, so an error anywhere in the
        /// header marks the whole header.
        /// </summary>
        protected override void SetColors(System.Windows.Media.Brush brush)
        {
            TextBlock.SetForeground(Content.textFor, brush);
            TextBlock.SetForeground(Content.textTo, brush);
            TextBlock.SetForeground(Content.textStep, brush);
        }

        /// <summary>
        /// Each keyword text block gets the same Look-based export settings, keeping the exported
        /// header consistent with the screen.
        /// </summary>
        public override void SetTextExportSettings()
        {
            ExportSettingsHelper.SetExportSettings(Content.textFor, Look);
            ExportSettingsHelper.SetExportSettings(Content.textTo, Look);
            ExportSettingsHelper.SetExportSettings(Content.textStep, Look);
        }
    }
}
