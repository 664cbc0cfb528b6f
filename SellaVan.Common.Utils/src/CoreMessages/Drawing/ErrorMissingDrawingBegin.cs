/*
 * Reports that the DrawingBegin statement with the given name is missing from a region. Unlike the
 * expression errors, it carries no token ids. The name fills both the English text and the
 * localized text.
 */
using SellaVan.Common.Utils.Properties;

namespace SellaVan.Common.Utils.CoreMessages.Drawing
{
    public sealed class ErrorMissingDrawingBegin : ErrorDrawing
    {
        private string Name { get; set; }

        public override string OriginalMessage
        {
            get { return string.Format("The DrawingBegin \"{0}\" statement is missing.", Name); }
        }

        public ErrorMissingDrawingBegin(string regionId, string name)
            : base(regionId)
        {
            Name = name;
        }

        public override string Message
        {
            get { return string.Format(Resources.ErrorMissingDrawingBegin, Name); }
        }
    }
}
