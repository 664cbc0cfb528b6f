/*
 * Holds a document's default text formatting as plain settable properties. The constructor sets
 * 12-point Times New Roman with normal stretch, weight and style, and black text on a transparent
 * background. Underline, Strikeout, Superscript and Subscript are left at false.
 */
using System.Windows;
using System.Windows.Media;

using SellaVan.Common.Look;

namespace SellaVan.Model.Document
{
  /// <summary>
  /// The default look of a document: plain values, read and written with the document's font.
  /// </summary>
  public class Look : ILook
  {
    public Look()
    {
      FontFamily = new FontFamily("Times New Roman");
      FontSize = 12;
      FontStretch = FontStretches.Normal;
      FontWeight = FontWeights.Normal;
      FontStyle = FontStyles.Normal;
      ForeColor = Brushes.Black;
      BackgroundColor = Brushes.Transparent;
    }

    public FontFamily FontFamily { get; set; }

    public double FontSize { get; set; }

    public FontStretch FontStretch { get; set; }

    public FontWeight FontWeight { get; set; }

    public FontStyle FontStyle { get; set; }

    public bool Underline { get; set; }

    public bool Strikeout { get; set; }

    public bool Superscript { get; set; }

    public bool Subscript { get; set; }

    public Brush ForeColor { get; set; }

    public Brush BackgroundColor { get; set; }
  }
}
