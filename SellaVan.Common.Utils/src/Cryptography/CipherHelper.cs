/*
 * The encoding shared by document files and licensed regions: AES over the UTF-8 text of the
 * XML, with the key and IV derived from a pass phrase, so the same phrase is needed to read it
 * back.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SellaVan.Common.Cryptography
{
    internal static class CipherHelper
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("SellaVan.Document");

        public static byte[] Encrypt(string text, string passPhrase)
        {
            using (var aes = Create(passPhrase))
            using (var output = new MemoryStream())
            {
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(text);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return output.ToArray();
            }
        }

        public static string Decrypt(byte[] data, string passPhrase)
        {
            using (var aes = Create(passPhrase))
            using (var crypto = new CryptoStream(new MemoryStream(data), aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (var reader = new StreamReader(crypto, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static Aes Create(string passPhrase)
        {
            var aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(passPhrase, Salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }
    }
}
