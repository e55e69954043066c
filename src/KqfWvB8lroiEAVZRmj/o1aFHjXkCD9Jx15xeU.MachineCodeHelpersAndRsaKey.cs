/*
 * Holds static state for hardware-derived codes and a set of one-line helpers that wrap string,
 * conversion, list, encoding, WMI enumeration and drawing calls behind object-typed signatures,
 * most of them forwarding to members of the outer class or to external routines. RsaKey is an RSA
 * subclass that keeps each key part as a BigNumber, loads the parts from XML or RSAParameters,
 * exports them, and raises fixed-length blocks to the public or private exponent modulo the
 * modulus. ImportParameters derives the block length from the modulus, and both exponent methods
 * check every input against that length, so it has to run before either is used.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        internal partial class MachineCode
        {
            #region _
            /// <summary>
            /// Runs once, before the first use of MachineCode. InitializeRuntime is called before
            /// any field is assigned. Then the cached code and the two other strings are set to
            /// empty, three flags are set true and one false, and hardwareCodesCollected starts
            /// false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static MachineCode()
            {
                InitializeRuntime();
                cachedCode = "";
                vdFsEff2Um = true;
                i4HscdtD5g = true;
                L8ysiOtZfR = true;
                zkRs4bmYA4 = false;
                z9Esd232cX = "";
                mMOskPnZNV = "";
                // Both lists start empty. Later membership checks through ListContains
                // return false until something is added.
                adapterCodes = new System.Collections.ArrayList();
                serialCodes = new System.Collections.ArrayList();
                // Starts false. Collection runs through dwtXr5GdI74JZUxFLWC, which calls
                // CollectHardwareCodes.
                hardwareCodesCollected = false;
            }

            /// <summary>
            /// Passes the four flags unchanged to the outer class's method of the same name and
            /// returns its result as object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BuildPlainSequenceA(bool first, bool second, bool third, bool fourth)
            { return o1aFHjXkCD9Jx15xeU.BuildPlainSequenceA(first, second, third, fourth); }

            /// <summary>
            /// The argument is cast to string, so anything other than a string or null throws
            /// InvalidCastException before hashing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Sha256(object text)
            { return o1aFHjXkCD9Jx15xeU.Sha256((string)text); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void iZ4eeQGpUvZtIQYKJnf()
            { o1aFHjXkCD9Jx15xeU.ReversedDigest.xQvq8ykBsf(); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Sha256OfReversed(object text)
            { return o1aFHjXkCD9Jx15xeU.ReversedDigest.Compute((string)text); }

            /// <summary>
            /// string.Concat treats null as empty, so ConcatText("ab", null) gives "ab".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatText(object first, object second)
            { return string.Concat((string)first, (string)second); }

            /// <summary>
            /// Substring throws ArgumentOutOfRangeException when startIndex plus length runs past
            /// the end. For example, SubText("abcdef", 2, 3) gives "cde" and SubText("abc", 2, 3)
            /// throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object SubText(object text, int startIndex, int length)
            { return ((string)text).Substring(startIndex, length); }

            /// <summary>
            /// The argument must be a string array. Null elements count as empty, so {"a", null,
            /// "b"} gives "ab".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatAll(object parts)
            { return string.Concat((string[])parts); }

            /// <summary>
            /// Returns a constant, so a caller that branches on it always takes the same path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            { return true; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            { return false; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BuildPlainSequenceB(bool first, bool second, bool third, bool fourth)
            { return o1aFHjXkCD9Jx15xeU.BuildPlainSequenceB(first, second, third, fourth); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BuildHardwareKey(bool first, bool second, bool third, bool fourth)
            { return o1aFHjXkCD9Jx15xeU.BuildHardwareKey(first, second, third, fourth); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BuildSequenceA(bool first, bool second, bool third, bool fourth)
            { return o1aFHjXkCD9Jx15xeU.BuildSequenceA(first, second, third, fourth); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BuildSequenceB(bool first, bool second, bool third, bool fourth)
            { return o1aFHjXkCD9Jx15xeU.BuildSequenceB(first, second, third, fourth); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BuildHashedSequenceA(bool first, bool second, bool third, bool fourth)
            { return o1aFHjXkCD9Jx15xeU.BuildHashedSequenceA(first, second, third, fourth); }

            /// <summary>
            /// Forwards to an external routine. The static constructor calls it before it sets any
            /// field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime()
            { Dv6QZPGWSwEJ7pQ085.ajBZlrPRTyiWp69PQo.rNsYVLHzaekBJ(); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatText(object first, object second, object third)
            { return string.Concat((string)first, (string)second, (string)third); }

            /// <summary>
            /// Parses decimal text in the range 0 to 255. "255" gives 255, "256" throws
            /// OverflowException, "x" throws FormatException, and null gives 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static byte ToByte(object text)
            { return System.Convert.ToByte((string)text); }

            /// <summary>
            /// x and y place the icon's upper-left corner in the coordinates of the Graphics
            /// object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DrawIcon(object graphics, object icon, int x, int y)
            { ((System.Drawing.Graphics)graphics).DrawIcon((System.Drawing.Icon)icon, x, y); }

            /// <summary>
            /// ToUpper uses the current culture, so the result can depend on the machine's culture
            /// settings.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object UpperCase(object text)
            { return ((string)text).ToUpper(); }

            /// <summary>
            /// Replaces every occurrence. An empty oldValue throws ArgumentException, and a null
            /// newValue removes the matches.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReplaceText(object text, object oldValue, object newValue)
            { return ((string)text).Replace((string)oldValue, (string)newValue); }

            /// <summary>
            /// Removes leading and trailing white space only. Inner spaces stay.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object TrimText(object text)
            { return ((string)text).Trim(); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void dwtXr5GdI74JZUxFLWC()
            { CollectHardwareCodes(); }

            /// <summary>
            /// String != compares ordinally and by value. Two nulls count as equal, so the result
            /// is false for them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool TextDiffers(object first, object second)
            { return (string)first != (string)second; }

            /// <summary>
            /// ArrayList.Contains compares with Equals, so a string item matches any equal string,
            /// not only the same instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ListContains(object list, object item)
            { return ((System.Collections.ArrayList)list).Contains(item); }

            /// <summary>
            /// This encoding is UTF-16 little-endian, so each character of text passed to
            /// GetBytes becomes two bytes. For example, "AB" becomes 4 bytes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetUnicodeEncoding()
            { return System.Text.Encoding.Unicode; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object fTmnYbGvig6LclJYoHI()
            { return o1aFHjXkCD9Jx15xeU.qJ6vMmjvTs(); }

            /// <summary>
            /// Each character becomes the number of bytes the given encoding uses for it. With
            /// GetUnicodeEncoding that is two bytes per UTF-16 unit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetBytes(object encoding, object text)
            { return ((System.Text.Encoding)encoding).GetBytes((string)text); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Digest(object data)
            { return je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.anDS4iPju8((byte[])data); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BX3qhEGIVHykAiHYTAv()
            { return o1aFHjXkCD9Jx15xeU.XOXv00Lck7(); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetFirstAdapterAddress()
            { return o1aFHjXkCD9Jx15xeU.NetworkAdapters.GetFirstAddress(); }

            /// <summary>
            /// Counts UTF-16 code units, so a character outside the Basic Multilingual Plane counts
            /// as 2.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int TextLength(object text)
            { return ((string)text).Length; }

            /// <summary>
            /// Returns the index at which the item was stored: 0 for the first add to an empty
            /// list, 1 for the next.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int AddToList(object list, object item)
            { return ((System.Collections.ArrayList)list).Add(item); }

            /// <summary>
            /// Returns every instance of the WMI class as a collection. Read it through
            /// GetCollectionEnumerator and EnumeratorMoveNext.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetInstances(object managementClass)
            { return ((System.Management.ManagementClass)managementClass).GetInstances(); }

            /// <summary>
            /// Valid only after EnumeratorMoveNext has returned true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetEnumeratorCurrent(object enumerator)
            { return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current; }

            /// <summary>
            /// Reads a WMI property by name. The value is null when the property is present but
            /// unset, and an unknown name throws ManagementException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetPropertyValue(object managementObject, object propertyName)
            { return ((System.Management.ManagementBaseObject)managementObject)[(string)propertyName]; }

            /// <summary>
            /// Releases the WMI enumerators, collections and searchers that these helpers hand out.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DisposeObject(object disposable)
            { ((System.IDisposable)disposable).Dispose(); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadMediaSerial()
            { return o1aFHjXkCD9Jx15xeU.ReadMediaSerial(); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadDiskSerial()
            { return o1aFHjXkCD9Jx15xeU.ReadDiskSerial(); }

            /// <summary>
            /// The enumerator returned here is the one that EnumeratorMoveNext and
            /// GetEnumeratorCurrent cast back.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetCollectionEnumerator(object collection)
            { return ((System.Management.ManagementObjectCollection)collection).GetEnumerator(); }

            /// <summary>
            /// Ordinal, case-sensitive comparison. "a" and "A" are not equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool TextEquals(object first, object second)
            { return (string)first == (string)second; }

            /// <summary>
            /// An index outside 0 to length - 1 throws IndexOutOfRangeException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static char CharAt(object text, int index)
            { return ((string)text)[index]; }

            /// <summary>
            /// Advances the WMI enumerator. GetEnumeratorCurrent may only be read after this returns
            /// true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool EnumeratorMoveNext(object enumerator)
            { return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext(); }

            /// <summary>
            /// Runs the searcher's query. The results are read through GetCollectionEnumerator.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSearchResults(object searcher)
            { return ((System.Management.ManagementObjectSearcher)searcher).Get(); }

            /// <summary>
            /// Maps a code to a UTF-16 char, for example 65 to 'A'. Values outside 0 to 65535 throw
            /// OverflowException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static char ToChar(int code)
            { return System.Convert.ToChar(code); }
            #endregion
        }

        internal partial class RsaKey : System.Security.Cryptography.RSA
        {
            #region _
            private static byte[] gC2sW3VNkj;

            /// <summary>
            /// Block length in bytes that both lUgs6rKLSZ and ApplyPrivateExponent require for input and
            /// produce as output.
            /// </summary>
            private int r3us2PUEk3;

            /// <summary>
            /// Modulus, set from RSAParameters.Modulus. lUgs6rKLSZ refuses to run while it is null,
            /// and both exponent methods require their input value to be below it.
            /// </summary>
            private Security.Rsa.RsaInterop.BigNumber lDhspYvoO9;

            /// <summary>
            /// Public exponent, set from RSAParameters.Exponent and used by lUgs6rKLSZ.
            /// </summary>
            private Security.Rsa.RsaInterop.BigNumber LvnszKte1m;

            /// <summary>
            /// The private parts from here on stay null when they are absent from the imported
            /// parameters or XML.
            /// </summary>
            private Security.Rsa.RsaInterop.BigNumber keyP;

            private Security.Rsa.RsaInterop.BigNumber keyQ;

            private Security.Rsa.RsaInterop.BigNumber keyDP;

            private Security.Rsa.RsaInterop.BigNumber keyDQ;

            private Security.Rsa.RsaInterop.BigNumber keyInverseQ;

            /// <summary>
            /// Private exponent. ApplyPrivateExponent throws while it is null, so a public-only key
            /// can only use lUgs6rKLSZ.
            /// </summary>
            private Security.Rsa.RsaInterop.BigNumber keyD;

            /// <summary>
            /// Walks the XML with a loop over content nodes. An element that matches one of eight
            /// key-part names is stored in its field. Any other element is stepped into, so its
            /// children are read on later passes. End elements are consumed. The end of input
            /// returns, and any other node type throws ArgumentException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void FromXmlString(string xmlString)
            {
                System.IO.StringReader stringReader = new System.IO.StringReader(xmlString);
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stringReader);
                // With no resolver, the reader does not fetch external entities or DTDs while
                // parsing.
                reader.XmlResolver = null;
                string elementName = null;
                // All parts are cleared first, so any part that the XML does not contain ends up
                // null rather than keeping its previous value.
                lDhspYvoO9 = LvnszKte1m = keyP = keyQ = keyDP = keyDQ = keyInverseQ = keyD = null;
                while (true)
                {
                    System.Xml.XmlNodeType nodeType = MoveToXmlContent(reader);
                    switch (nodeType)
                    {
                        case System.Xml.XmlNodeType.None:
                            // None means the input is exhausted, and the parts read so far remain
                            // in place.
                            return;

                        case System.Xml.XmlNodeType.Element:
                            elementName = (string)GetXmlName(reader);
                            // Each ReadKeyValue call tests the element against one name, and the
                            // || chain stops at the first call that returns true. The loop then
                            // moves to the next node without ReadStartElement.
                            if (ReadKeyValue(reader, elementName, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29666), ref lDhspYvoO9)
                                || ReadKeyValue(reader, elementName, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29684), ref LvnszKte1m)
                                || ReadKeyValue(reader, elementName, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29704), ref keyP)
                                || ReadKeyValue(reader, elementName, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29710), ref keyQ)
                                || ReadKeyValue(reader, elementName, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29716), ref keyDP)
                                || ReadKeyValue(reader, elementName, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29724), ref keyDQ)
                                || ReadKeyValue(reader, elementName, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29732), ref keyInverseQ)
                                || ReadKeyValue(reader, elementName, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29752), ref keyD))
                                continue;
                            // An element that matches no name, such as a wrapping root element, is
                            // entered so that the key parts inside it are reached.
                            ReadStartElement(reader);
                            break;

                        case System.Xml.XmlNodeType.EndElement:
                            reader.ReadEndElement();
                            break;

                        default:
                            // For example, text directly inside an unmatched element reaches this
                            // branch and aborts the load.
                            throw new System.ArgumentException();
                    }
                }
            }

            /// <summary>
            /// The modulus and exponent are always wrapped. Each private part is wrapped only when
            /// its array is non-null, so importing public parameters leaves all six private fields
            /// null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void ImportParameters(System.Security.Cryptography.RSAParameters parameters)
            {
                lDhspYvoO9 = new Security.Rsa.RsaInterop.BigNumber(parameters.Modulus);
                LvnszKte1m = new Security.Rsa.RsaInterop.BigNumber(parameters.Exponent);
                keyP = !IsSameReference(parameters.P, null) ? new Security.Rsa.RsaInterop.BigNumber(parameters.P) : null;
                keyQ = !IsSameReference(parameters.Q, null) ? new Security.Rsa.RsaInterop.BigNumber(parameters.Q) : null;
                keyDP = !IsSameReference(parameters.DP, null) ? new Security.Rsa.RsaInterop.BigNumber(parameters.DP) : null;
                keyDQ = !IsSameReference(parameters.DQ, null) ? new Security.Rsa.RsaInterop.BigNumber(parameters.DQ) : null;
                keyInverseQ = !IsSameReference(parameters.InverseQ, null) ? new Security.Rsa.RsaInterop.BigNumber(parameters.InverseQ) : null;
                keyD = !IsSameReference(parameters.D, null) ? new Security.Rsa.RsaInterop.BigNumber(parameters.D) : null;
                // The key length follows the modulus, so blocks and signatures are sized to it.
                r3us2PUEk3 = lDhspYvoO9.WX4fHREIha().Length;
            }

            /// <summary>
            /// The modulus and exponent are always filled. The six private parts are copied only
            /// when includePrivateParameters is true, and otherwise stay null in the returned
            /// structure.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override System.Security.Cryptography.RSAParameters ExportParameters(bool includePrivateParameters)
            {
                System.Security.Cryptography.RSAParameters parameters = default(System.Security.Cryptography.RSAParameters);
                parameters.Modulus = lDhspYvoO9.WX4fHREIha();
                parameters.Exponent = (byte[])GetBigNumberBytes(LvnszKte1m);
                if (includePrivateParameters)
                {
                    parameters.P = keyP.WX4fHREIha();
                    parameters.Q = (byte[])GetBigNumberBytes(keyQ);
                    parameters.DP = keyDP.WX4fHREIha();
                    parameters.DQ = (byte[])GetBigNumberBytes(keyDQ);
                    parameters.InverseQ = keyInverseQ.WX4fHREIha();
                    parameters.D = (byte[])GetBigNumberBytes(keyD);
                }
                return parameters;
            }

            /// <summary>
            /// Raw public-exponent operation with no padding scheme. It checks the block length,
            /// then that a modulus is present, then that the value is below the modulus, and
            /// returns value^e mod n. With a 128-byte modulus, a 100-byte input throws, while a
            /// 128-byte input below the modulus returns 128 bytes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] lUgs6rKLSZ(byte[] data)
            {
                // The block length is 0 until ImportParameters runs, so on a fresh instance any
                // non-empty input fails here before the modulus check.
                if (data.Length != r3us2PUEk3)
                    throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29758));
                if (IsSameReference(lDhspYvoO9, null))
                    throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29830));
                Security.Rsa.RsaInterop.BigNumber value = new Security.Rsa.RsaInterop.BigNumber(data);
                // The block is read as a number and rejected when IsGreaterOrEqual reports it
                // against the modulus. The exponentiation only gives a reversible result for
                // values below the modulus.
                if (IsGreaterOrEqual(value, lDhspYvoO9))
                    throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29856));
                value = (Security.Rsa.RsaInterop.BigNumber)ModPow(value, LvnszKte1m, lDhspYvoO9);
                byte[] result = (byte[])GetBigNumberBytes(value);
                // The numeric result can have fewer bytes than the block when its high bytes are
                // zero. PadToLength is given the block size so every output has the same length as
                // the input.
                return PadToLength(result, r3us2PUEk3);
            }

            /// <summary>
            /// Same checks and padding as lUgs6rKLSZ, but the block is raised to the private
            /// exponent d directly, without the P, Q, DP, DQ and InverseQ parts. For a matching key
            /// pair, a block below the modulus that goes through lUgs6rKLSZ and then this method
            /// comes back unchanged, since (m^e)^d ≡ m mod n.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ApplyPrivateExponent(byte[] data)
            {
                if (data.Length != r3us2PUEk3)
                    throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29758));
                if (IsSameReference(keyD, null))
                    throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29902));
                Security.Rsa.RsaInterop.BigNumber value = new Security.Rsa.RsaInterop.BigNumber(data);
                // The same bound as in lUgs6rKLSZ: a value at or above the modulus would not
                // survive the round trip.
                if (IsGreaterOrEqual(value, lDhspYvoO9))
                    throw new System.ArgumentException(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29856));
                value = (Security.Rsa.RsaInterop.BigNumber)ModPow(value, keyD, lDhspYvoO9);
                byte[] result = (byte[])GetBigNumberBytes(value);
                // The result is padded back to the block size, as in lUgs6rKLSZ, so output and
                // input have equal length.
                return PadToLength(result, r3us2PUEk3);
            }
            #endregion
        }
    }
}
