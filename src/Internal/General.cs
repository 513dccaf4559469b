/*
 * Shared string, number and checksum helpers used by the generators, the repositories and the
 * Extensions wrappers. It holds no state, so every method depends only on its arguments, except
 * Scramble, which uses a new Random on each call. Text helpers pad, cut, fold accented characters
 * and wrap or escape values for XML, JSON and SQL literals. Checksum helpers compute an ISBN-13
 * check digit and IBAN check digits, and they validate an IBAN with the mod-97 rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ValraLin.NetCore.Internal
{
    internal static class General
    {
        /// <summary>
        /// Clamps value into the range from minvalue to maxvalue; for example MinMax(15, 0, 10)
        /// gives 10. If minvalue is greater than maxvalue, the minimum test wins for small values.
        /// </summary>
        internal static int MinMax(int value, int minvalue, int maxvalue)
        {
            if (value < minvalue) return minvalue;
            if (value > maxvalue) return maxvalue;

            return value;
        }

        /// <summary>
        /// Computes the ISBN-13 check digit from the first 12 digits and returns "E" when there are
        /// not exactly 12. Each digit must be 0-9, or int.Parse throws.
        /// </summary>
        internal static string ControleIsbn13(string isbn)
        {
            string digits = isbn.Replace("-", "");
            if (digits.Length != 12) return "E";

            var uneven = 0;
            var even = 0;

            // Digits at index 0, 2, 4 and so on go into even with weight 1, and the others go into
            // uneven with weight 3. For 978030640615 that gives even 27 and uneven 22.
            var switchit = true;
            foreach (var cn in digits)
            {
                var n = int.Parse(cn.ToString());
                if (switchit)
                {
                    even += n;
                    switchit = false;
                }
                else
                {
                    uneven += n;
                    switchit = true;
                }
            }

            // Continuing the example, i = 22*3 + 27 = 93, and the next line gives 100 - 93 = 7.
            // When i is already a multiple of ten, such as 90, the step gives 10, and the % 10
            // below turns that into 0.
            int i = (uneven * 3) + even;
            i = (((i / 10) + 1) * 10) - i;
            return (i % 10).ToString();
        }

        /// <summary>
        /// DateTime values use the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss), so the output does
        /// not depend on the culture; null becomes an empty string.
        /// </summary>
        public static string SafeString(object obj)
        {
            return obj == null
                ? string.Empty
                : obj is DateTime
                    ? ((DateTime)obj).ToString("s")
                    : obj.ToString();
        }

        public static string Left(object obj, int length, char filler)
        {
            var value = Left(obj, length);
            // If the value is already longer than length, the Fill count is negative and nothing
            // is appended.
            return value + Fill(filler, length - value.Length);
        }

        public static string Fill(object obj, int count)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < count; i++)
                sb.Append(obj);

            return sb.ToString();
        }

        public static string Left(object obj, int length)
        {
            var str = SafeString(obj);

            // Null input, or input whose ToString is empty, gives an empty string before any
            // Substring call.
            if (str.Length == 0) return "";
            return (length < str.Length) ? str.Substring(0, length) : str;
        }

        /// <summary>
        /// Takes the last length characters; null or a negative length throws ArgumentException,
        /// and zero gives an empty string.
        /// </summary>
        internal static string Right(string obj, int length)
        {
            if (obj == null)
                throw new ArgumentException("Object cannot be null");
            if (length < 0)
                throw new ArgumentException("Length cannot be zero");

            if (length == 0) return "";
            var len = obj.Length;
            return (length < len) ? obj.Substring(len - length, length) : obj;
        }

        /// <summary>
        /// Upper-cases each character and folds accents, then keeps only A-Z and 0-9; for example
        /// "Ä-1b" gives "A1B".
        /// </summary>
        internal static string OnlyAz(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;

            const string azString = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var sb = new StringBuilder();

            foreach (char c in value)
            {
                var z = c.ToString().ToUpper();
                z = TextCorrection(z);

                if (azString.Contains(z))
                    sb.Append(z);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Each character found in chars is replaced by the character at the same index in
        /// replacement, for example 'Ä' by 'A'. The two constants must stay the same length and in
        /// the same order.
        /// </summary>
        internal static string TextCorrection(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;

            const string chars = @"¢£¥ª²³µ¹ºÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖ×ØÙÚÛÜÝÞßàáâãäåæçèéêëìíîïðñòóôõöøùúûüýþ";
            const string replacement = "cFYa23u1oAAAAAAACEEEEIIIIDNOOOOOx0UUUUYpBaaaaaaaceeeeiiiionooooo0uuuuyp";

            var sb = new StringBuilder();
            for (var x = 0; x < value.Length; x++)
            {
                string c = value[x].ToString();
                if (chars.Contains(c))
                    sb.Append(replacement[chars.IndexOf(value[x])]);
                else
                    sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Like OnlyAz but keeps case and the hyphen. Spaces and other punctuation are dropped, so
        /// "de Vries" becomes "deVries".
        /// </summary>
        internal static string OnlyAscii(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;

            const string azString = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz-0123456789";
            var sb = new StringBuilder();

            foreach (char c in value)
            {
                var tc = c.ToString();
                tc = TextCorrection(tc);

                if (azString.Contains(tc))
                    sb.Append(tc);
            }

            return sb.ToString();
        }

        internal static string XmlEncode(string xml)
        {
            // The ampersand is replaced first so that the entities added by later replacements are
            // not escaped a second time.
            return xml.Replace("&", "&amp;")
                        .Replace("<", "&lt;")
                        .Replace(">", "&gt;")
                        .Replace("\"", "&quot;")
                        .Replace("'", "&apos;");
        }

        /// <summary>
        /// Only double quotes are escaped; backslashes and control characters are left as they are.
        /// </summary>
        internal static string JsonEncode(string json)
        {
            const string expression = @"""";
            const string replacement = @"\""";
            return json.Replace(expression, replacement);
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil.
        /// </summary>
        internal static string SqlEncode(string sql)
        {
            const string expression = @"'";
            const string replacement = @"''";
            return sql.Replace(expression, replacement);
        }

        internal static string Embraced(string expression)
        {
            return Embraced(expression, '<');
        }

        internal static string Embraced(string expression, char code)
        {
            // An opening bracket is closed by its partner; any other character, such as a quote,
            // is used on both sides.
            var endCode = code;
            switch (code)
            {
                case '(': endCode = ')'; break;
                case '{': endCode = '}'; break;
                case '[': endCode = ']'; break;
                case '<': endCode = '>'; break;
            }
            return $"{code}{expression}{endCode}";
        }

        internal static string DQuoted(string expression)
        {
            return Embraced(expression, '"');
        }

        internal static string Quoted(string expression)
        {
            return Embraced(expression, '\'');
        }

        /// <summary>
        /// If source runs out, the output stops at the first splitter that cannot be filled and the
        /// rest of format is dropped. For example "###-###" with "12" gives "12"; extra source
        /// characters are ignored.
        /// </summary>
        public static string FormattedString(string format, string source, char splitter = '#')
        {
            if (string.IsNullOrEmpty(format) || string.IsNullOrEmpty(source)) return string.Empty;

            var sb = new StringBuilder();
            var pos = 0;
            foreach (var c in format)
            {
                if (c == splitter)
                {
                    if (pos >= source.Length) break;
                    sb.Append(source.Substring(pos, 1));
                    pos++;
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
        internal static string[] StreamToArray(System.IO.Stream stream)
        {
            return StreamToArray(new System.IO.StreamReader(stream));
        }

        internal static string[] StreamToArray(System.IO.StreamReader reader)
        {
            var list = new List<string>();
            var line = string.Empty;
            while ((line = reader.ReadLine()) != null)
            {
                list.Add(line);
            }

            return list.ToArray();
        }

        internal static string Scramble(string value)
        {
            Random rnd = new Random();
            // Each character gets a random true/false key, and the stable OrderBy puts false keys
            // first while keeping the original order within each group. For example "abcd" with
            // keys T,F,F,T gives "bcad".
            return new string(value.ToCharArray().OrderBy(s => (rnd.Next(2) % 2) == 0).ToArray());
        }

        /// <summary>
        /// Builds the IBAN number as bank code letters as digits, then the account number, then the
        /// country letters as digits, then "00". For NL, ABNA and 0417164300 that is 10112310 +
        /// 0417164300 + 2321 + 00.
        /// </summary>
        public static string ControleGetalIban(string landcode, string bankcode, string rekeningnummer)
        {
            var bankDigits = iban_lettersnaarnummers(bankcode);
            var countryDigits = iban_lettersnaarnummers(landcode);

            // decimal holds the whole number exactly, so the remainder is exact.
            decimal r = decimal.Parse(bankDigits + rekeningnummer + countryDigits + "00") % 97;
            // The check digits are 98 minus the mod-97 remainder, padded to two places; a
            // remainder of 7 gives "91".
            return (98 - (int)r).ToString("00");
        }

        static string iban_lettersnaarnummers(string value)
        {
            var sb = new StringBuilder();
            var waarde = value.ToUpper();
            foreach (char c in waarde)
            {
                // Maps 'A' to 10 through 'Z' to 35; a digit would map to a negative number, so
                // only letters are expected here.
                int n = (c - 55);
                sb.Append(n.ToString());
            }
            return sb.ToString();
        }

        public static bool ValidateIban(string iban)
        {
            iban = iban?.ToUpper();
            if (string.IsNullOrEmpty(iban))
                return false;

            // Only the first character is tested, and before spaces are removed, so a leading
            // space makes the result false.
            if (!Regex.IsMatch(iban, @"^[A-Z0-9]"))
                return false;

            // Remove any whitespaces
            iban = iban.Replace(" ", string.Empty);
            if (iban.Length < 4)
                return false;

            // Move the first four chars to the end of the string
            string swapped = iban.Substring(4, iban.Length - 4) + iban.Substring(0, 4);
            const int highAscii = 55;

            StringBuilder sb = new StringBuilder();
            foreach (char c in swapped)
            {
                // Letters become 10-35 and digits stay themselves; any other character after the
                // first, such as '-', makes int.Parse throw FormatException.
                int i = (char.IsLetter(c) ? (c - highAscii) : int.Parse(c.ToString()));

                sb.Append(i);
            }

            var number = sb.ToString();

            // The remainder is taken one digit at a time, so valid never goes above 96*10+9 and
            // fits in an int however long the IBAN is.
            var valid = int.Parse(number.Substring(0, 1));
            for (var i = 1; i < number.Length; i++)
            {
                int seg = int.Parse(number.Substring(i, 1));
                valid *= 10;
                valid += seg;
                valid %= 97;
            }

            // Under the mod-97 rule, a rearranged IBAN with correct check digits leaves remainder
            // 1.
            return (valid == 1);
        }
    }
}
