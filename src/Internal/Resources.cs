/*
 * Reads embedded text resources line by line, using ".Resources.{language}.{filename}.txt" to pick
 * the file. The language is either a Language enum name or a plain folder name such as "General".
 * Enumerable is lazy, and List and Array materialise it. A missing resource gives an empty
 * sequence instead of an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValraLin.NetCore.Enums;

namespace ValraLin.NetCore.Internal
{
    internal static class Resources
    {
        internal static IEnumerable<string> Enumerable(string filename, Language language)
        {
            // The enum's name, such as "Netherlands", is used as the folder part of the resource
            // name.
            return Enumerable(filename, language.ToString());
        }

        internal static IEnumerable<string> Enumerable(string filename, string language)
        {
            var suffix = $".Resources.{language}.{filename}.txt";
            // Ordinal EndsWith matches whatever namespace prefix the manifest names carry; if
            // several names match, the first one is used.
            var matched = Library.ResourcesAssembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(suffix, StringComparison.Ordinal));

            // With no match the sequence is empty, so callers get empty lists rather than an
            // exception.
            if (string.IsNullOrEmpty(matched))
                yield break;

            // The stream is opened only when enumeration starts and is disposed when it ends or
            // when the enumerator is disposed early.
            using (var stream = Library.ResourcesAssembly.GetManifestResourceStream(matched))
            {
                if (stream == null)
                    yield break;

                using (var reader = new StreamReader(stream))
                {
                    string line;
                    // Every line is yielded as it stands, including empty lines and trailing
                    // spaces.
                    while ((line = reader.ReadLine()) != null)
                    {
                        yield return line;
                    }
                }
            }
        }

        internal static List<string> List(string filename, Language language)
        {
            return Enumerable(filename, language).ToList();
        }
        internal static List<string> List(string filename, string language)
        {
            return Enumerable(filename, language).ToList();
        }
        internal static string[] Array(string filename, Language language)
        {
            return Enumerable(filename, language).ToArray();
        }
        internal static string[] Array(string filename, string language)
        {
            return Enumerable(filename, language).ToArray();
        }
    }
}
