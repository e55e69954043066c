#pragma warning disable
using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;
namespace KqfWvB8lroiEAVZRmj {
    internal sealed partial class o1aFHjXkCD9Jx15xeU {
        /// <summary>
        /// Builds one document from the first instance of three management classes, then returns it
        /// as bytes; the record order is fixed by the order of these blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] sChvNp2KKs() {
            ManagementClass NETWORK_ADAPTER_CONFIGURATION = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(16100));
            ManagementObjectCollection MOBJ_COLLECTION =
                NETWORK_ADAPTER_CONFIGURATION.GetInstances()
                ;
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc XmlSerializer = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc();
            foreach (ManagementObject MO in MOBJ_COLLECTION) using (MO) {
                Security.Rsa.RsaInterop.ConfigSection xml = new Security.Rsa.RsaInterop.ConfigSection(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28664));
                // A null property still produces an entry with an empty value, so every record has
                // the same set of entries whatever the machine reports.
                if (MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null) {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
                } else {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
                }
                // The cast only changes the static type; the null check works the same way as the
                // checks around it.
                if (((PropertyData)MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354)]).Value != null) {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354)].Value.ToString(), "");
                } else {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), "", "");
                }
                if (MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704)].Value != null) {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704), MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704)].Value.ToString(), "");
                } else {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704), "", "");
                }
                // Each record is attached to the document only after all its entries are set, and
                // only if at least one instance exists; an empty class adds no record.
                KMURQ1y19KxXIW2LWyf(CHr5YEyZGKGGHJVtqdS(XmlSerializer), xml);
                // Only the first instance is recorded; any further instances are ignored, so the
                // chosen entry depends on the enumeration order.
                break;
            }
            MOBJ_COLLECTION.Dispose();
            NETWORK_ADAPTER_CONFIGURATION.Dispose();
            NETWORK_ADAPTER_CONFIGURATION = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28742));
            MOBJ_COLLECTION = NETWORK_ADAPTER_CONFIGURATION.GetInstances();
            foreach (ManagementObject MO in MOBJ_COLLECTION) using (MO) {
                Security.Rsa.RsaInterop.ConfigSection xml = new Security.Rsa.RsaInterop.ConfigSection(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28776));
                if (MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null) {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
                } else {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
                }
                KMURQ1y19KxXIW2LWyf(CHr5YEyZGKGGHJVtqdS(XmlSerializer), xml);
                break;
            }
            MOBJ_COLLECTION.Dispose();
            NETWORK_ADAPTER_CONFIGURATION.Dispose();
            NETWORK_ADAPTER_CONFIGURATION = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28790));
            MOBJ_COLLECTION = NETWORK_ADAPTER_CONFIGURATION.GetInstances();
            foreach (ManagementObject MO in MOBJ_COLLECTION) using (MO) {
                Security.Rsa.RsaInterop.ConfigSection xml = new Security.Rsa.RsaInterop.ConfigSection(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28824));
                if (MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null) {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
                } else {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
                }
                if (MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426)].Value != null) {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426), MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426)].Value.ToString(), "");
                } else {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426), "", "");
                }
                if (MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].Value != null) {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846), MO.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].Value.ToString(), "");
                } else {
                    xml.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846), "", "");
                }
                KMURQ1y19KxXIW2LWyf(CHr5YEyZGKGGHJVtqdS(XmlSerializer), xml);
                break;
            }
            MOBJ_COLLECTION.Dispose();
            NETWORK_ADAPTER_CONFIGURATION.Dispose();
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms);
            XmlSerializer.Save(sw);
            return ms.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MRpvnwG8Iu(string GO) {
            HashAlgorithm algorithm;
            try {
                // Falls back to SHA256.Create() when the provider class cannot be created on this
                // system; both produce the same SHA-256 digest.
                algorithm = new SHA256CryptoServiceProvider();
            } catch {
                algorithm = SHA256.Create();
            }
            byte[] U5 = algorithm.ComputeHash(Encoding.UTF8.GetBytes(GO));
            // BitConverter gives uppercase hex pairs, so the result is 64 uppercase characters
            // once the separators are stripped, for example "2C-F2" becomes "2CF2".
            return BitConverter.ToString(U5).Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872), string.Empty);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] RgSvC149fY(string GO) {
            // The text is encoded as UTF-8, so non-ASCII characters change the digest according to
            // their multi-byte encoding.
            byte[] U5 = System.Text.Encoding.UTF8.GetBytes(GO);
            System.Security.Cryptography.HashAlgorithm algorithm;
            try {
                algorithm = new System.Security.Cryptography.SHA256CryptoServiceProvider();
            } catch {
                algorithm = System.Security.Cryptography.SHA256.Create();
            }
            return algorithm.ComputeHash(U5);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] T65vXMQuVC(string GO) {
            byte[] U5 = System.Text.Encoding.UTF8.GetBytes(GO);
            // Reversing the UTF-8 bytes before hashing gives a digest that differs from the one
            // RgSvC149fY returns for the same text, so the two methods must not be used
            // interchangeably.
            Array.Reverse(U5);
            System.Security.Cryptography.HashAlgorithm algorithm;
            try {
                algorithm = new System.Security.Cryptography.SHA256CryptoServiceProvider();
            } catch {
                algorithm = System.Security.Cryptography.SHA256.Create();
            }
            return algorithm.ComputeHash(U5);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TJgvUOONrp(string GO) {
            byte[] U5 = System.Text.Encoding.UTF8.GetBytes(GO);
            HashAlgorithm algorithm;
            try {
                algorithm = new SHA256CryptoServiceProvider();
            } catch {
                algorithm = SHA256.Create();
            }
            byte[] X915uN = algorithm.ComputeHash(U5);
            string JMoFNsC3lu = BitConverter.ToString(X915uN)
                .Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872), string.Empty).ToLower();
            return JMoFNsC3lu;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Vvwva9u3GC(string Path) {
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc index = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc();
            // The file content comes from a freshly created, empty document, not from gathered
            // hardware data.
            byte[] U5 = o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh.iUjA8EsVVR(index);
            // FileMode.Create truncates an existing file, so earlier contents are replaced rather
            // than appended.
            FileStream fileStream = new FileStream(Path, FileMode.Create, FileAccess.ReadWrite);
            fileStream.Write(U5, 0, U5.Length);
            fileStream.Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string aVZvQc1GBg(bool port, bool ipAddress, bool endpoints, bool mac) {
            string result = string.Empty;
            if (port) {
                result = HEreUEyCY3NKmLFxgLi();
            }
            if (ipAddress) {
                // This check compares against the accumulated result, so if an earlier part
                // returned an empty string, no separator is added for it.
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += FlVHUByqEv8TcPK4svD();
            }
            if (endpoints) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += MFR38UyF0BkVJugk5jT();
            }
            if (mac) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += XFGvlYB1u0();
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string qO2vLUen15(bool port, bool ipAddress, bool endpoints, bool mac) {
            var result = string.Empty;
            if (port) {
                result = IumKuiynyrOWL6GID8p();
            }
            if (ipAddress) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += FlVHUByqEv8TcPK4svD();
            }
            if (endpoints) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += MFR38UyF0BkVJugk5jT();
            }
            if (mac) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += XFGvlYB1u0();
            }
            return result;
        }
    }
}
