/*
 * Gathers the class's small static forwarders. Several same-shaped methods each return one machine
 * value from a named reader. Many helpers take object arguments, cast them to the string,
 * Encoding, WMI or document type they expect, and return the result of one framework call.
 * DecryptWithKey runs key bytes and the IV built from managedIvText through a CBC decryptor and
 * answers any failure with a one-byte array. Two sequential structs mirror the native adapter
 * records, each of which points to the next one, and MachineCode holds the static fields that
 * cache the built code and the codes gathered from hardware.
 */
using System;
using System.Collections;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using je96NnRXDFM06oxK2n;
using Security.Rsa;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        // The machine values behind the four-switch builders. The calls do not tell which reader
        // each name stands for; each hands on to one of the readers of this class.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string HEreUEyCY3NKmLFxgLi() { return GetFilteredAdapterValue(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FlVHUByqEv8TcPK4svD() { return ReadMachineName(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MFR38UyF0BkVJugk5jT() { return GetAdapterValue(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string IumKuiynyrOWL6GID8p() { return qJ6vMmjvTs(); }
        /// <summary>
        /// Gives the same value as FlVHUByqEv8TcPK4svD, since both call ReadMachineName, and the
        /// two GetAdapterValue forwarders likewise return the same thing as each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string V6nwEAyROGa4xm0PVCj() { return ReadMachineName(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string YgNDXcykGTsh54OerVb() { return GetAdapterValue(); }
        /// <summary>
        /// This method, the next three and OW0v12MlKk all return XFGvlYB1u0's value, so any of them
        /// can stand in for another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string fS4yYJyE1ns3smF0f4G() { return XFGvlYB1u0(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ivlHKVyAxAvm7r4uPWp() { return XFGvlYB1u0(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Oq2mKUyd51p9i1ml9rj() { return XFGvlYB1u0(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string YODn55yOricSwxGGnrx() { return XFGvlYB1u0(); }
        /// <summary>
        /// The media-serial reader and the disk-serial reader are two separate calls, so these two
        /// forwarders may give different values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CRivgx00u1() { return ReadMediaSerial(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string XOXv00Lck7() { return ReadDiskSerial(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string OW0v12MlKk() { return XFGvlYB1u0(); }
        /// <summary>
        /// The computer's name; ReadMachineName keeps its fallback for when this throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMachineName() { return Environment.MachineName; }

        // Checks with a fixed answer: the caching in the readers only works with these values.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return false; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return true; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Ihr7FGyhau5sSrExFWE(bool value) { }
        /// <summary>
        /// Makes the same call as RsaInterop.ManagedRsa.EnsureInitialized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void c2w14chTTlYyxwToeNM() { Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ(); }

        /// <summary>
        /// These helpers take and return object and cast inside. A wrong argument type fails at run
        /// time with InvalidCastException, and a null string fails with NullReferenceException once
        /// a member is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int TextLength(object text) { return ((string)text).Length; }
        /// <summary>
        /// Makes the same call as RsaInterop.ManagedRsa.DecodeBytes, so both give the same result
        /// for the same bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Digest(object data) { return da8dlKupEfgP1XXOpJ.anDS4iPju8((byte[])data); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBytes(object encoding, object text) { return ((Encoding)encoding).GetBytes((string)text); }
        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian, two bytes per character, so "AB" gives four
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnicodeEncoding() { return Encoding.Unicode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second) { return string.Concat((string)first, (string)second); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
        /// <summary>
        /// String == compares by value, ordinally and case-sensitively, and two nulls are equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object first, object second) { return (string)first == (string)second; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextDiffers(object first, object second) { return (string)first != (string)second; }
        /// <summary>
        /// ToUpper without arguments follows the current culture, so the same text can give
        /// different results on machines set to different cultures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UpperCase(object text) { return ((string)text).ToUpper(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text) { return ((string)text).Trim(); }
        /// <summary>
        /// Returns -1 when value is absent and 0 when value is empty; this IndexOf overload
        /// compares by the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value) { return ((string)text).IndexOf((string)value); }
        /// <summary>
        /// Empty pieces are kept: "a,,b" split on ',' gives three parts, the middle one empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators) { return ((string)text).Split((char[])separators); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProperties(object managementObject) { return ((ManagementBaseObject)managementObject).Properties; }
        /// <summary>
        /// The named property, or null when the instance has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindProperty(object properties, object name)
        {
            // A linear scan that matches names case-sensitively; the first matching property wins.
            foreach (PropertyData property in (PropertyDataCollection)properties)
            {
                if (property.Name == (string)name)
                    return property;
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPropertyValue(object property) { return ((PropertyData)property).Value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentSections(object document) { return ((MMDqfEV8L4s737KsZc)document).GetSections(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToSections(object sections, object section) { ((RsaInterop.ConfigSectionCollection)sections).Add((RsaInterop.ConfigSection)section); }

        /// <summary>
        /// Decrypts data with the key read from a file and the IV chosen as in EncryptWithKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] DecryptWithKey(byte[] key, byte[] data)
        {
            try
            {
                // One IV byte per element of managedIvText. Rijndael's default block is 16 bytes,
                // so any other length makes CreateDecryptor throw, and the catch then answers.
                byte[] iv = new byte[managedIvText.Length];
                for (int i = 0; i < managedIvText.Length; i++)
                    iv[i] = Convert.ToByte(managedIvText[i]);
                // The key must be 16, 24 or 32 bytes long, or CreateDecryptor throws.
                SymmetricAlgorithm sa = Rijndael.Create();
                // With the default PKCS7 padding, FlushFinalBlock strips the padding. A wrong key
                // usually fails that padding check and ends in the catch.
                sa.Mode = CipherMode.CBC;
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, sa.CreateDecryptor(key, iv), CryptoStreamMode.Write);
                cs.Write(data, 0, data.Length);
                // Without this call the last block would stay in the decryptor and never reach ms.
                cs.FlushFinalBlock();
                // Taken after the final block is flushed, so the result holds all of the plain
                // text.
                byte[] result = ms.ToArray();
                cs.Close();
                return result;
            }
            catch
            {
                // Callers cannot tell a failure from a thrown exception; they see a one-element
                // array holding 0.
                return new byte[1];
            }
        }

        internal sealed class ReversedDigest
        {
            /// <summary>
            /// The second digest of the machine code: the one over its reversed bytes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static byte[] Compute(string text) { return Sha256OfReversed(text); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void xQvq8ykBsf() { }
        }

        /// <summary>
        /// IP_ADAPTER_INFO, as GetAdaptersInfo fills it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal struct IpAdapterInfo
        {
            /// <summary>
            /// Points to the next record in the native list and is zero on the last one.
            /// </summary>
            public IntPtr Next;
            public int ComboIndex;
            /// <summary>
            /// 260 and 132 are the native name and description buffer sizes (256+4 and 128+4). The
            /// layout must match exactly, or every later field is read from the wrong offset.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string AdapterName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            public string Description;
            public uint AddressLength;
            /// <summary>
            /// Eight bytes are reserved, but only the first AddressLength of them are meaningful,
            /// for example 6 for an Ethernet address.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Address;
            public int Index;
            public uint Type;
            public uint DhcpEnabled;
            public IntPtr CurrentIpAddress;
            public AddressString IpAddressList;
            public AddressString GatewayList;
            public AddressString DhcpServer;
            /// <summary>
            /// A bool marshals by default as a four-byte Win32 BOOL, matching the native field.
            /// </summary>
            public bool HaveWins;
            public AddressString PrimaryWinsServer;
            public AddressString SecondaryWinsServer;
            public int LeaseObtained;
            public int LeaseExpires;
        }

        /// <summary>
        /// IP_ADDR_STRING.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal struct AddressString
        {
            public IntPtr Next;
            /// <summary>
            /// Sixteen ANSI characters hold a dotted IPv4 text of up to 15 characters plus its
            /// terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string IpAddress;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string IpMask;
            public int Context;
        }

        internal sealed class gjtF2bCkQDEXEpwQ2Tu
        {
            /// <summary>
            /// How a licence counts its time.
            /// </summary>
            internal enum HbwYVQCayjX3fVWI2m4
            {
                /// <summary>
                /// Trial_Days is 0 and Runtime_Minutes is 1 by their order, so reordering the
                /// members changes any number stored for them.
                /// </summary>
                Trial_Days,
                Runtime_Minutes
            }
        }

        internal sealed partial class Crc32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void acNhioE1SkMvPQmsL76(object instance) { }
        }

        internal sealed partial class Arguments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ncUN90E08dXaq8tApdZ(object instance) { }
        }

        internal partial class MachineCode
        {
            // The machine code, once built.
            private static string cachedCode;
            private static bool vdFsEff2Um;
            private static bool i4HscdtD5g;
            private static bool L8ysiOtZfR;
            private static bool zkRs4bmYA4;
            // The two-byte values of the two board readers, and those of the other sources.
            private static string z9Esd232cX;
            private static string mMOskPnZNV;
            private static ArrayList adapterCodes;
            private static ArrayList serialCodes;
            // Set once CollectHardwareCodes has run.
            private static bool hardwareCodesCollected;

            /// <summary>
            /// A colour from the text ToDocument writes for it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.Drawing.Color ColorFromHtml(string text)
            {
                // Accepts forms such as "#FF0000", "#F00" or a named colour, and throws on text it
                // cannot parse.
                return System.Drawing.ColorTranslator.FromHtml(text);
            }
        }
    }
}
