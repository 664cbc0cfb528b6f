/*
 * A text shape at a fixed point whose font settings keep the string given alongside a parsed form
 * for rendering. Font size is parsed into TextSize, and the font name is resolved through the
 * System.Drawing font converter. The style letters become WPF style and weight values and
 * underline and strikethrough flags. Defaults are Times New Roman at size 12 with no style
 * letters.
 */
namespace SellaVan.Model.Drawing
{
	using System;
	using System.Globalization;
	using System.Windows;
	using SellaVan.Common.Drawing;

	internal class TextDrawing : DrawingShape, IText
	{
        #region Fields

        private string fontName = "Times New Roman";
        private string fontSize = "12";
        private double textSize = 12.0;
        private string fontStyle = "";

        #endregion

		public TextDrawing(string text, double x, double y)
		{
			this.Text = text;
			this.X = x;
            this.Y = y;
		}

		#region IText Members

		public string Text { get; private set; }

		public double X { get; private set; }

		public double Y { get; private set; }


		public string FontName 
		{
			get
			{
				return this.fontName;
			}

			set
			{
				try
				{
					// Only the converted font's family name is stored, so the getter returns the
					// resolved family name rather than the exact string given. The font is
					// disposed once that name is read, and any failure becomes
					// InvalidFontNameException.
					System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Font));
					using (System.Drawing.Font font = (System.Drawing.Font)converter.ConvertFromString(value))
					{
						this.fontName = font.FontFamily.Name;
					}
				}
				catch (Exception)
				{
					throw new InvalidFontNameException();
				}
			}
		}

		public string FontSize 
		{
			get
			{
				return this.fontSize;
			}

			set
			{
                double size;
                // Uses the same parsing rule as LineThickness: "10.5" works, and "10,5" throws
                // InvalidFontSizeException.
                if (double.TryParse(
					value, 
					NumberStyles.Float, 
					CultureInfo.InvariantCulture.NumberFormat, 
					out size))
                {
                    this.textSize = size;
                    this.fontSize = value;
                }
                else
                {
                    throw new InvalidFontSizeException();
                }
			}
		}

		public double TextSize 
		{ 
			get
			{
				return this.textSize;
			}
		}

		public string FontStyle 
		{ 
			get
			{
				return this.fontStyle;
			}

			set
			{
				// Every style is reset first, so the letters given replace the previous style
				// instead of adding to it.
				this.fontStyle = String.Empty;
				this.TextStyle = System.Windows.FontStyles.Normal;
				this.FontWeight = System.Windows.FontWeights.Normal;
				this.FontStretch = System.Windows.FontStretches.Normal;
				this.HasUnderlineEffect = false;
				this.HasStrikethroughEffect = false;

				char s;
				// Letters are matched case-insensitively, so "BI" sets bold and italic and stores
				// "bi". Repeats such as "bb" are accepted and kept. Any other character throws
				// InvalidFontStyleException after the letters before it have already been applied.
				// FontStretch stays Normal.
				string stylename = value.ToLower();
				for (int i = 0; i < stylename.Length; i++)
				{
					s = stylename[i];
					switch (s)
					{
						case 'i': this.TextStyle = System.Windows.FontStyles.Italic;
							break;
						case 'b': this.FontWeight = System.Windows.FontWeights.Bold;
							break;
						case 'u': this.HasUnderlineEffect = true;
							break;
						case 's': this.HasStrikethroughEffect = true;
							break;

						default:
							throw new InvalidFontStyleException();
					}

					this.fontStyle += s;
				}
			}
		}

		public FontStyle TextStyle { get; private set; }
        
		public FontWeight FontWeight { get;  private set; }

        public FontStretch FontStretch {get; private set; }

        public bool HasUnderlineEffect {get; private set; }

        public bool HasStrikethroughEffect { get; private set; }
		#endregion
	}
}
