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
        internal static string FlVHUByqEv8TcPK4svD() { return IrqvFGZhCt(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MFR38UyF0BkVJugk5jT() { return GetAdapterValue(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string IumKuiynyrOWL6GID8p() { return qJ6vMmjvTs(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string V6nwEAyROGa4xm0PVCj() { return IrqvFGZhCt(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string YgNDXcykGTsh54OerVb() { return GetAdapterValue(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string fS4yYJyE1ns3smF0f4G() { return XFGvlYB1u0(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ivlHKVyAxAvm7r4uPWp() { return XFGvlYB1u0(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Oq2mKUyd51p9i1ml9rj() { return XFGvlYB1u0(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string YODn55yOricSwxGGnrx() { return XFGvlYB1u0(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CRivgx00u1() { return WNyvGlG5wQ(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string XOXv00Lck7() { return oJHvydVjG0(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string OW0v12MlKk() { return XFGvlYB1u0(); }
        /// <summary>
        /// The computer's name; IrqvFGZhCt keeps its fallback for when this throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object XYjEpfyKhQPgW727i4k() { return Environment.MachineName; }

        // The obfuscator's opaque checks: the caching in the readers only works with these values.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool iBDYFkhBos0TA8o7Ke7() { return false; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool vifujmhjFjbcUZRmZDe() { return true; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Ihr7FGyhau5sSrExFWE(bool value) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void c2w14chTTlYyxwToeNM() { Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MpxgyrheoTNty7SRR0b(object text) { return ((string)text).Length; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QXal4DyyFqLvrOCefqk(object data) { return da8dlKupEfgP1XXOpJ.anDS4iPju8((byte[])data); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UhIRp3h8JSJOnso4wsi(object encoding, object text) { return ((Encoding)encoding).GetBytes((string)text); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object B5hfIhh6RjJlrj8UJ9C() { return Encoding.Unicode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object moLZxty0XBwOHS38BZu(object first, object second) { return string.Concat((string)first, (string)second); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object leR7PdyGn8tPP22hwxX(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DmiXTEycNgxGIOVxmwC(object first, object second) { return (string)first == (string)second; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IL9IrSyxNyJB4hR0x7G(object first, object second) { return (string)first != (string)second; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object IFr5whyvR7trFxJsNWV(object text) { return ((string)text).ToUpper(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object w9MDiByjYHT2T7J1Qyt(object text) { return ((string)text).Trim(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int imIIy7yXPfbx0twXiBA(object text, object value) { return ((string)text).IndexOf((string)value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QSmlZmygmnwH251FF19(object text, object separators) { return ((string)text).Split((char[])separators); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object YJy41ayrvLJIESpAJ4Z(object managementObject) { return ((ManagementBaseObject)managementObject).Properties; }
        /// <summary>
        /// The named property, or null when the instance has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object pP3SlFySt3dsNIJ9Ojd(object properties, object name)
        {
            foreach (PropertyData property in (PropertyDataCollection)properties)
            {
                if (property.Name == (string)name)
                    return property;
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object msKxg7yYlCZixc5jiDW(object property) { return ((PropertyData)property).Value; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CHr5YEyZGKGGHJVtqdS(object document) { return ((MMDqfEV8L4s737KsZc)document).GetSections(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KMURQ1y19KxXIW2LWyf(object sections, object section) { ((RsaInterop.ConfigSectionCollection)sections).Add((RsaInterop.ConfigSection)section); }

        /// <summary>
        /// Decrypts data with the key read from a file and the IV chosen as in fAUvsrodDO.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] S6YvAXt5nh(byte[] key, byte[] data)
        {
            try
            {
                byte[] iv = new byte[managedIvText.Length];
                for (int i = 0; i < managedIvText.Length; i++)
                    iv[i] = Convert.ToByte(managedIvText[i]);
                SymmetricAlgorithm sa = Rijndael.Create();
                sa.Mode = CipherMode.CBC;
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, sa.CreateDecryptor(key, iv), CryptoStreamMode.Write);
                cs.Write(data, 0, data.Length);
                cs.FlushFinalBlock();
                byte[] result = ms.ToArray();
                cs.Close();
                return result;
            }
            catch
            {
                return new byte[1];
            }
        }

        internal sealed class ReversedDigest
        {
            /// <summary>
            /// The second digest of the machine code: the one over its reversed bytes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static byte[] XLdqZSV6o1(string text) { return T65vXMQuVC(text); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void xQvq8ykBsf() { }
        }

        /// <summary>
        /// IP_ADAPTER_INFO, as GetAdaptersInfo fills it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal struct IpAdapterInfo
        {
            public IntPtr Y7RfErw8me;
            public int ComboIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string AdapterName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            public string Description;
            public uint m66fdNyXBH;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] XY6fkK69ue;
            public int Index;
            public uint Type;
            public uint DhcpEnabled;
            public IntPtr CurrentIpAddress;
            public AddressString IpAddressList;
            public AddressString GatewayList;
            public AddressString DhcpServer;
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
            private static string cQVsZgktwY;
            private static bool vdFsEff2Um;
            private static bool i4HscdtD5g;
            private static bool L8ysiOtZfR;
            private static bool zkRs4bmYA4;
            // The two-byte values of the two board readers, and those of the other sources.
            private static string z9Esd232cX;
            private static string mMOskPnZNV;
            private static ArrayList BwrsPU3nDa;
            private static ArrayList DHasJdNTXO;
            // Set once akcs8pM9xy has run.
            private static bool dGasYWPMFq;

            /// <summary>
            /// A colour from the text RIuAFuTMVO writes for it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.Drawing.Color fsZslBwsGW(string text)
            {
                return System.Drawing.ColorTranslator.FromHtml(text);
            }
        }
    }
}
