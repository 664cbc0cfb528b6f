/*
 * A straight line between two fixed points that adds arrowhead settings to the inherited styling.
 * Each arrowhead style and scale is kept only as the string given. Its setter parses the string to
 * check it and throws a specific exception if that fails, which leaves the old value in place.
 * Both ends default to an empty arrowhead string and a scale of "1".
 */
namespace SellaVan.Model.Drawing
{
	using System;
	using System.Globalization;
	using SellaVan.Common.Drawing;
	using SellaVan.Common.Utils.Drawing;

	internal class Line : DrawingShape, ILine
	{
		private string arrowheadStart = String.Empty;
		private string arrowheadEnd = String.Empty;
		private string arrowStartScale = "1";
		private string arrowEndScale = "1";

		public Line(double x1, double y1, double x2, double y2)
		{
			this.X1 = x1;
			this.Y1 = y1;
			this.X2 = x2;
			this.Y2 = y2;
		}

		#region ILine Members

		public double X1 { get; private set; }

		public double Y1 { get; private set; }

		public double X2 { get; private set; }

		public double Y2 { get; private set; }


		public string ArrowheadStart 
		{
			get
			{
				return this.arrowheadStart;
			}

			set
			{
				// Only the conversion's success matters here. A string the converter cannot turn
				// into an ArrowheadStyle becomes InvalidArrowheadException.
				ArrowheadStyleConverter converter = new ArrowheadStyleConverter();

				try
				{
					ArrowheadStyle style = (ArrowheadStyle)converter.ConvertFromString(value);
					this.arrowheadStart = value;
				}
				catch
				{
					throw new InvalidArrowheadException();
				}
			}
		}

		public string ArrowheadEnd
		{
			get
			{
				return this.arrowheadEnd;
			}

			set
			{
				ArrowheadStyleConverter converter = new ArrowheadStyleConverter();
				try
				{
					ArrowheadStyle style = (ArrowheadStyle)converter.ConvertFromString(value);
					this.arrowheadEnd = value;
				}
				catch
				{
					throw new InvalidArrowheadException();
				}
			}
		}

		public string ArrowStartScale 
		{
			get
			{
				return this.arrowStartScale;
			}

			set
			{
				try
				{
					// This overload parses with Float plus thousands separators under the
					// invariant culture. So "0.5" and "1,000" pass, while "abc" or null throw
					// InvalidArrowScaleException.
					double.Parse(value, CultureInfo.InvariantCulture);
					this.arrowStartScale = value;
				}
				catch 
				{
					throw new InvalidArrowScaleException();
				}
			}
		}

		public string ArrowEndScale 
		{
			get
			{
				return this.arrowEndScale;
			}

			set
			{
				try
				{
					double.Parse(value, CultureInfo.InvariantCulture);
					this.arrowEndScale = value;
				}
				catch
				{
					throw new InvalidArrowScaleException();
				}
			}
		}

		#endregion
	}
}
