/*
 * Pushes the font properties of a look change into the program's formatting controls: family,
 * size, and the bold, italic, strikethrough and underline toggles.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Look;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Font.Styles;

namespace SellaVan.UserActions.Actions.Canvas
{
    internal class UpdateFontSelectionAction : IAction
    {
        private readonly ILookChanged lookChanged;

        public UpdateFontSelectionAction(ILookChanged lookChanged)
        {
            this.lookChanged = lookChanged;
        }

        public void Do()
        {
            // A missing family passes null to Select instead of reading Source from it.
            Program.Instance.Formatting.FontFamilies.Select(lookChanged.FontFamily == null ? null : lookChanged.FontFamily.Source);
            Program.Instance.Formatting.FontSizes.Select(lookChanged.FontSize);
            // Bold and italic become a nullable flag: null when the weight or style has no value,
            // otherwise whether it equals Bold or Italic. A set Normal weight gives false.
            Program.Instance.Formatting.FontStyles.SetValue(FontStyles.Bold, lookChanged.FontWeight.HasValue ? (bool?)(lookChanged.FontWeight == System.Windows.FontWeights.Bold) : null);
            Program.Instance.Formatting.FontStyles.SetValue(FontStyles.Italic, lookChanged.FontStyle.HasValue ? (bool?)(lookChanged.FontStyle == System.Windows.FontStyles.Italic) : null);
            Program.Instance.Formatting.FontStyles.SetValue(FontStyles.StrikeThrough, lookChanged.Strikeout);
            Program.Instance.Formatting.FontStyles.SetValue(FontStyles.Underline, lookChanged.Underline);
        }
    }
}
