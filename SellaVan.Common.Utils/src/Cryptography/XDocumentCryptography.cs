/*
 * Document files (.cfs, .cts) on disk: the document's XML, encoded by CipherHelper.
 */
using System.IO;
using System.Xml.Linq;

namespace SellaVan.Common.Cryptography
{
    public static class XDocumentCryptography
    {
        private const string PassPhrase = "SellaVan document";

        /// <summary>
        /// Reverses EncryptToFile; the whole file is one ciphertext, so it is read at once.
        /// </summary>
        public static XDocument DecryptFromFile(string path)
        {
            var data = File.ReadAllBytes(path);
            return XDocument.Parse(CipherHelper.Decrypt(data, PassPhrase));
        }

        public static void EncryptToFile(XDocument document, string path)
        {
            // Serializes without indentation before encrypting, and WriteAllBytes replaces any
            // existing file as a whole.
            File.WriteAllBytes(path, CipherHelper.Encrypt(document.ToString(SaveOptions.DisableFormatting), PassPhrase));
        }
    }
}
