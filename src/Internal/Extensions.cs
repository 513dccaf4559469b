/*
 * Extension-method wrappers that forward each call unchanged to the General method of the same
 * name, so all real behaviour lives in General and changes belong there. They let strings and
 * objects inside the assembly be written fluently, for example name.Left(6) or text.Quoted(). The
 * class is internal, so none of these extensions are visible outside the assembly.
 */
using System.IO;

namespace ValraLin.NetCore.Internal
{
    internal static class Extensions
    {
        public static string ToSafeString(this object obj)
        {
            return General.SafeString(obj);
        }

        /// <summary>
        /// Returns the text cut or right-padded to exactly length characters; for example
        /// "ab".Left(4, '*') gives "ab**".
        /// </summary>
        public static string Left(this object contents, int length, char filler)
        {
            return General.Left(contents, length, filler);
        }

        public static string Left(this object contents, int length)
        {
            return General.Left(contents, length);
        }

        /// <summary>
        /// Repeats value count times; a zero or negative count gives an empty string.
        /// </summary>
        public static string Fill(this object value, int count)
        {
            return General.Fill(value, count);
        }
        internal static string JsonEncode(this string json)
        {
            return General.JsonEncode(json);
        }
        internal static string XmlEncode(this string xml)
        {
            return General.XmlEncode(xml);
        }
        internal static string SqlEncode(this string sql)
        {
            return General.SqlEncode(sql);
        }
        internal static string Embraced(this string expression, char code)
        {
            return General.Embraced(expression, code);
        }
        internal static string Embraced(this string expression)
        {
            return General.Embraced(expression);
        }
        internal static string DQuoted(this string expression)
        {
            return General.DQuoted(expression);
        }
        internal static string Quoted(this string expression)
        {
            return General.Quoted(expression);
        }
        /// <summary>
        /// Each splitter character in format takes the next character of source, so
        /// "##-##".FormattedString("1234") gives "12-34".
        /// </summary>
        internal static string FormattedString(this string format, string source, char splitter = '#')
        {
            return General.FormattedString(format, source, splitter);
        }
        /// <summary>
        /// The StreamReader wrapped around the stream is not disposed here, so the stream is left
        /// open for the caller to close.
        /// </summary>
        internal static string[] StreamToArray(this Stream stream)
        {
            return General.StreamToArray(stream);
        }
        internal static string[] StreamToArray(this StreamReader reader)
        {
            return General.StreamToArray(reader);
        }
    }
}
