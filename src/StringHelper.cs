/*
 * Extracts the text between two ordinal delimiters, and RSA-decrypts Base64 text using a key held
 * in a named key container.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0)
                return "";

            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            // For "(812)" with "(" and ")", from becomes 1 and to becomes 4, giving "812"; a
            // missing delimiter yields an empty string.
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string DecryptRSA(this string text, string key)
        {
            // The key argument names the key container; it is not key material, and false selects
            // PKCS#1 v1.5 padding.
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }
    }
}
