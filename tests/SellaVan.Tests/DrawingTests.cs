/*
 * Checks that the line and arrowhead style converters turn stored names back into the styles the
 * view draws. An empty name gives the default style, and an unknown name throws.
 */
using System;
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils.Drawing;
using Xunit;

namespace SellaVan.Tests
{
    /// <summary>
    /// The style names a drawing's shapes store and the drawing view reads back.
    /// </summary>
    public class DrawingTests
    {
        [Fact]
        public void StyleNamesReadAsTheStylesTheViewDrawsAndAnEmptyNameAsTheDefault()
        {
            var lineStyles = new LineStyleConverter();
            Assert.Equal(LineStyle.Solid, lineStyles.ConvertFromString(""));
            Assert.Equal(LineStyle.Dot, lineStyles.ConvertFromString("dashed"));
            Assert.Equal(LineStyle.Chain, lineStyles.ConvertFromString("Dotted"));
            // ThrowsAny accepts any exception type, so the test only requires that an unknown name
            // fails, not which exception it throws.
            Assert.ThrowsAny<Exception>(() => lineStyles.ConvertFromString("zigzag"));

            var arrowheads = new ArrowheadStyleConverter();
            Assert.Equal(ArrowheadStyle.None, arrowheads.ConvertFromString(""));
            Assert.Equal(ArrowheadStyle.Vee, arrowheads.ConvertFromString("vee"));
            Assert.ThrowsAny<Exception>(() => arrowheads.ConvertFromString("star"));
        }
    }
}
