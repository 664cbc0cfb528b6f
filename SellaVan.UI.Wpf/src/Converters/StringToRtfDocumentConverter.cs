/*
 * Loads an RTF string into a new FlowDocument by reading its UTF-8 bytes through a TextRange that
 * spans the empty document. In the other direction, it saves the document's whole content back to
 * an RTF string the same way.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;

namespace SellaVan.UI.Wpf.Converters
{
    [ValueConversion(typeof(string), typeof(FlowDocument))]
    public class StringToRtfDocumentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var rtf = (string)value;

            var doc = new FlowDocument();

            // A null or empty string yields an empty document, and nothing is loaded.
            if (!String.IsNullOrEmpty(rtf))
            {
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(rtf)))
                {
                    var textRange = new TextRange(doc.ContentStart, doc.ContentEnd);

                    if (textRange.CanLoad(DataFormats.Rtf))
                        textRange.Load(ms, DataFormats.Rtf);
                }
            }

            return doc;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var flowDoc = (FlowDocument)value;
            // If the range can't be saved as RTF, an empty string is returned.
            var rtf = String.Empty;

            using (var ms = new MemoryStream())
            {
                var textRange = new TextRange(flowDoc.ContentStart, flowDoc.ContentEnd);

                if (textRange.CanSave(DataFormats.Rtf))
                {
                    textRange.Save(ms, DataFormats.Rtf);
                    // GetBuffer returns the stream's whole backing array, which can be longer than
                    // the written data, so only the first Length bytes are decoded.
                    rtf = Encoding.UTF8.GetString(ms.GetBuffer(),0, (int)ms.Length);
                }
            }

            return rtf;
        }
    }
}
