/*
 * Two-slot area: slot 0 (MantisaPosition) holds the base and slot 1 (ExponentPosition) holds the
 * exponent, each seeded with an EditableTextArea. ReplaceControlAtIndex puts slot 0 in
 * MantisaContainer and any other slot in ExponentContainer of the PowerAreaViewC.
 */
using System.Windows;
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class PowerArea : StaticContainerArea
    {
        private const int MantisaPosition = 0;
        private const int ExponentPosition = 1;

        private readonly PowerAreaViewC powerAreaView;

        public PowerArea(IMathExpressionAreas expression) : base(expression)
        {
            powerAreaView = new PowerAreaViewC();
            this.Content = powerAreaView;

            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            ContentControl container = index == MantisaPosition ? powerAreaView.MantisaContainer : powerAreaView.ExponentContainer;
            container.Content = control;
        }

        /// <summary>
        /// Returns true only for a container area that is not an IBracketArea placed in the base
        /// slot. Anything in the exponent slot, and any leaf or bracket area, gets false.
        /// </summary>
        protected override bool VerifyBracket(int index, Area newArea)
        {
            if (index == ExponentPosition)
                return false;
            if (newArea is ContainerArea && !(newArea is IBracketArea))
                return true;
            return false;
        }
    }
}
