/*
 * Reads single text values from WMI class instances and from other methods of this partial class,
 * and caches most of them in static flag-and-value field pairs so each lookup runs once per
 * process. Each WMI reader opens a ManagementClass named by a lHMSPqtidu string, walks its
 * instances, and keeps the first usable property value. Errors on one instance and errors in the
 * whole query are both swallowed. Two methods join the results of ReadPrimaryPart,
 * ReadSecondaryPart and, in one case, ReadTertiaryPart with a single separator string. Most cached
 * readers set their flag after the first attempt even when it fails; the wrappers of
 * LoadSecondaryValue and LoadSourceName set it only once the load returns.
 */
using System;
using System.Linq;
using System.Management;

namespace Security.Rsa
{
    internal sealed partial class RsaInterop
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadFirstWmiValue()
        {
            // The flag is set at the end whether or not the query succeeded, so WMI is queried at
            // most once per run. After a failure, firstWmiValueCache keeps its earlier value.
            if (!firstWmiValueLoaded)
            {
                // Any failure in opening the class or enumerating its instances jumps past the
                // cache assignment, and the flag below still stops a retry.
                try
                {
                    String info = string.Empty;
                    // The class, the collection and each instance are released after the scan.
                    using (ManagementClass mgmt = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29374)))
                    using (ManagementObjectCollection objCol = mgmt.GetInstances())
                    foreach (ManagementObject obj in objCol)
                    using (obj)
                    {
                        // The stop check runs at the top of the next pass, so one more instance is
                        // fetched and disposed after a match. Example: with instances A (flag
                        // false), B (flag true, value set) and C, A is skipped, B fills info, and
                        // C triggers the break unread.
                        if (info != string.Empty)
                        {
                            break;
                        }
                        try
                        {
                            // The property named by lHMSPqtidu(29444) is cast to bool. An instance
                            // whose value is not a bool throws there, and the inner catch skips it
                            // as it does any other per-instance error.
                            if (obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29444)] != null)
                            {
                                if ((bool)obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29444)])
                                {
                                    if (obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)] != null)
                                    {
                                        info = obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)].ToString();
                                        // Removes every occurrence of the lHMSPqtidu(16348)
                                        // string. If that leaves nothing, info stays empty and the
                                        // scan moves on to the next instance.
                                        info = info.Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(16348), "");
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Reached only when enumeration finishes without throwing; the stored result
                    // is still empty when no instance qualified.
                    firstWmiValueCache = info;
                }

                catch
                {
                }

                firstWmiValueLoaded = true;
            }

            if (firstWmiValueCache == string.Empty)
            {
                firstWmiValueCache = "";
            }

            return firstWmiValueCache;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadWmiValueTrimmed()
        {
            if (!trimmedWmiValueLoaded)
            {
                try
                {
                    // The WMI scan runs only as a fallback when ReadBaseWmiValue yields an empty
                    // string. A non-empty result is cached as it is, without the Trim or Replace
                    // applied below. A null result throws at Length and lands in the outer catch,
                    // leaving the cache as it was.
                    String disk = (string)ReadBaseWmiValue();
                    if (disk.Length == 0)
                    {
                        disk = string.Empty;
                        // The class, the collection and each instance are released after the scan.
                        using (ManagementClass mgmt = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29374)))
                        using (ManagementObjectCollection objCol = mgmt.GetInstances())
                        foreach (ManagementObject obj in objCol)
                        using (obj)
                        {
                            // Same late stop check as in ReadFirstWmiValue: the instance after a
                            // match is fetched and disposed but not read.
                            if (disk != string.Empty)
                            {
                                break;
                            }
                            try
                            {
                                if (obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29444)] != null)
                                {
                                    if ((bool)obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29444)])
                                    {
                                        if (obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)] != null)
                                        {
                                            // Unlike ReadFirstWmiValue, the text must be non-empty
                                            // and is trimmed before the lHMSPqtidu(16348) removal.
                                            // A value of only spaces therefore ends up empty, and
                                            // the scan continues.
                                            if (obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)].ToString().Length > 0)
                                            {
                                                disk = obj[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)].ToString().Trim();
                                                disk = disk.Replace(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(16348), "");
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    trimmedWmiValueCache = disk;
                }

                catch
                {
                }

                // Set even after a failure, so neither ReadBaseWmiValue nor the WMI scan is tried
                // again later in the run.
                trimmedWmiValueLoaded = true;
            }

            if (trimmedWmiValueCache == string.Empty)
            {
                trimmedWmiValueCache = "";
            }

            return trimmedWmiValueCache;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadRegistryString()
        {
            if (!registryValueLoaded)
            {
                try
                {
                    // Joins the two parts with the lHMSPqtidu(28872) separator; parts a and b with
                    // separator s give a + s + b. If either call throws, nothing is stored.
                    registryValueCache = string.Concat(ReadPrimaryPart(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872), ReadSecondaryPart());
                }

                catch
                {
                }

                // Set after a failure too, so a throwing part is not called again and the cache
                // keeps its earlier contents.
                registryValueLoaded = true;
            }

            if (registryValueCache == string.Empty)
            {
                registryValueCache = "";
            }

            return registryValueCache;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadCombinedWmiFields()
        {
            if (!combinedFieldsLoaded)
            {
                try
                {
                    // Five slots hold three parts with the lHMSPqtidu(28872) separator between
                    // each pair; parts a, b and c give a, s, b, s, c. A throwing call or a failed
                    // cast to String leaves combinedFieldsCache unchanged.
                    String[] parameters = new String[5];
                    parameters[0] = (String)ReadPrimaryPart();
                    parameters[1] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parameters[2] = (String)ReadSecondaryPart();
                    parameters[3] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parameters[4] = (String)ReadTertiaryPart();
                    combinedFieldsCache = string.Concat(parameters);
                }

                catch
                {
                }

                combinedFieldsLoaded = true;
            }

            if (combinedFieldsCache == string.Empty)
            {
                combinedFieldsCache = "";
            }

            return combinedFieldsCache;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadSecondarySource()
        {
            // There is no try block here. If LoadSecondaryValue throws, the exception reaches the
            // caller and the flag stays false, so the next call tries the load again.
            if (!secondaryValueLoaded)
            {
                secondaryValueCache = (string)LoadSecondaryValue();
                secondaryValueLoaded = true;
            }

            return secondaryValueCache;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadWmiInstanceProperty()
        {
            // Not cached: every call queries the class named by lHMSPqtidu(28742) again. A failure
            // to open or enumerate it returns an empty string instead of throwing.
            try
            {
                String info = string.Empty;
                // The class, the collection and each instance are released after the scan.
                using (ManagementClass mgmt = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28742)))
                using (ManagementObjectCollection objCol = mgmt.GetInstances())
                foreach (ManagementObject obj in objCol)
                using (obj)
                {
                    try
                    {
                        if (obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29490)] != null)
                        {
                            // The info == string.Empty test keeps an earlier value from being
                            // overwritten, though the break below already ends the loop once
                            // non-empty text is found.
                            if (obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29490)].Value != null && info == string.Empty)
                            {
                                info = obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29490)].Value.ToString();
                                // Text that turns out empty is discarded, so a later instance can
                                // still supply the value.
                                if (info.Length != 0)
                                {
                                    break;
                                }

                                info = string.Empty;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (info == string.Empty)
                {
                    info = "";
                }

                return info;
            }

            catch
            {
                return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadCachedSourceName()
        {
            // Same lazy pattern as ReadSecondarySource. A throw from LoadSourceName, or a failed
            // cast to string, propagates and the load is retried on the next call. A returned
            // value, even null or empty, is kept for the rest of the run.
            if (!cachedSourceNameLoaded)
            {
                cachedSourceName = (string)LoadSourceName();
                cachedSourceNameLoaded = true;
            }

            return cachedSourceName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadWmiPropertyScan()
        {
            // Same scan as ReadWmiInstanceProperty over the same class, reading the property named
            // by lHMSPqtidu(28676) instead. Only the first instance with non-empty text counts,
            // and any outer error yields an empty string.
            try
            {
                String info = string.Empty;
                // The class, the collection and each instance are released after the scan.
                using (ManagementClass mgmt = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28742)))
                using (ManagementObjectCollection objCol = mgmt.GetInstances())
                foreach (ManagementObject obj in objCol)
                using (obj)
                {
                    try
                    {
                        if (info == string.Empty)
                        {
                            if (obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)] != null)
                            {
                                if (obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value != null)
                                {
                                    info = obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28676)].Value.ToString();
                                    if (info.Length != 0)
                                    {
                                        break;
                                    }

                                    info = string.Empty;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (info == string.Empty)
                {
                    info = "";
                }

                return info;
            }

            catch
            {
                return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadCachedWmiValue()
        {
            // ReadWmiValueAlternate catches its own errors and returns an empty string on failure.
            // The first call therefore stores a result, possibly empty, and later calls do not
            // query WMI again.
            if (!alternateValueLoaded)
            {
                alternateValueCache = ReadWmiValueAlternate();
                alternateValueLoaded = true;
            }

            return alternateValueCache;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String ReadWmiValueAlternate()
        {
            // Third copy of the single-property scan over the lHMSPqtidu(28742) class, this time
            // for the property named by lHMSPqtidu(29190). Callers that want it only once per run
            // go through ReadCachedWmiValue.
            try
            {
                String info = string.Empty;
                // The class, the collection and each instance are released after the scan.
                using (ManagementClass mgmt = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28742)))
                using (ManagementObjectCollection objCol = mgmt.GetInstances())
                foreach (ManagementObject obj in objCol)
                using (obj)
                {
                    try
                    {
                        if (info == string.Empty)
                        {
                            if (obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)] != null)
                            {
                                if (obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)].Value != null)
                                {
                                    info = obj.Properties[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)].Value.ToString();
                                    if (info.Length != 0)
                                    {
                                        break;
                                    }

                                    // Clearing empty text keeps the info == string.Empty test
                                    // true, so later instances are still read.
                                    info = string.Empty;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (info == string.Empty)
                {
                    info = "";
                }

                return info;
            }

            catch
            {
                return "";
            }
        }
    }
}
