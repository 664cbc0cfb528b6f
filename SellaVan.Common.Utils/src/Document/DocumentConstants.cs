/*
 * Shared document constants: an integer CurrentVersion and the XML namespace for MathML elements.
 */
using System.Xml.Linq;

namespace SellaVan.Common.Utils.Document
{
    static class DocumentConstants
    {
        public const int CurrentVersion = 25;
        public static readonly XNamespace MathML = "http://www.w3.org/1998/Math/MathML";
    }
}
