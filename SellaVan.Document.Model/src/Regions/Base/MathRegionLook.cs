/*
 * Wraps a view control as a look: the font and colour properties read and write the control's own
 * values directly, so a change shows at once. The four decoration and script flags live only on
 * this object and change nothing on the control by themselves.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using SellaVan.Common.Look;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Look of a region shown by a control: the font and colours are the view's own (inherited by
    /// everything the view shows), the decorations and the script position are kept here for the
    /// view to read when it draws.
    /// </summary>
    public class MathRegionLook : ILook
    {
        /// <summary>
        /// The control whose dependency property values back the font and colour properties; it is
        /// set once, in the constructor.
        /// </summary>
        private readonly FrameworkElement control;

        public MathRegionLook(FrameworkElement control)
        {
            this.control = control;
        }

        #region implementation of ILook

        public FontFamily FontFamily
        {
            // When nothing was set on the control, the value comes from an ancestor or from the
            // property's default, since the text properties inherit.
            get { return (FontFamily)control.GetValue(TextElement.FontFamilyProperty); }
            set { control.SetValue(TextElement.FontFamilyProperty, value); }
        }

        public double FontSize
        {
            get { return (double)control.GetValue(TextElement.FontSizeProperty); }
            set { control.SetValue(TextElement.FontSizeProperty, value); }
        }

        public FontStretch FontStretch
        {
            get { return (FontStretch)control.GetValue(TextElement.FontStretchProperty); }
            set { control.SetValue(TextElement.FontStretchProperty, value); }
        }

        public FontWeight FontWeight
        {
            get { return (FontWeight)control.GetValue(TextElement.FontWeightProperty); }
            set { control.SetValue(TextElement.FontWeightProperty, value); }
        }

        public FontStyle FontStyle
        {
            get { return (FontStyle)control.GetValue(TextElement.FontStyleProperty); }
            set { control.SetValue(TextElement.FontStyleProperty, value); }
        }

        /// <summary>
        /// These flags are only stored here; no code in this class applies them to the control.
        /// </summary>
        public bool Underline { get; set; }

        public bool Strikeout { get; set; }

        public bool Superscript { get; set; }

        public bool Subscript { get; set; }

        public Brush ForeColor
        {
            get { return (Brush)control.GetValue(TextElement.ForegroundProperty); }
            set { control.SetValue(TextElement.ForegroundProperty, value); }
        }

        public Brush BackgroundColor
        {
            // Uses Panel's background property rather than a text property, so this value is not
            // inherited by the view's children.
            get { return (Brush)control.GetValue(Panel.BackgroundProperty); }
            set { control.SetValue(Panel.BackgroundProperty, value); }
        }

        #endregion
    }
}
