/*
 * Builds a key string from up to four source methods and reads a trimmed property value from
 * instances of a management class, caching that value after the first attempt. BuildHardwareKey
 * turns each enabled source into two digest bytes written with a shared format. For a disabled
 * source it digests the key built so far instead, so each segment depends on everything before it.
 * The two adapter readers walk management instances in enumeration order and keep the first whose
 * named property passes a set of exclusion tests. They differ only in that GetFilteredAdapterValue
 * applies one extra test.
 */
using System.Management;
using System.Runtime.CompilerServices;
using System.Text;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        /// <summary>
        /// Each of the four blocks appends two formatted bytes, and every block except a disabled
        /// base source also appends the separator. A final step appends two more bytes with no
        /// separator, computed over everything before them. Digest results are indexed up to
        /// position 15, so they must hold at least 16 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildHardwareKey(bool useBaseKey, bool useSecondSource, bool useThirdSource, bool useFourthSource)
        {
            string format = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878);
            string separator = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
            string key = "";
            byte[] hash;

            Ihr7FGyhau5sSrExFWE(true);

            if (useBaseKey)
            {
                // The base source goes through a different hashing call than the other three, but
                // bytes 3 and 11 are taken from its result in the same way.
                hash = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.anDS4iPju8((byte[])GetBytes(GetUnicodeEncoding(), HEreUEyCY3NKmLFxgLi()));
                key = (string)ConcatText(key, hash[3].ToString(format));
                key = (string)ConcatText(key, hash[11].ToString(format), separator);
            }
            else
            {
                // With no base source, the key starts as this fixed string with no separator. The
                // next block's fallback then digests that string alone, and with all four flags
                // false every segment is derived from this constant.
                key = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28886);
            }

            if (useSecondSource)
            {
                hash = (byte[])Digest(((Encoding)GetUnicodeEncoding()).GetBytes(V6nwEAyROGa4xm0PVCj()));
                key = (string)ConcatText(key, hash[3].ToString(format));
                key = (string)ConcatText(key, hash[11].ToString(format), separator);
            }
            else
            {
                // The fallback digests the Unicode bytes of the key built so far, so this segment
                // still shifts whenever an earlier segment shifts. Each fallback block picks its
                // own byte positions: 15 and 7 here, then 2 and 14, then 1 and 9.
                hash = (byte[])Digest(GetBytes(GetUnicodeEncoding(), key));
                key = (string)ConcatText(key, hash[15].ToString(format));
                key = string.Concat(key, hash[7].ToString(format), separator);
            }

            if (useThirdSource)
            {
                hash = (byte[])Digest(((Encoding)GetUnicodeEncoding()).GetBytes(YgNDXcykGTsh54OerVb()));
                key = (string)ConcatText(key, hash[3].ToString(format));
                key = string.Concat(key, hash[11].ToString(format), separator);
            }
            else
            {
                hash = (byte[])Digest(GetBytes(GetUnicodeEncoding(), key));
                key = (string)ConcatText(key, hash[2].ToString(format));
                key = (string)ConcatText(key, hash[14].ToString(format), separator);
            }

            if (useFourthSource)
            {
                hash = (byte[])Digest(((Encoding)GetUnicodeEncoding()).GetBytes(fS4yYJyE1ns3smF0f4G()));
                key = (string)ConcatText(key, hash[3].ToString(format));
                key = (string)ConcatText(key, hash[11].ToString(format), separator);
            }
            else
            {
                hash = (byte[])Digest(GetBytes(GetUnicodeEncoding(), key));
                key = (string)ConcatText(key, hash[1].ToString(format));
                key = string.Concat(key, hash[9].ToString(format), separator);
            }

            // The closing pair is bytes 1 and 9 of a digest over the whole key. Every earlier
            // segment and every flag feeds into it.
            hash = (byte[])Digest(GetBytes(Encoding.Unicode, key));
            key = (string)ConcatText(key, hash[1].ToString(format));
            key = (string)ConcatText(key, hash[9].ToString(format));

            return key;
        }

        /// <summary>
        /// The result is computed once. Later calls return the cached field whether the first
        /// attempt found a value, found none or threw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetFilteredAdapterValue()
        {
            if (!filteredAdapterValueRead)
            {
                // The read flag is set before the lookup starts, so a failed or empty attempt is
                // never retried.
                filteredAdapterValueRead = true;

                try
                {
                    string value = string.Empty;
                    string valueName = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28934);
                    string checkName = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28978);
                    string typeName = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022);

                    ManagementClass mc = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28900));

                    ManagementObjectCollection moc = mc.GetInstances();
                    // Instances are tried in enumeration order, and the first one that passes
                    // every test supplies the value.
                    foreach (ManagementObject mo in moc)
                    {
                        // An exception raised while reading one instance is swallowed, and the
                        // loop moves on to the next instance.
                        try
                        {
                            if (value == string.Empty)
                            {
                                object properties = GetProperties(mo);

                                // Instances that lack the value property, or hold null in it, are
                                // skipped and leave value empty.
                                if (FindProperty(properties, valueName) == null
                                    || GetPropertyValue(FindProperty(properties, valueName)) == null)
                                {
                                    continue;
                                }

                                value = GetPropertyValue(FindProperty(properties, valueName)).ToString();

                                // Each exclusion test blanks value instead of skipping the
                                // instance. The emptiness check at the end of the body then
                                // decides whether the search goes on.
                                if (TextLength(value) > 0
                                    && IndexOfText(value, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28960)) >= 0)
                                {
                                    value = "";
                                }

                                if (FindProperty(properties, checkName) != null
                                    && GetPropertyValue(FindProperty(properties, checkName)) != null)
                                {
                                    // Upper-casing the property text makes this substring test
                                    // ignore the case of the instance's own value.
                                    if (IndexOfText(UpperCase(GetPropertyValue(FindProperty(properties, checkName)).ToString()),
                                            je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29000)) >= 0)
                                    {
                                        value = "";
                                    }
                                }

                                if (FindProperty(properties, typeName) != null
                                    && GetPropertyValue(FindProperty(properties, typeName)) != null)
                                {
                                    // Either of two exact type matches rejects the instance. Any
                                    // other type, or a missing or null type property, leaves value
                                    // as read.
                                    if (TextEquals(GetPropertyValue(FindProperty(properties, typeName)).ToString(),
                                            je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29052)))
                                    {
                                        value = "";
                                    }

                                    if (TextEquals(GetPropertyValue(FindProperty(properties, typeName)).ToString(),
                                            je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29062)))
                                    {
                                        value = "";
                                    }
                                }

                                if (TextLength(value) != 0)
                                {
                                    break;
                                }

                                // Resets value so the next instance starts from empty.
                                value = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (TextEquals(value, string.Empty))
                    {
                        value = "";
                    }

                    filteredAdapterValue = value;

                    if (TextLength(filteredAdapterValue) > 0)
                    {
                        // Keeps only the text after the last backslash: A\B\C becomes C, and a
                        // value with no backslash is kept whole.
                        string[] parts = (string[])SplitText(filteredAdapterValue, new char[] { '\\' });
                        filteredAdapterValue = parts[parts.Length - 1];
                    }
                }
                catch
                {
                    // Any failure while querying the class leaves an empty cached result.
                    filteredAdapterValue = "";
                }
            }

            return filteredAdapterValue;
        }

        /// <summary>
        /// Performs the same lookup as GetFilteredAdapterValue, with its own cache flag and field
        /// but without the check-property test. It can therefore accept an instance that the
        /// filtered version rejects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetAdapterValue()
        {
            if (!adapterValueRead)
            {
                // The flag is set before querying, so a failure here is cached as an empty result
                // and never retried.
                adapterValueRead = true;

                try
                {
                    string value = string.Empty;
                    string valueName = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28934);
                    string typeName = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022);

                    ManagementClass mc =
                        new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28900));
                    ManagementObjectCollection moc =
                        mc.GetInstances();

                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            // Value is always empty at this point, since the loop breaks on a
                            // non-empty value and resets it otherwise.
                            if (TextEquals(value, string.Empty))
                            {
                                object properties = GetProperties(mo);

                                if (FindProperty(properties, valueName) == null
                                    || GetPropertyValue(FindProperty(properties, valueName)) == null)
                                {
                                    continue;
                                }

                                value = GetPropertyValue(FindProperty(properties, valueName)).ToString();

                                // Blanking value here, rather than skipping, lets the emptiness
                                // check below carry the search on to the next instance.
                                if (TextLength(value) > 0
                                    && IndexOfText(value, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28960)) >= 0)
                                {
                                    value = "";
                                }

                                if (FindProperty(properties, typeName) != null
                                    && GetPropertyValue(FindProperty(properties, typeName)) != null)
                                {
                                    if (TextEquals(GetPropertyValue(FindProperty(properties, typeName)).ToString(),
                                            je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29052)))
                                    {
                                        value = "";
                                    }

                                    if (TextEquals(GetPropertyValue(FindProperty(properties, typeName)).ToString(),
                                            je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29062)))
                                    {
                                        value = "";
                                    }
                                }

                                // The first instance that passes both the substring and type tests
                                // ends the search.
                                if (TextLength(value) != 0)
                                {
                                    break;
                                }

                                value = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (TextEquals(value, string.Empty))
                    {
                        value = "";
                    }

                    adapterValue = value;

                    if (TextLength(adapterValue) > 0)
                    {
                        // Trims to the last backslash-separated segment in the same way as the
                        // filtered reader.
                        string[] parts = (string[])SplitText(adapterValue, new char[] { '\\' });
                        adapterValue = parts[parts.Length - 1];
                    }
                }
                catch
                {
                    adapterValue = "";
                }
            }

            return adapterValue;
        }
    }
}
