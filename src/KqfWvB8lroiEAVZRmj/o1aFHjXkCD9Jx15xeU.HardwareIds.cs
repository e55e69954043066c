/*
 * Reads the first instance of each of three management classes through System.Management, copies
 * chosen property values into ConfigSection objects, adds those sections to a document and
 * serialises the document to bytes. The class and property names all come from lHMSPqtidu lookups
 * keyed by number. Four static helpers hash UTF-8 text with SHA-256 and return raw, reversed-input
 * or hex forms. One helper encrypts an empty document and writes it to a file. Two builders join
 * up to four values in a fixed order with a separator.
 */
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
        /// The three management classes are read in a fixed order, and each adds at most one
        /// section to the same document. A class with no instances adds no section, so the returned
        /// document can hold zero to three sections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] CollectHardwareDocument() {
            // The class name is the string that lHMSPqtidu returns for this number, and so are all
            // the property keys below.
            ManagementClass managementClass = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(16100));
            ManagementObjectCollection instances =
                managementClass.GetInstances()
                ;
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc document = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc();
            // The break at the end of the body means only the first instance is read. The using
            // block disposes that instance even when the loop exits early.
            foreach (ManagementObject instance in instances) using (instance) {
                Security.Rsa.RsaInterop.ConfigSection section = new Security.Rsa.RsaInterop.ConfigSection(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28664));
                // The null test keeps ToString from being called on a missing value. A missing
                // value is stored as an empty string, so the section always carries this key. The
                // third SetValue argument is an empty string in every call in this method.
                if (instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null) {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
                } else {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
                }
                // The indexer already returns PropertyData, so this cast changes nothing. The
                // logic is the same null-to-empty pattern as above.
                if (((PropertyData)instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354)]).Value != null) {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354)].Value.ToString(), "");
                } else {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), "", "");
                }
                if (instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704)].Value != null) {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704), instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704)].Value.ToString(), "");
                } else {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28704), "", "");
                }
                // The section is appended to the collection that GetDocumentSections returns for
                // this document, so later sections follow it.
                AddToSections(GetDocumentSections(document), section);
                break;
            }
            // The collection and class are disposed before the variables are reused for the next
            // class, so each query's WMI objects are released before another is opened.
            instances.Dispose();
            managementClass.Dispose();
            // The second class is read for only one property, the same key 28676 that the first
            // section uses, but it is stored under its own section name.
            managementClass = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28742));
            instances = managementClass.GetInstances();
            foreach (ManagementObject instance in instances) using (instance) {
                Security.Rsa.RsaInterop.ConfigSection section = new Security.Rsa.RsaInterop.ConfigSection(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28776));
                if (instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null) {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
                } else {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
                }
                AddToSections(GetDocumentSections(document), section);
                break;
            }
            instances.Dispose();
            managementClass.Dispose();
            // The third class is read for three properties, including key 28676 again.
            managementClass = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28790));
            instances = managementClass.GetInstances();
            foreach (ManagementObject instance in instances) using (instance) {
                Security.Rsa.RsaInterop.ConfigSection section = new Security.Rsa.RsaInterop.ConfigSection(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28824));
                if (instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null) {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString(), "");
                } else {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676), "", "");
                }
                if (instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426)].Value != null) {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426), instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426)].Value.ToString(), "");
                } else {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(20426), "", "");
                }
                if (instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].Value != null) {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846), instance.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846)].Value.ToString(), "");
                } else {
                    section.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28846), "", "");
                }
                AddToSections(GetDocumentSections(document), section);
                break;
            }
            instances.Dispose();
            managementClass.Dispose();
            // Save writes the document through the StreamWriter into this memory stream. ToArray
            // then copies whatever bytes the stream holds into a new array.
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms);
            document.Save(sw);
            return ms.ToArray();
        }
        /// <summary>
        /// The UTF-8 bytes are hashed with SHA256CryptoServiceProvider, falling back to
        /// SHA256.Create if that constructor throws. BitConverter.ToString gives uppercase hex
        /// pairs joined by hyphens; for example, bytes 0xAB 0x01 give AB-01. Every occurrence of
        /// the string from key 28872 is then removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Sha256HexUpper(string text) {
            HashAlgorithm algorithm;
            try {
                algorithm = new SHA256CryptoServiceProvider();
            } catch {
                algorithm = SHA256.Create();
            }
            byte[] hash = algorithm.ComputeHash(Encoding.UTF8.GetBytes(text));
            return BitConverter.ToString(hash).Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872), string.Empty);
        }
        /// <summary>
        /// Returns the raw 32-byte digest of the UTF-8 bytes, with the same provider fallback as
        /// Sha256HexUpper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Sha256(string text) {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            HashAlgorithm algorithm;
            try {
                algorithm = new SHA256CryptoServiceProvider();
            } catch {
                algorithm = SHA256.Create();
            }
            return algorithm.ComputeHash(bytes);
        }
        /// <summary>
        /// For ASCII text each character is one byte, so "abc" (61 62 63) becomes 63 62 61 and the
        /// result equals Sha256("cba").
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Sha256OfReversed(string text) {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            // Reversing the UTF-8 bytes before hashing gives a digest that differs from the one
            // Sha256 returns for the same text, so the two methods must not be used
            // interchangeably.
            Array.Reverse(bytes);
            HashAlgorithm algorithm;
            try {
                algorithm = new SHA256CryptoServiceProvider();
            } catch {
                algorithm = SHA256.Create();
            }
            return algorithm.ComputeHash(bytes);
        }
        /// <summary>
        /// Builds the same string as Sha256HexUpper and then lowercases it, so both methods give
        /// the same digits in different case for the same input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Sha256HexLower(string text) {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            HashAlgorithm algorithm;
            try {
                algorithm = new SHA256CryptoServiceProvider();
            } catch {
                algorithm = SHA256.Create();
            }
            byte[] hash = algorithm.ComputeHash(bytes);
            return BitConverter.ToString(hash)
                .Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872), string.Empty).ToLower();
        }
        /// <summary>
        /// A freshly built document with no sections is passed through EncryptDocument.
        /// FileMode.Create makes a new file or truncates an existing one at the path, so any
        /// earlier contents are replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteEmptyDocument(string path) {
            o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc document = new o1aFHjXkCD9Jx15xeU.MMDqfEV8L4s737KsZc();
            byte[] data = o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh.EncryptDocument(document);
            FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            fileStream.Write(data, 0, data.Length);
            fileStream.Close();
        }
        /// <summary>
        /// Appends the values of up to four methods in a fixed order, chosen by the four flags. The
        /// separator from key 28872 is added only when the text so far is non-empty; for example,
        /// second and fourth true gives the second value, the separator, then the fourth value. All
        /// flags false return an empty string. An included value that is empty adds no separator
        /// before the next one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildPlainSequenceA(bool first, bool second, bool third, bool fourth) {
            string result = string.Empty;
            if (first) {
                result = HEreUEyCY3NKmLFxgLi();
            }
            if (second) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += FlVHUByqEv8TcPK4svD();
            }
            if (third) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += MFR38UyF0BkVJugk5jT();
            }
            if (fourth) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += XFGvlYB1u0();
            }
            return result;
        }
        /// <summary>
        /// Works like BuildPlainSequenceA, but the first value comes from IumKuiynyrOWL6GID8p
        /// instead of HEreUEyCY3NKmLFxgLi. The other three values and the separator rules are the
        /// same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildPlainSequenceB(bool first, bool second, bool third, bool fourth) {
            var result = string.Empty;
            if (first) {
                result = IumKuiynyrOWL6GID8p();
            }
            if (second) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += FlVHUByqEv8TcPK4svD();
            }
            if (third) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += MFR38UyF0BkVJugk5jT();
            }
            if (fourth) {
                if (result.Length > 0) result += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                result += XFGvlYB1u0();
            }
            return result;
        }
    }
}
