/*
 * Provides thin static wrappers that take and return object, cast to the real stream, reader,
 * string, cryptography or RSA type, and make one library call. The wrappers hold no state and
 * never call one another, so callers alone decide the order of use. A wrong runtime type fails
 * with InvalidCastException at the cast, and a null target of an instance call fails with
 * NullReferenceException.
 */
namespace KqfWvB8lroiEAVZRmj {
    internal sealed partial class o1aFHjXkCD9Jx15xeU {
        internal sealed partial class DjX4edi7JttgQxg02I {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static long GetStreamLength(object stream) {
                // Length throws NotSupportedException for streams that cannot seek.
                return ((System.IO.Stream)stream).Length;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadBytes(object reader, int count) {
                // Returns fewer than count bytes, possibly none, when the stream ends first.
                return ((System.IO.BinaryReader)reader).ReadBytes(count);
            }
            /// <summary>
            /// Closing a BinaryReader also closes the stream it wraps, unless the reader was
            /// created to leave that stream open.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseReader(object reader) {
                ((System.IO.BinaryReader)reader).Close();
            }
            /// <summary>
            /// Close on a Stream releases it just as Dispose does.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseStream(object stream) {
                ((System.IO.Stream)stream).Close();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadLine(object reader) {
                // Returns null at end of input, whereas an empty line comes back as an empty
                // string.
                return ((System.IO.TextReader)reader).ReadLine();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object SplitString(object text, object separators) {
                // Adjacent separators produce empty strings in the result; an empty or null
                // separator array splits on white space instead.
                return ((string)text).Split((char[])separators);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object FromBase64(object text) {
                // Throws FormatException for text that is not valid base64 and
                // ArgumentNullException for null.
                return System.Convert.FromBase64String((string)text);
            }
            /// <summary>
            /// Replaces the algorithm's current key with the one described by the XML; malformed
            /// key XML throws.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void LoadKeyFromXml(object algorithm, object xml) {
                ((System.Security.Cryptography.AsymmetricAlgorithm)algorithm).FromXmlString((string)xml);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetStringLength(object text) {
                // Counts UTF-16 code units, so a character outside the basic plane adds 2.
                return ((string)text).Length;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object KeyToXml(object algorithm, bool includePrivateParameters) {
                // With includePrivateParameters true the XML carries the private key too; with
                // false only the public part is written.
                return ((System.Security.Cryptography.AsymmetricAlgorithm)algorithm).ToXmlString(includePrivateParameters);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Dispose(object disposable) {
                ((System.IDisposable)disposable).Dispose();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object TrimString(object text) {
                // Removes leading and trailing white space only; inner spaces stay.
                return ((string)text).Trim();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool StringEquals(object left, object right) {
                // String == compares contents ordinally, not references, and two nulls compare
                // equal.
                return (string)left == (string)right;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ToCharArray(object text) {
                // Returns a new array, so changing it does not affect the string.
                return ((string)text).ToCharArray();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object Substring(object text, int startIndex, int length) {
                // Throws ArgumentOutOfRangeException when startIndex plus length runs past the end
                // of the text.
                return ((string)text).Substring(startIndex, length);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static byte ToByte(object text) {
                // Parses decimal text under the current culture: null yields 0, "256" throws
                // OverflowException, and non-numeric text throws FormatException.
                return System.Convert.ToByte((string)text);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object Concat(object first, object second, object third) {
                // string.Concat treats a null piece as empty, so the result is never null.
                return string.Concat((string)first, (string)second, (string)third);
            }
            /// <summary>
            /// Writing a null string writes nothing.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteText(object writer, object text) {
                ((System.IO.TextWriter)writer).Write((string)text);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ToBase64(object data) {
                // Null data throws ArgumentNullException.
                return System.Convert.ToBase64String((byte[])data);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object OpenFile(object path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share) {
                // The caller owns the returned stream and releases it, e.g. through CloseStream;
                // FileMode decides whether a missing file is created or reported as an error.
                return System.IO.File.Open((string)path, mode, access, share);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReadStream(object stream, object buffer, int offset, int count) {
                // Returns the number of bytes actually read, which can be less than count; 0 means
                // end of stream, so filling a buffer takes a loop.
                return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool VerifyData(object verifier, object data, object signature) {
                // Passes both byte arrays to VerifyWrappedSignature on the ManagedRsa instance and
                // returns its result unchanged.
                return ((Security.Rsa.RsaInterop.ManagedRsa)verifier).VerifyWrappedSignature((byte[])data, (byte[])signature);
            }
        }
    }
}
