/*
 * Parses INI-style text one line at a time. IniReader reads a line, joining lines that end in a
 * backslash when continuation is on. It sorts the line into a comment, a section or an entry and
 * exposes the parts through Name, GetValue, GetComment and GetKind until the next Read. Options
 * are set before reading and change how assignments and comments are matched. MMDqfEV8L4s737KsZc
 * gains two constructors that wrap a stream or a path in a StreamReader. IniException gains static
 * helpers that read a reader's line number and position and format text with a given provider.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Security.Rsa;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        /// <summary>
        /// How a document reads its text: the default takes "key = value" lines.
        /// </summary>
        internal enum IniReaderMode
        {
            Standard,
            ColonDelimited,
            MultiLine
        }

        /// <summary>
        /// Reads a document line by line: a "[name]" section, a "key = value" line or a comment
        /// line, each with an optional trailing comment. A blank line reads as a comment with no
        /// text.
        /// </summary>
        internal sealed partial class IniReader
        {
            /// <summary>
            /// Close closes this reader, the one passed to the constructor.
            /// </summary>
            private TextReader reader;
            private RsaInterop.ValueKind type;
            private string name;
            private string value;
            private string comment;
            /// <summary>
            /// Counts physical lines, including lines pulled in by continuation, so after a joined
            /// entry it points at that entry's last line.
            /// </summary>
            private int lineNumber;
            /// <summary>
            /// A 1-based column of the first non-blank character; "  key=1" gives 3.
            /// </summary>
            private int linePosition;
            private bool ignoreComments;
            /// <summary>
            /// On by default, so a comment delimiter at or after the assign delimiter starts a
            /// trailing comment.
            /// </summary>
            private bool commentAfterKey = true;
            private bool lineContinuation;
            /// <summary>
            /// Only '=' assigns by default. SetAssignDelimiters replaces the whole set.
            /// </summary>
            private char[] assignDelimiters = { '=' };
            /// <summary>
            /// Only ';' starts a comment, and the reader has no setter that changes this.
            /// </summary>
            private char[] commentDelimiters = { ';' };

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IniReader(TextReader reader)
            {
                this.reader = reader;
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return name; }
            }

            public int LineNumber
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return lineNumber; }
            }

            public int LinePosition
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return linePosition; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RsaInterop.ValueKind GetKind()
            {
                return type;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetValue()
            {
                return value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetComment()
            {
                return comment;
            }

            /// <summary>
            /// When set, comment and blank lines are skipped instead of reported.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetIgnoreComments(bool ignore)
            {
                ignoreComments = ignore;
            }

            /// <summary>
            /// When cleared, a comment delimiter after a key belongs to its value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetCommentAfterKey(bool accept)
            {
                commentAfterKey = accept;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetAssignDelimiters(char[] delimiters)
            {
                // The array is stored as given, not copied. A null array makes IndexOfAny throw on
                // the next entry line.
                assignDelimiters = delimiters;
            }

            /// <summary>
            /// When set, a line ending in a backslash goes on in the next line.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetLineContinuation(bool continuation)
            {
                lineContinuation = continuation;
            }

            /// <summary>
            /// Moves to the next line; false at the end of the text.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Read()
            {
                while (true)
                {
                    // A null line means the text has ended. Nothing is cleared at that point, so
                    // the last line's parts stay readable.
                    string line = reader.ReadLine();
                    if (line == null)
                        return false;
                    lineNumber++;
                    // Joining removes only the trailing backslash: "a = 1\" followed by "2" gives
                    // "a = 12". If the text ends right after a backslash line, the backslash stays
                    // in the line.
                    while (lineContinuation && line.EndsWith("\\"))
                    {
                        string next = reader.ReadLine();
                        if (next == null)
                            break;
                        lineNumber++;
                        line = line.Substring(0, line.Length - 1) + next;
                    }

                    // Cleared on every line so that a section or comment never shows the previous
                    // entry's name or value.
                    name = value = comment = null;
                    string text = line.Trim();
                    // Measured on the untrimmed line, so leading whitespace counts toward the
                    // column.
                    linePosition = line.Length - line.TrimStart().Length + 1;
                    // A blank line, or one whose first non-blank character is a comment delimiter,
                    // is a comment; "; note" gives the comment "note".
                    if (text.Length == 0 || text.IndexOfAny(commentDelimiters) == 0)
                    {
                        // With comments ignored, the loop reads the next line instead of
                        // returning.
                        if (ignoreComments)
                            continue;
                        type = RsaInterop.ValueKind.Comment;
                        if (text.Length > 0)
                            comment = text.Substring(1).Trim();
                        return true;
                    }

                    if (text[0] == '[')
                    {
                        type = RsaInterop.ValueKind.Section;
                        // A missing ']' makes the rest of the line the name, so "[Main" gives
                        // Main. In "[Main] ; x" the comment is "x". Any other text after ']' is
                        // dropped.
                        int end = text.IndexOf(']');
                        if (end < 0)
                            end = text.Length;
                        name = text.Substring(1, end - 1).Trim();
                        string rest = end < text.Length ? text.Substring(end + 1).Trim() : "";
                        if (rest.IndexOfAny(commentDelimiters) == 0)
                            comment = rest.Substring(1).Trim();
                        return true;
                    }

                    type = RsaInterop.ValueKind.Entry;
                    // The first assign delimiter splits the line, and later ones belong to the
                    // value: "a=b=c" gives name "a" and value "b=c".
                    int assign = text.IndexOfAny(assignDelimiters);
                    // The comment search starts at the assign delimiter, so "path = C:\x ; note"
                    // gives value "C:\x" and comment "note", while ';' in a key before '=' stays
                    // in the name. With commentAfterKey off, ';' is kept in the value.
                    int mark = commentAfterKey ? text.IndexOfAny(commentDelimiters, assign < 0 ? 0 : assign) : -1;
                    if (mark >= 0)
                    {
                        comment = text.Substring(mark + 1).Trim();
                        text = text.Substring(0, mark).TrimEnd();
                    }
                    // A line with no assign delimiter is still an entry, with its text as the name
                    // and an empty value.
                    if (assign < 0)
                    {
                        name = text;
                        value = "";
                    }
                    else
                    {
                        name = text.Substring(0, assign).Trim();
                        value = text.Substring(assign + 1).Trim();
                    }
                    // A value the writer put in quotes comes back without them.
                    if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                        value = value.Substring(1, value.Length - 2);
                    return true;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Close()
            {
                reader.Close();
            }
        }

        internal sealed partial class MMDqfEV8L4s737KsZc
        {
            /// <summary>
            /// Both constructors chain to the one that takes a reader. This one reads the stream
            /// through a StreamReader with its default UTF-8 and byte-order-mark detection.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MMDqfEV8L4s737KsZc(Stream stream) : this(new StreamReader(stream))
            {
            }

            /// <summary>
            /// StreamReader(path) opens the file at once, so a missing file throws before the
            /// chained constructor runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MMDqfEV8L4s737KsZc(string path) : this(new StreamReader(path))
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void WMncy2EdNCLlbVDChbE()
            {
                Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void X7OhJbEGwVy2UkaUTox()
            {
                Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            /// <summary>
            /// The per-instance hook that each constructor calls; nothing is registered here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void oCxyOwEOn1nvcIexI1u(object document)
            {
            }
        }

        internal sealed partial class IniException
        {
            /// <summary>
            /// The cast is unchecked, so an argument that isn't an IniReader throws
            /// InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetReaderLinePosition(object reader)
            {
                return ((IniReader)reader).LinePosition;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetReaderLineNumber(object reader)
            {
                return ((IniReader)reader).LineNumber;
            }

            /// <summary>
            /// The message set by the constructor (Message itself is overridden).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetBaseMessage(object exception)
            {
                return ((IniException)exception).message;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FormatText(object provider, object format, object args)
            {
                // A null provider makes string.Format use the current culture. args must be an
                // object array.
                return string.Format((IFormatProvider)provider, (string)format, (object[])args);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetCurrentCulture()
            {
                return System.Globalization.CultureInfo.CurrentCulture;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime()
            {
                Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FVDEp7XNu3OfPs741Sb(object exception)
            {
            }
        }
    }
}
