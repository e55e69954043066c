/*
 * Defines the licence's key holder and the fields a licence is stored in, along with many one-line
 * static helpers that wrap casts, conversions, and string and stream calls on plain objects.
 * DjX4edi7JttgQxg02I holds an RSA verifier and an identifier decoded from groups of three digits.
 * Xef4A8C1E6SK5wxFmHh keeps the licence's settings as fields, resolves file names against the
 * licence's folder, and turns a document back into encrypted bytes through
 * o1aFHjXkCD9Jx15xeU.Encrypt.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using Security.Rsa;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        /// <summary>
        /// The key holder of a licence: the verifier of signed licences, and the identifier the
        /// licence gives. No public key is carried here, so until one is loaded the verifier
        /// refuses every signature.
        /// </summary>
        internal sealed partial class DjX4edi7JttgQxg02I
        {
            private RsaInterop.ManagedRsa algorithm = new RsaInterop.ManagedRsa();
            /// <summary>
            /// Empty until Load runs, and Load replaces data and text together.
            /// </summary>
            private byte[] data = new byte[0];
            private string text = "";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public object udTlIcAnJB()
            {
                return algorithm;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] YMtlZVoTvq()
            {
                return data;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetText()
            {
                return text;
            }

            /// <summary>
            /// Takes the identifier as the licence stores it: each byte as three decimal digits.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Load(string value)
            {
                // null is treated as empty text, which gives no bytes.
                text = value ?? "";
                // Integer division drops any remainder, so a trailing group of one or two digits
                // is ignored; a length of 7 gives 2 bytes.
                byte[] bytes = new byte[GetStringLength(text) / 3];
                for (int index = 0; index < bytes.Length; index++)
                {
                    // Group i starts at character i*3, so the second byte comes from characters 3
                    // to 5.
                    bytes[index] = ToByte(Substring(text, index * 3, 3));
                }
                data = bytes;
            }

            /// <summary>
            /// Whether the signature verifies the data under the verifier's key; no verifier
            /// verifies nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool GL4q18s01g(RsaInterop.ManagedRsa verifier, byte[] data, byte[] signature)
            {
                if (verifier == null)
                    return false;
                return VerifyData(verifier, data, signature);
            }
        }

        internal sealed partial class Xef4A8C1E6SK5wxFmHh
        {
            // The licence's settings, as KPjAdtyWYl and m7qAkB2l9f read them and ToDocument
            // writes them.
            internal bool dbnAWd2FYq, Uf8Ap9Y30U, jWMO3xSYwL, EmuOvmf4ma, GINOfJg7rD, fmBObA55y0, YZ0OXePLsn, EurOU1F8nr, aA9OmDp4F9, yyHO1VBeE3;
            internal bool YavO0xM2ZC, aZKOZoZJX6, mbhOEJ2mR4, oWkOY8UPjl, p5rO6vDKp1, wP4OIObqAi, zxfO52Q1Lm, tNMOekb4pu, X27OzqEK2R, RobDRC8Wxw;
            internal bool XJ1DVmvWEc, xNLDqwMDkH, mRYDO6sKCX, grfDDBiJU6, Q4MDNT7cvh, dIkDmebeGj, TYNAhyoD0W, z45A2SsAUl, m8IAzt5Tjm, qW0OMkoBLL;
            internal bool aHDOlBsgXe, TP4OxmLk7m, LeJOSkepEx, cO2OHZWrc0, JQpOsb6fAD, YTlOq6Rn8l, DGqOAhRnep, vbeOOc2nkS, AIhODAw1w6, Tg6ONX00I5;
            internal bool wKmOnL0pOH, lZoOCS52Xs, KSAOKg9ZKw, ftIOagAUy6, i9POQDHGcM, IOtOLMWjoS, ugGOTTVG0U, aLGOwhjVEO, mnpOji6Nhs, GViOt4lpEN;
            internal bool W8iO81cDiy, JJKOgF8HkF, FCPD8VYGK1, KZTOoigul6, v4xOreXBgv, a8fOp7C54x, H6ODxMYlia, XV3DBFEB8Z, dGXD9OoNpH, t6GDwpbRkU;
            internal bool hv3D7wHD4f, fTjDt441kB, cMrDMrrfJV, XbbDFCXedY, fOIO24dxFS;
            internal string kY7ORFiyfU, UQhOVpGD6L, v9eOB8BIOb, kjiO9KwyxX, vmAOu4IEMZ, MBaOyAqDVZ, gQwOFFrLfQ, HyTOGxH6PQ, x3JOiHODE4, DhxO4sUvsS;
            internal string C4SOdbYbCi, DyMOkIYfdy, VyAOP87vFu, cxmOJGimLB, S8GOW9WmPX, T0sDbWpyKS, eoNDAxGt4E, Tt8DnwW1yG, QbbDCgB4PN, Pj5DXFv8ji;
            internal string au3DUh42NG, h4nDaQlP5L, vkgDQo6tZX, EfPDy00rCu;
            internal int rRmO7fvWA1, t7DD3GDAkQ, VKIDuFVxad, UTODHPRLtF, crJDvaGmKQ, UaLDsKDCwa, UcfDf5gGKH, aTNDKZJavZ;
            internal DateTime eHqOhWc4CL, E9UDGJv6Rg;
            internal Color EThDL543ho, a4LDTQnW1O;
            internal gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4 enFDSuiUQh, RIWDlVWNOb;
            /// <summary>
            /// The licence's key holder, filled through aapOGbcxn0uFQmPPI8T.
            /// </summary>
            internal DjX4edi7JttgQxg02I ajLOcTOZ7y;
            internal byte[] zWZDjrG33W, DsdD01WJvc;
            internal MMDqfEV8L4s737KsZc PBjD1EUY3d;
            internal Hashtable tfeDgK4xZI;

            /// <summary>
            /// A file name of the licence made absolute against the licence file's folder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string ResolveFileName(string path, string value)
            {
                return new RsaInterop.CallSites().UnescapeValue(path, value);
            }

            /// <summary>
            /// The document as the loaders read it: its text, encrypted as the loaders decrypt it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static byte[] EncryptDocument(MMDqfEV8L4s737KsZc document)
            {
                MemoryStream text = new MemoryStream();
                StreamWriter writer = new StreamWriter(text);
                document.Save(writer);
                return new o1aFHjXkCD9Jx15xeU().Encrypt(text, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void E0EpiKcMYl3tFVFPYGy(object instance) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int BEJBvecynZy43aQGLia(object text) { return text == null ? 0 : ((string)text).Length; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CiTH21cImA0GfiYRE6r(object section, object key) { return ((RsaInterop.ConfigSection)section).GetValue((string)key); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object cBPgQ4ccl3karDjY3P5(object sections, object name) { return ((RsaInterop.ConfigSectionCollection)sections)[(string)name]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddToSections(object sections, object section) { ((RsaInterop.ConfigSectionCollection)sections).Add((RsaInterop.ConfigSection)section); }
            /// <summary>
            /// Convert.ToBoolean accepts "True" or "False" in any case and throws FormatException
            /// on other text. A null value gives false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool wCfhyscgtLygEcINxwD(object value) { return Convert.ToBoolean(value); }
            /// <summary>
            /// Convert.ToInt32 parses text using the current culture. A null value gives 0, and a
            /// number out of range throws OverflowException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int pnqZ4mcwZxxSu2rAO9r(object value) { return Convert.ToInt32(value); }
            /// <summary>
            /// Compares strings ordinally, and two nulls compare equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool KYLgAtcuvoP0RSM7DBk(object first, object second) { return (string)first == (string)second; }
            /// <summary>
            /// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end of
            /// the text.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object zKbsmdcsuNJldUn85HA(object text, int startIndex, int length) { return ((string)text).Substring(startIndex, length); }
            /// <summary>
            /// Split keeps empty parts, so "a,,b" split on ',' gives three parts.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object jytRgncj0WjP96YPZu5(object text, object separators) { return ((string)text).Split((char[])separators); }
            /// <summary>
            /// Hashtable.Add throws ArgumentException on a key that is already present, so each key
            /// can be added only once.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void nO1D8BcBy2Id8T60PN0(object table, object key, object value) { ((Hashtable)table).Add(key, value); }
            /// <summary>
            /// string.Concat treats null parts as empty, so ConcatText("a", null, "b") gives "ab".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatText(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Type WUUj1AceUI64t4rdXD2(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }
            /// <summary>
            /// Enum.Parse is case-sensitive and throws ArgumentException on a name the type doesn't
            /// have. Numeric text is accepted even when it matches no defined value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Owgaw6cTMetKLR8fCMX(Type type, object value) { return Enum.Parse(type, (string)value); }
            /// <summary>
            /// Colours are written as HTML colour text and read back from it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ColorToHtml(Color color) { return ColorTranslator.ToHtml(color); }
            /// <summary>
            /// FromHtml reads "#RRGGBB" or a known colour name, and empty text gives Color.Empty.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color HoOjMGcKsaXtXtaiphb(object text) { return ColorTranslator.FromHtml((string)text); }
            /// <summary>
            /// Hands the stored digit text to the key holder's Load, which replaces its identifier.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void aapOGbcxn0uFQmPPI8T(object holder, object text) { ((DjX4edi7JttgQxg02I)holder).Load((string)text); }
            /// <summary>
            /// Throws FormatException when the text isn't valid Base64.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object dfR16Qci5axjm0rvIFd(object text) { return Convert.FromBase64String((string)text); }
            /// <summary>
            /// The stream must be a MemoryStream, and the flag is passed to c1ovqJ3dmW unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object sssMR1c8Mkoun0Zq1Jj(object decoder, object stream, bool useManagedKey) { return ((o1aFHjXkCD9Jx15xeU)decoder).c1ovqJ3dmW((MemoryStream)stream, useManagedKey); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void eptRiacqnRXstVKclXx(object stream) { ((Stream)stream).Close(); }
            /// <summary>
            /// Returns how many bytes were actually read, which can be fewer than count, and 0 at
            /// the end of the stream.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int IpF1QCcLtNgm9BLAJb2(object stream, object buffer, int offset, int count) { return ((Stream)stream).Read((byte[])buffer, offset, count); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Qx3qlZcRDj7uuGXEHeG(object stream, object buffer, int offset, int count) { ((Stream)stream).Write((byte[])buffer, offset, count); }
            /// <summary>
            /// Seeks from the beginning, so offset is an absolute position in the stream.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static long ckBZkjc7avi6p7axgV4(object stream, long offset) { return ((Stream)stream).Seek(offset, SeekOrigin.Begin); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static long pDOlOYcHQB2ydqEXdSf(object stream) { return ((Stream)stream).Length; }
        }
    }
}
