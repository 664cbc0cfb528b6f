/*
 * Base class for drawn shapes that stores each style setting twice. It keeps the string it was
 * given and a parsed value for rendering, such as a WPF Brush, a thickness or a dash array. Each
 * setter parses first and throws a setting-specific exception on failure, so an invalid value
 * leaves the earlier string and parsed value in place. Defaults are a black stroke, a transparent
 * fill, thickness 1 and no dashes.
 */
namespace SellaVan.Model.Drawing
{
	using System;
	using System.Globalization;
	using System.Windows.Media;
	using SellaVan.Common.Drawing;
	using SellaVan.Common.Utils.Drawing;

	internal class DrawingShape : IDrawingShape
	{
		private LineStyle strokeStyle;
		private string lineDash = String.Empty;
		private double[] strokeDashArray = new double[0];
		private string lineDotSep = String.Empty;
		private string lineColor = "Black";
		private string fillColor = "Transparent";
		private string lineThickness = "1";
		private double strokeThickness = 1.0;
		private string lineStyle = String.Empty;

		public DrawingShape()
		{
			this.Stroke = Brushes.Black;
			this.Fill = Brushes.Transparent;
		}

		public string LineColor
		{
			get
			{
				return this.lineColor;
			}

			set
			{
				// BrushConverter accepts color names and hex forms such as "#FF0000". Any
				// conversion failure is reported as InvalidColorException.
				BrushConverter converter = new BrushConverter();
				try
				{
					this.Stroke = converter.ConvertFromString(value) as Brush;
					this.lineColor = value;
				}
				catch
				{
					throw new InvalidColorException();
				}

				this.lineColor = value;
			}
		}

		public string FillColor
		{
			get
			{
				return this.fillColor;
			}

			set
			{
				BrushConverter converter = new BrushConverter();
				try
				{
					this.Fill = converter.ConvertFromString(value) as Brush;
					this.fillColor = value;
				}
				catch
				{
					throw new InvalidColorException();
				}

				this.fillColor = value;
			}
		}

		public string LineThickness
		{
			get
			{
				return this.lineThickness;
			}

			set
			{
				double thickness;
				// NumberStyles.Float allows a sign, a decimal point and an exponent but no
				// thousands separator. So "1.5" gives 1.5, while "1,5" throws
				// InvalidStrokeThicknessException.
				if (double.TryParse(
					value, 
					NumberStyles.Float, 
					CultureInfo.InvariantCulture.NumberFormat, 
					out thickness))
				{
					this.strokeThickness = thickness;
					this.lineThickness = value;
				}
				else
				{
					throw new InvalidStrokeThicknessException();
				}
			}
		}

		public double StrokeThickness
		{
			get
			{
				return this.strokeThickness;
			}
		}

		public string LineDash
		{
			get
			{
				return this.lineDash;
			}

			set
			{
				double[] dashes = new double[0];

				if (!String.IsNullOrEmpty(value))
				{
					try
					{
						// Commas and spaces both separate entries, and empty pieces are dropped,
						// so "4, 2 1" gives {4, 2, 1}. A null or empty string keeps the empty
						// array.
						string[] values = value.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
						dashes = new double[values.Length];
						for (int i = 0; i < values.Length; i++)
                        {
                            dashes[i] = double.Parse(values[i], NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                        }
					}
					catch
					{
						throw new InvalidLineDashException();
					}
				}

				this.lineDash = value;
				this.strokeDashArray = dashes;
			}
		}

		public double[] StrokeDashArray
		{
			get
			{
				return this.strokeDashArray;
			}
		}

		public string LineDotSep
		{
			get
			{
				return this.lineDotSep;
			}

			set
			{
				try
				{
					// A null or empty string maps to a separation of 0.0.
					this.StrokeDotSep = String.IsNullOrEmpty(value) ? 0.0 : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
					this.lineDotSep = value;
				}
				catch
				{
					throw new InvalidLineDotSepException();
				}
			}
		}

		public double StrokeDotSep { get; private set; }

		public string LineStyle
		{
			get
			{
				return this.lineStyle;
			}

			set
			{
				LineStyleConverter converter = new LineStyleConverter();
				try
				{
					// The converter's result is cast to LineStyle, so a failed cast also ends in
					// InvalidLineStyleException.
					this.strokeStyle = (LineStyle)converter.ConvertFromString(value);
					this.lineStyle = value;
				}
				catch
				{
					throw new InvalidLineStyleException();
				}
			}
		}

		public LineStyle StrokeStyle
		{
			get
			{
				return this.strokeStyle;
			}
		}

		public Brush Stroke { get; private set; }

		public Brush Fill { get; private set; }
	}
}
