/*
 * The content of a licensed region: the region's XML encoded by CipherHelper under a phrase made
 * of its licence names, as Base64 text for the wrapper's content attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SellaVan.Common.Cryptography
{
    public static class XElementCryptography
    {
        public static string Encrypt(XElement region, List<string> licenseNames)
        {
            return Convert.ToBase64String(CipherHelper.Encrypt(region.ToString(SaveOptions.DisableFormatting), PassPhrase(licenseNames)));
        }

        public static XElement Decrypt(string content, List<string> licenseNames)
        {
            return XElement.Parse(CipherHelper.Decrypt(Convert.FromBase64String(content), PassPhrase(licenseNames)));
        }

        private static string PassPhrase(List<string> licenseNames)
        {
            return string.Join("|", licenseNames);
        }
    }
}
