/*
 * String helpers used across the tools, plus RSA encryption whose keys live in a named container
 * of the Windows crypto provider.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class Extensions
    {
        public static string EncryptRSA(string text, string key)
        {
            // The key names a CSP key container, not key material; a missing container gets a new
            // key pair, so decryption needs that same container. false selects PKCS#1 v1.5
            // padding.
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
        }

        public static string DecryptRSA(string text, string key)
        {
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        /// <summary>The part after the last separator (the whole text when there is none).</summary>
        public static string SplitLast(this string text, string separator, bool removeEmptyEntries)
        {
            // For "a/b/", removeEmptyEntries true gives "b" and false gives "".
            return text.Split(separator, removeEmptyEntries ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None).Last();
        }

        public static string ExtractNumber(this string text)
        {
            // Keeps digits in order, so "+95 (1) 234" gives "951234".
            return new string(text.Where(char.IsDigit).ToArray());
        }

        public static string ReplaceByEmpty(this string text, params string[] values)
        {
            // Skips null or empty values, which String.Replace rejects. Removal follows argument
            // order: "abc" with "b", "ac" gives "".
            foreach (string value in values.Where(v => !string.IsNullOrEmpty(v)))
                text = text.Replace(value, "");
            return text;
        }

        /// <summary>The text after the first value, or "" when it isn't there.</summary>
        public static string GetAfter(this string text, string value)
        {
            int index = text.IndexOf(value);
            // For "id=42&x", "id=" gives "42&x"; an empty value gives the whole text.
            return index < 0 ? "" : text.Substring(index + value.Length);
        }

        /// <summary>The text before the first value, or all of it when it isn't there.</summary>
        public static string GetBefore(this string text, string value)
        {
            int index = text.IndexOf(value);
            return index < 0 ? text : text.Substring(0, index);
        }
    }
}
