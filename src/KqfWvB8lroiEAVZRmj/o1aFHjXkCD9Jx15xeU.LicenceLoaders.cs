/*
 * Turns license data from a file path or a byte array into MMDqfEV8L4s737KsZc objects and hands
 * them to this instance. Each encoded path copies the bytes into a MemoryStream and runs it
 * through a fresh o1aFHjXkCD9Jx15xeU via sssMR1c8Mkoun0Zq1Jj or c1ovqJ3dmW. It then writes the
 * result into a second stream and builds the license object from that stream. The file loaders
 * afterwards pass non-empty fields through ResolveFileName with the file path. vpkA601PPL adds a
 * signed mode in which an inner payload is only loaded when GL4q18s01g accepts it, and the
 * wrappers zVAAIjurmX and TFNA5sQCj6 turn any exception into a reset of ajLOcTOZ7y.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        internal sealed partial class Xef4A8C1E6SK5wxFmHh
        {
            /// <summary>
            /// Reads the whole file, decodes it, builds a license object from the decoded bytes and
            /// loads it. Then it passes each non-empty field through ResolveFileName together with the
            /// file path. Fields that are empty keep their value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void m4jAJFoZQb(string path)
            {
                // Opening the file throws if the path is missing or unreadable, and nothing in
                // this method catches it, so a failed open changes no state.
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                ckBZkjc7avi6p7axgV4(fileStream, 0L);
                // The buffer is sized from the stream Length, so the whole file is taken as one
                // encoded block.
                byte[] data = new byte[fileStream.Length];
                IpF1QCcLtNgm9BLAJb2(fileStream, data, 0, data.Length);
                eptRiacqnRXstVKclXx(fileStream);

                byte[] rawData = data;
                MemoryStream sourceStream = new MemoryStream();
                Qx3qlZcRDj7uuGXEHeG(sourceStream, rawData, 0, rawData.Length);

                // A new o1aFHjXkCD9Jx15xeU is created for each decode instead of reusing an
                // existing one.
                o1aFHjXkCD9Jx15xeU decoder = new o1aFHjXkCD9Jx15xeU();
                byte[] decoded = (byte[])sssMR1c8Mkoun0Zq1Jj(decoder, sourceStream, true);

                MemoryStream decodedStream = new MemoryStream(decoded.Length);
                ckBZkjc7avi6p7axgV4(decodedStream, 0L);
                Qx3qlZcRDj7uuGXEHeG(decodedStream, decoded, 0, decoded.Length);
                ckBZkjc7avi6p7axgV4(decodedStream, 0L);
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc license = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc(decodedStream);
                eptRiacqnRXstVKclXx(decodedStream);
                // The field checks below run after KPjAdtyWYl, so the values it leaves in those
                // fields are the ones that get resolved.
                KPjAdtyWYl(license);

                // Four fields are tested through BEJBvecynZy43aQGLia and two through Length. In
                // every case a field is only rewritten when the count is above zero, and a null
                // field tested through Length throws NullReferenceException.
                if (BEJBvecynZy43aQGLia(DyMOkIYfdy) > 0) { DyMOkIYfdy = ResolveFileName(path, DyMOkIYfdy); }
                if (BEJBvecynZy43aQGLia(kY7ORFiyfU) > 0) { kY7ORFiyfU = ResolveFileName(path, kY7ORFiyfU); }
                if (BEJBvecynZy43aQGLia(UQhOVpGD6L) > 0) { UQhOVpGD6L = ResolveFileName(path, UQhOVpGD6L); }
                if (v9eOB8BIOb.Length > 0) { v9eOB8BIOb = ResolveFileName(path, v9eOB8BIOb); }
                if (MBaOyAqDVZ.Length > 0) { MBaOyAqDVZ = ResolveFileName(path, MBaOyAqDVZ); }
                if (BEJBvecynZy43aQGLia(HyTOGxH6PQ) > 0) { HyTOGxH6PQ = ResolveFileName(path, HyTOGxH6PQ); }
            }

            /// <summary>
            /// Runs the same decode-and-load sequence as m4jAJFoZQb for bytes already in memory.
            /// Because there is no path, no ResolveFileName step follows and the six fields are not
            /// touched here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadBytes(byte[] rawData)
            {
                byte[] data = rawData;
                MemoryStream sourceStream = new MemoryStream();
                Qx3qlZcRDj7uuGXEHeG(sourceStream, data, 0, data.Length);

                o1aFHjXkCD9Jx15xeU decoder = new o1aFHjXkCD9Jx15xeU();
                byte[] decoded = (byte[])sssMR1c8Mkoun0Zq1Jj(decoder, sourceStream, true);

                MemoryStream decodedStream = new MemoryStream(decoded.Length);
                ckBZkjc7avi6p7axgV4(decodedStream, 0L);
                decodedStream.Write(decoded, 0, decoded.Length);
                ckBZkjc7avi6p7axgV4(decodedStream, 0L);
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc license = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc(decodedStream);
                eptRiacqnRXstVKclXx(decodedStream);
                KPjAdtyWYl(license);
            }

            /// <summary>
            /// Loads license bytes in one of two modes chosen by iValue. With false, the bytes are
            /// decoded and passed to m7qAkB2l9f rather than KPjAdtyWYl. With true, the decoded
            /// container supplies keyData and a Base64 value from a named section, and these are
            /// checked against the RSA object held by data, not by this instance. Exceptions are
            /// not caught here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void vpkA601PPL(byte[] binary, bool iValue, o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh data)
            {
                if (!iValue)
                {
                    MemoryStream sourceStream = new MemoryStream();
                    Qx3qlZcRDj7uuGXEHeG(sourceStream, binary, 0, binary.Length);
                    o1aFHjXkCD9Jx15xeU decoder = new o1aFHjXkCD9Jx15xeU();
                    byte[] decoded = (byte[])sssMR1c8Mkoun0Zq1Jj(decoder, sourceStream, true);

                    MemoryStream decodedStream = new MemoryStream(decoded.Length);
                    ckBZkjc7avi6p7axgV4(decodedStream, 0L);
                    Qx3qlZcRDj7uuGXEHeG(decodedStream, decoded, 0, decoded.Length);
                    ckBZkjc7avi6p7axgV4(decodedStream, 0L);
                    o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc license = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc(decodedStream);
                    eptRiacqnRXstVKclXx(decodedStream);
                    m7qAkB2l9f(license);

                    // A nested call from the true branch leaves false here first, and the outer
                    // call then overwrites it with true.
                    Uf8Ap9Y30U = iValue;
                    return;
                }

                MemoryStream ms = new MemoryStream();
                Qx3qlZcRDj7uuGXEHeG(ms, binary, 0, binary.Length);
                o1aFHjXkCD9Jx15xeU binDecrypt = new o1aFHjXkCD9Jx15xeU();
                byte[] signedData = (byte[])sssMR1c8Mkoun0Zq1Jj(binDecrypt, ms, true);

                MemoryStream signedStream = new MemoryStream(signedData.Length);
                ckBZkjc7avi6p7axgV4(signedStream, 0L);
                Qx3qlZcRDj7uuGXEHeG(signedStream, signedData, 0, signedData.Length);
                ckBZkjc7avi6p7axgV4(signedStream, 0L);
                o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc signedLicense = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc(signedStream);
                eptRiacqnRXstVKclXx(signedStream);

                Security.Rsa.RsaInterop.ConfigSection rsaFormatter = (Security.Rsa.RsaInterop.ConfigSection)cBPgQ4ccl3karDjY3P5(signedLicense.GetSections(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39702));
                byte[] keyData = (byte[])dfR16Qci5axjm0rvIFd(CiTH21cImA0GfiYRE6r(rsaFormatter, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39750)));
                // Text that is not valid Base64 makes Convert.FromBase64String throw
                // FormatException, which ends the call.
                byte[] cryptedData = Convert.FromBase64String((string)CiTH21cImA0GfiYRE6r(rsaFormatter, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(39780)));

                // Only when GL4q18s01g returns true is keyData fed back in with false. That means
                // the payload inside the container, not the container itself, reaches m7qAkB2l9f.
                if (o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I.GL4q18s01g((Security.Rsa.RsaInterop.ManagedRsa)LM2L34cPB9WM4hOySSP(data.ajLOcTOZ7y), keyData, cryptedData))
                {
                    vpkA601PPL(keyData, false, data);
                }
                else
                {
                    // On a false result the algorithm object returned by udTlIcAnJB is cleared and
                    // a new holder replaces it. The two null checks keep an absent holder or an
                    // empty holder from throwing.
                    if (ajLOcTOZ7y != null && LM2L34cPB9WM4hOySSP(ajLOcTOZ7y) != null)
                        LnC3hEca2GMLSvaTOC5(LM2L34cPB9WM4hOySSP(ajLOcTOZ7y));
                    ajLOcTOZ7y = new o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I();
                }

                // This line runs on both outcomes, so Uf8Ap9Y30U ends true even when the check
                // returned false.
                Uf8Ap9Y30U = iValue;
            }

            /// <summary>
            /// Decodes bytes into a license object and returns it without loading it into this
            /// instance. Here c1ovqJ3dmW is called directly on the new decoder, and the stream
            /// given to the constructor is not passed to eptRiacqnRXstVKclXx.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc DecodeDocument(byte[] data)
            {
                MemoryStream _memoryStream = new MemoryStream();
                Qx3qlZcRDj7uuGXEHeG(_memoryStream, data, 0, data.Length);
                o1aFHjXkCD9Jx15xeU bf = new o1aFHjXkCD9Jx15xeU();
                byte[] decoded = bf.c1ovqJ3dmW(_memoryStream, true);

                MemoryStream encryptStream = new MemoryStream(decoded.Length);
                ckBZkjc7avi6p7axgV4(encryptStream, 0L);
                Qx3qlZcRDj7uuGXEHeG(encryptStream, decoded, 0, decoded.Length);
                ckBZkjc7avi6p7axgV4(encryptStream, 0L);

                return new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc(encryptStream);
            }

            /// <summary>
            /// Acts as the file-path front end to vpkA601PPL. Any exception, whether from opening
            /// or reading the file or from decoding or checking, is swallowed and leaves a fresh
            /// DjX4edi7JttgQxg02I in ajLOcTOZ7y. Uf8Ap9Y30U is not set by a call that fails this
            /// way.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void zVAAIjurmX(string buff, bool iValue, o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh data)
            {
                byte[] binary;
                try
                {
                    FileStream fileStream = new FileStream(buff, FileMode.Open, FileAccess.Read);
                    fileStream.Position = 0L;
                    binary = new byte[pDOlOYcHQB2ydqEXdSf(fileStream)];
                    IpF1QCcLtNgm9BLAJb2(fileStream, binary, 0, binary.Length);
                    eptRiacqnRXstVKclXx(fileStream);
                    vpkA601PPL(binary, iValue, data);
                }
                catch
                {
                    if (this.ajLOcTOZ7y != null && LM2L34cPB9WM4hOySSP(ajLOcTOZ7y) != null)
                        LnC3hEca2GMLSvaTOC5(LM2L34cPB9WM4hOySSP(ajLOcTOZ7y));
                    ajLOcTOZ7y = new o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I();
                }
            }

            /// <summary>
            /// Works as the byte-array counterpart of zVAAIjurmX. The same catch-all reset of
            /// ajLOcTOZ7y applies to any exception thrown inside vpkA601PPL, including invalid
            /// Base64 or a throwing m7qAkB2l9f.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void TFNA5sQCj6(byte[] binary, bool iValue, o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh data)
            {
                try
                {
                    vpkA601PPL(binary, iValue, data);
                }
                catch
                {
                    if (this.ajLOcTOZ7y != null && LM2L34cPB9WM4hOySSP(ajLOcTOZ7y) != null)
                        LnC3hEca2GMLSvaTOC5(LM2L34cPB9WM4hOySSP(ajLOcTOZ7y));
                    ajLOcTOZ7y = new o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I();
                }
            }

            /// <summary>
            /// Reads the whole file and returns what DecodeDocument produces. Nothing is loaded
            /// into this instance and no field is resolved against the path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc ReadDocumentFile(string buff)
            {
                FileStream fileStream = new FileStream(buff, FileMode.Open, FileAccess.Read);
                ckBZkjc7avi6p7axgV4(fileStream, 0L);
                byte[] data = new byte[pDOlOYcHQB2ydqEXdSf(fileStream)];
                IpF1QCcLtNgm9BLAJb2(fileStream, data, 0, data.Length);
                eptRiacqnRXstVKclXx(fileStream);
                return DecodeDocument(data);
            }

            /// <summary>
            /// Builds the license straight from the path through the string constructor, with no
            /// decoder step. It then loads the license and resolves the same six fields against
            /// that path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadPlainFile(string buff)
            {
                KPjAdtyWYl(new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc(buff));

                if (BEJBvecynZy43aQGLia(DyMOkIYfdy) > 0) { DyMOkIYfdy = ResolveFileName(buff, DyMOkIYfdy); }
                if (BEJBvecynZy43aQGLia(kY7ORFiyfU) > 0) { kY7ORFiyfU = ResolveFileName(buff, kY7ORFiyfU); }
                if (UQhOVpGD6L.Length > 0) { UQhOVpGD6L = ResolveFileName(buff, UQhOVpGD6L); }
                if (BEJBvecynZy43aQGLia(v9eOB8BIOb) > 0) { v9eOB8BIOb = ResolveFileName(buff, v9eOB8BIOb); }
                if (BEJBvecynZy43aQGLia(MBaOyAqDVZ) > 0) { MBaOyAqDVZ = ResolveFileName(buff, MBaOyAqDVZ); }
                if (BEJBvecynZy43aQGLia(HyTOGxH6PQ) > 0) { HyTOGxH6PQ = ResolveFileName(buff, HyTOGxH6PQ); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime() { Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ(); }
            /// <summary>
            /// Returns local time, not UTC, so results depend on the machine's time zone and can
            /// jump at daylight-saving changes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.DateTime GetNow() { return System.DateTime.Now; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.Drawing.Color GetWhite() { return System.Drawing.Color.White; }
            /// <summary>
            /// Alpha is fixed at 255, and any component outside 0 to 255 makes FromArgb throw
            /// ArgumentException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue) { return System.Drawing.Color.FromArgb(red, green, blue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue() { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse() { return false; }
            /// <summary>
            /// The holder is cast to DjX4edi7JttgQxg02I first, so any other type throws
            /// InvalidCastException and null throws NullReferenceException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object LM2L34cPB9WM4hOySSP(object holder) { return ((o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I)holder).udTlIcAnJB(); }
            /// <summary>
            /// Clear releases the algorithm's resources and the object must not be used afterwards,
            /// which is why the callers above store a new holder right after it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void LnC3hEca2GMLSvaTOC5(object algorithm) { ((System.Security.Cryptography.AsymmetricAlgorithm)algorithm).Clear(); }
            /// <summary>
            /// All three strings are cast from object, so a non-string argument throws
            /// InvalidCastException before SetValue runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetSectionValue(object formatter, object first, object second, object third) { ((Security.Rsa.RsaInterop.ConfigSection)formatter).SetValue((string)first, (string)second, (string)third); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetHolderData(object holder) { return ((o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I)holder).YMtlZVoTvq(); }
            /// <summary>
            /// String concatenation treats a null side as empty, so (null, "a") yields "a".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatText(object left, object right) { return (string)left + (string)right; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetHolderText(object holder) { return ((o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I)holder).GetText(); }
            /// <summary>
            /// Hashtable enumeration order is not defined, so callers must not depend on the order
            /// of keys.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetTableEnumerator(object table) { return ((System.Collections.Hashtable)table).GetEnumerator(); }
            /// <summary>
            /// Key is valid only after MoveNext has returned true; before that or past the end it
            /// throws InvalidOperationException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetEntryKey(object enumerator) { return ((System.Collections.IDictionaryEnumerator)enumerator).Key; }
            /// <summary>
            /// Every occurrence is replaced, case-sensitively. A null oldValue throws
            /// ArgumentNullException, an empty one throws ArgumentException, and a null newValue
            /// removes the matches.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object sKPlHJc1SFtX5LuCCNn(object text, object oldValue, object newValue) { return ((string)text).Replace((string)oldValue, (string)newValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetEntryValue(object enumerator) { return ((System.Collections.IDictionaryEnumerator)enumerator).Value; }
            /// <summary>
            /// string.Concat treats null elements as empty, so {"a", null, "b"} becomes "ab". A
            /// null array throws ArgumentNullException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatAll(object parts) { return string.Concat((string[])parts); }
            /// <summary>
            /// The argument must be an MMDqfEV8L4s737KsZc, or the cast throws InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object uZtIK6c5qXuuP26Lvsj(object license) { return ((o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc)license).GetSections(); }
        }
    }
}
