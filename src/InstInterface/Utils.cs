/*
 * Extension helpers for lists and strings, plus file-system helpers for the Program Files path,
 * encoding detection and copying. Copy walks a directory tree recursively. It applies the same
 * suffix exclusions and extension filter at every level, and it creates target directories as it
 * descends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;

namespace InstInterface
{
    public static class Utils
    {
        /// <summary> Clones a list of any type. In object related changes no
        /// longer impact both instances.</summary>
        /// <exception cref="System.InvalidCastException">
        /// At least one element does nor implement <see cref="ICloneable"/></exception>
        public static List<T> Clones<T>(this List<T> source) where T : ICloneable
        {
            // Each element is cloned and cast back to T, so the new list shares no element objects
            // with the source; a null element would throw on Clone.
            var resultList = new List<T>();
            foreach (var item in source)
            {
                resultList.Add((T)item.Clone());
            }
            return resultList;
        }

        /// <summary>
        /// Compares two lists only comparing the values inside. Does not
        /// compare the list object itself.
        /// </summary>
        /// <exception cref="System.InvalidCastException">
        /// At least one element does nor implement <see cref="IComparable"/></exception>
        public static bool Compare<T>(this List<T> source, List<T> target) where T : IComparable
        {
            // Two null lists count as equal; one null list never equals a non-null list.
            if (source == null)
            {
                return target == null;
            }
            if (target == null)
            {
                return false;
            }
            var allEqual = true;
            if (source.Count != target.Count)
            {
                return false;
            }
            for (int j = 0; j < source.Count; j++)
            {
                // Uses &= so every pair is compared; the result is true only if each CompareTo
                // returns 0, e.g. [1,2] against [1,3] gives false.
                allEqual &= source[j].CompareTo(target[j]) == 0;
            }
            return allEqual;
        }

        /// <summary>
        /// Works as <see cref="string.Join(string,string[])"/>. Each element is
        /// converted using its ToString method.
        /// </summary>
        public static string JoinToString<T>(this List<T> source, string separator)
        {
            // Converts each element with ToString before joining, so a null element throws instead
            // of becoming an empty string.
            return string.Join(separator, (source.ConvertAll(new Converter<T, string>(delegate(T value) { return value.ToString(); }))).ToArray());
        }

        /// <summary>
        /// string.Split with string and empty string removal
        /// </summary>
        public static List<string> SplitToList(this string source, string separator)
        {
            // Empty pieces are dropped, so "a;;b" split on ";" yields ["a","b"].
            return source.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
        /// <summary>Вернет значение Program Files (x86)</summary>
        public static string ProgramFilesx86()
        {
            // When OSVersionInfo reports a 64-bit OS, the 32-bit program folder lives under
            // ProgramFiles(x86); otherwise ProgramFiles is already that folder.
            return (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.Bit64)
                ? Environment.GetEnvironmentVariable("ProgramFiles(x86)")
                : Environment.GetEnvironmentVariable("ProgramFiles");
        }
        /// <summary>Вернет кодировку UTF8 или ANSI</summary>
        public static System.Text.Encoding DetectEncodingUtf8OrAnsi(string fileName)
        {
            System.Text.Encoding returnValue = System.Text.Encoding.UTF8;
            byte[] bytesBom = new byte[3];
            using (FileStream reader = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // Only the first three bytes matter; a shorter file leaves the remaining bytes
                // zero, so it cannot match the mark below.
                reader.Read(bytesBom, 0, 3);
            }
            if (bytesBom.Length > 2)
            {
                // 239,187,191 is the UTF-8 byte order mark; any other start falls back to
                // Encoding.Default.
                returnValue = ((bytesBom[0] == 239 && bytesBom[1] == 187 && bytesBom[2] == 191)
                                  ? System.Text.Encoding.UTF8
                                  : System.Text.Encoding.Default);
            }
            return returnValue;
        }
        /// <summary>Копирует файлы из одного каталога в другой</summary>
        public static void Copy(string pathSource, string pathTarget, string hasExtensions, string notEndWith)
        {
            try
            {
                // Both filters are semicolon-separated lists. An extension entry is compared with
                // Path.GetExtension, so it needs a leading dot, e.g. ".txt;.xml".
                List<string> extensions = new List<string>();
                if (!string.IsNullOrEmpty(hasExtensions))
                {
                    extensions.AddRange(hasExtensions.Split(new[]{";"}, StringSplitOptions.RemoveEmptyEntries));
                }

                List<string> exclude = new List<string>();
                if (!string.IsNullOrEmpty(notEndWith))
                {
                    exclude.AddRange(notEndWith.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries));
                }

                // The suffix test runs on the full path before the type check, so a matching
                // directory is skipped with its whole subtree.
                if (exclude.Any(pathSource.EndsWith))
                {
                    return;
                }

                if ((File.GetAttributes(pathSource) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    if (!Directory.Exists(pathTarget))
                    {
                        Directory.CreateDirectory(pathTarget);
                    }

                    string[] entries = Directory.GetFileSystemEntries(pathSource);
                    for (int i = 0; i < entries.Length; i++)
                    {
                        // Recurses with the same filter strings, building each child target by
                        // appending the entry name after a backslash.
                        Copy(entries[i], pathTarget + @"\" + Path.GetFileName(entries[i]), hasExtensions, notEndWith);
                    }
                }
                else
                {
                    if (extensions.Count > 0)
                    {
                        // Exact, case-sensitive match: with ".txt" listed, "a.TXT" is skipped.
                        bool hasExtension = extensions.Aggregate(false, (current, ext) => current |=(Path.GetExtension(pathSource) == ext));
                        if (!hasExtension)
                        {
                            return;
                        }
                    }
                    // Overwrites an existing target file.
                    File.Copy(pathSource, pathTarget, true);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
