/*
 * Ten marker exception types for rejected drawing attributes such as line style, arrowheads,
 * fonts, stroke thickness and color. None carries a message, data or inner exception, so a handler
 * can only tell the failures apart by catching the specific type.
 */
using System;

namespace SellaVan.Common.Drawing {
	public class InvalidLineDotSepException : Exception {
		public InvalidLineDotSepException() { }
	}

	public class InvalidArrowScaleException : Exception {
		public InvalidArrowScaleException() { }
	}

	public class InvalidLineStyleException : Exception {
		public InvalidLineStyleException() { }
	}

	public class InvalidLineDashException : Exception {
		public InvalidLineDashException() { }
	}

	public class InvalidFontSizeException : Exception {
		public InvalidFontSizeException() { }
	}

	public class InvalidArrowheadException : Exception {
		public InvalidArrowheadException() { }
	}

	public class InvalidFontNameException : Exception {
		public InvalidFontNameException() { }
	}

	public class InvalidFontStyleException : Exception {
		public InvalidFontStyleException() { }
	}

	public class InvalidStrokeThicknessException : Exception {
		public InvalidStrokeThicknessException() { }
	}

	public class InvalidColorException : Exception {
		public InvalidColorException() { }
	}
}
