using System.Linq;
using System.Text.RegularExpressions;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>The text between start and end, or "" when either is missing.</summary>
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start);
            if (from < 0) return "";
            from += start.Length;
            int to = text.IndexOf(end, from);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        /// <summary>
        /// "" when the phone starts with none of the initials (comma separated) of the filter; else its digits
        /// fill the format's '#' marks, and those left over follow.
        /// </summary>
        public static string FormatPhone(string phone, string phoneFormat, string filterPhoneInitial)
        {
            if (!string.IsNullOrEmpty(filterPhoneInitial) && !filterPhoneInitial.Split(',').Any(x => phone.StartsWith(x.Trim()))) return "";
            string digits = phone.ExtractNumber();
            int used = 0;
            string formatted = Regex.Replace(phoneFormat ?? "", "#", m => used < digits.Length ? digits[used++].ToString() : "");
            return formatted + digits.Substring(used);
        }
    }
}
