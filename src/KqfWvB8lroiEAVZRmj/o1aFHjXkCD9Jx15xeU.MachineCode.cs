using System;
using System.Management;
using System.Runtime.CompilerServices;
using System.Text;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        internal partial class MachineCode
        {
            /// <summary>
            /// Runs once per process: the flag is set before any probing, so a later call returns
            /// at once even if this first run threw part way through.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void akcs8pM9xy()
            {
                if (dGasYWPMFq)
                {
                    return;
                }
                // The flag is raised before the first two digests are built; those steps sit
                // outside any try, so if they throw, the method still won't run again.
                dGasYWPMFq = true;

                // Each identifier is reduced to just two bytes of its digest, bytes 3 and 11. The
                // array must hold at least 12 bytes or the index throws.
                byte[] firstBytes = (byte[])FIiqaYGgR1ZpJUcdQTM(Jp19HUGc5R7TOW1p2RT(XUeKC1GXDlGix1l4YHD(), fTmnYbGvig6LclJYoHI()));
                // The two selected bytes are formatted with the same format argument and joined in
                // order: byte 3 first, then byte 11.
                z9Esd232cX = firstBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                z9Esd232cX = (string)tpZRYbG2KJrLvtMaWUR(z9Esd232cX, firstBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                z9Esd232cX = (string)HZyMs8GhtiQaADZX9bJ(z9Esd232cX);

                // Built the same way as the value above, from a different source string, so the
                // two fields can be compared as like-for-like.
                byte[] secondBytes = (byte[])FIiqaYGgR1ZpJUcdQTM(Jp19HUGc5R7TOW1p2RT(XUeKC1GXDlGix1l4YHD(), BX3qhEGIVHykAiHYTAv()));
                mMOskPnZNV = secondBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                mMOskPnZNV = (string)tpZRYbG2KJrLvtMaWUR(mMOskPnZNV, secondBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                mMOskPnZNV = (string)HZyMs8GhtiQaADZX9bJ(mMOskPnZNV);

                // Each hardware source has its own try, so a failing query for one source never
                // stops the sources after it from being read.
                try
                {
                    string processorId = (string)uQXI2MGwDeAtrSFqC4s();
                    if (processorId != null)
                    {
                        // A processor identifier is only used when it passes both checks: exactly
                        // 12 characters and the second test with the fixed argument. Anything else
                        // is skipped without error.
                        if (tDAwNVGxNlxhV87y7ZA(processorId) == 12 && Kfx6YbGOhZZV6lfgbs9(processorId, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29586)))
                        {
                            byte[] idBytes = (byte[])FIiqaYGgR1ZpJUcdQTM(Jp19HUGc5R7TOW1p2RT(XUeKC1GXDlGix1l4YHD(), processorId));
                            string idBits = idBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                            idBits = (string)tpZRYbG2KJrLvtMaWUR(idBits, idBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                            idBits = (string)HZyMs8GhtiQaADZX9bJ(idBits);
                            // The add only happens when the check on the target with this value
                            // returns false, so a value seen from more than one source is stored
                            // once.
                            if (!NxV1l1GEjb4jTPGoD8a(BwrsPU3nDa, idBits))
                            {
                                El81NrGjmyUbdHTUoZl(BwrsPU3nDa, idBits);
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    var managementClass = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29374));
                    var instances = (ManagementObjectCollection)jlAiN1GBbcZ7YvIjIIj(managementClass);
                    // The inner try lets one bad instance be skipped while the rest of the
                    // collection is still read.
                    foreach (ManagementObject instance in instances)
                    {
                        try
                        {
                            if (zv7M6jGTRNgIgrI77pK(instance, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)) != null)
                            {
                                // The property is read twice, once for the null test and once for
                                // its value. The value goes through the same transform as the
                                // digests, and then the replace with an empty string.
                                string value = (string)qWJ3bKGyU6FgRX4UF2N(HZyMs8GhtiQaADZX9bJ(zv7M6jGTRNgIgrI77pK(instance, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)).ToString()), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(16348), "");
                                // Same 12-character rule and second test as the processor
                                // identifier. Note the helper call there becomes a direct Length
                                // check here.
                                if (value.Length == 12 && Kfx6YbGOhZZV6lfgbs9(value, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29586)))
                                {
                                    // Unlike the other sources, the encoded bytes go straight to
                                    // anDS4iPju8 and not through FIiqaYGgR1ZpJUcdQTM. Values from
                                    // here therefore won't match values from the other sources for
                                    // the same input.
                                    byte[] valueBytes = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.anDS4iPju8(((Encoding)XUeKC1GXDlGix1l4YHD()).GetBytes(value));
                                    string valueBits = valueBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                                    valueBits = (string)tpZRYbG2KJrLvtMaWUR(valueBits, valueBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                                    valueBits = (string)HZyMs8GhtiQaADZX9bJ(valueBits);
                                    if (!NxV1l1GEjb4jTPGoD8a(BwrsPU3nDa, valueBits))
                                    {
                                        El81NrGjmyUbdHTUoZl(BwrsPU3nDa, valueBits);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                // Everything added in this block goes into DHasJdNTXO. The processor and instance
                // values above go into BwrsPU3nDa instead.
                try
                {
                    byte[] newByte = (byte[])FIiqaYGgR1ZpJUcdQTM(Jp19HUGc5R7TOW1p2RT(XUeKC1GXDlGix1l4YHD(), IDMKFFGsee59C8d272T()));
                    string diskBits = newByte[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                    diskBits = (string)tpZRYbG2KJrLvtMaWUR(diskBits, newByte[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    diskBits = (string)HZyMs8GhtiQaADZX9bJ(diskBits);
                    if (!NxV1l1GEjb4jTPGoD8a(DHasJdNTXO, diskBits))
                    {
                        El81NrGjmyUbdHTUoZl(DHasJdNTXO, diskBits);
                    }
                    // Each of the three sources is turned into a two-byte value the same way and
                    // added only when not already present.
                    byte[] newByte2 = (byte[])FIiqaYGgR1ZpJUcdQTM(Jp19HUGc5R7TOW1p2RT(XUeKC1GXDlGix1l4YHD(), o1aFHjXkCD9Jx15xeU.OW0v12MlKk()));
                    string diskBits2 = newByte2[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                    diskBits2 = (string)tpZRYbG2KJrLvtMaWUR(diskBits2, newByte2[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    diskBits2 = (string)HZyMs8GhtiQaADZX9bJ(diskBits2);
                    if (!NxV1l1GEjb4jTPGoD8a(DHasJdNTXO, diskBits2))
                    {
                        El81NrGjmyUbdHTUoZl(DHasJdNTXO, diskBits2);
                    }
                    byte[] newByte3 = (byte[])FIiqaYGgR1ZpJUcdQTM(Jp19HUGc5R7TOW1p2RT(XUeKC1GXDlGix1l4YHD(), WlDLdKGK2QkGPdpRdkj()));
                    string diskBits3 = newByte3[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                    diskBits3 = (string)tpZRYbG2KJrLvtMaWUR(diskBits3, newByte3[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    diskBits3 = (string)HZyMs8GhtiQaADZX9bJ(diskBits3);
                    if (!NxV1l1GEjb4jTPGoD8a(DHasJdNTXO, diskBits3))
                    {
                        El81NrGjmyUbdHTUoZl(DHasJdNTXO, diskBits3);
                    }
                    // The device queries have their own try. A failure here still keeps the three
                    // values already added above.
                    try
                    {
                        var driveSearcher = new ManagementObjectSearcher(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29074));
                        foreach (ManagementObject drive in driveSearcher.Get())
                        {
                            // A device is skipped as soon as any required property is missing. The
                            // same key is read with zv7M6jGTRNgIgrI77pK for the null test and
                            // through the indexer for the value.
                            if (zv7M6jGTRNgIgrI77pK(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29136)) == null)
                            {
                                continue;
                            }
                            if (zv7M6jGTRNgIgrI77pK(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)) == null)
                            {
                                continue;
                            }
                            if (drive[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)].ToString() == je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29052))
                            {
                                continue;
                            }
                            if (!Kfx6YbGOhZZV6lfgbs9(zv7M6jGTRNgIgrI77pK(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)).ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29062)))
                            {
                                continue;
                            }
                            // bAssert stays true when the property is absent. It becomes false
                            // only when the property is present and the test with the fixed
                            // argument succeeds, and then the device is skipped.
                            bool bAssert = true;
                            if (zv7M6jGTRNgIgrI77pK(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28978)) != null)
                            {
                                if (zqw6bPG7qbKybgJHG68(drive[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28978)].ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29156)))
                                {
                                    bAssert = false;
                                }
                            }
                            if (!bAssert)
                            {
                                continue;
                            }
                            if (zv7M6jGTRNgIgrI77pK(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)) == null)
                            {
                                continue;
                            }
                            object serial = drive[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)];
                            // Blank serials are skipped, and so are serials whose first character
                            // is code 31, before anything is trimmed.
                            if (serial == null || zqw6bPG7qbKybgJHG68(rNnotVGGDnbryyuK5ou(serial.ToString()), string.Empty))
                            {
                                continue;
                            }
                            if (ymtXpuG6BdkT3QPiDX5(serial.ToString(), 0) == Convert.ToChar(31))
                            {
                                continue;
                            }
                            // After trimming, a serial must still have positive length or the
                            // device is skipped.
                            string diskBitss = serial.ToString().Trim();
                            if (tDAwNVGxNlxhV87y7ZA(diskBitss) <= 0)
                            {
                                continue;
                            }
                            byte[] tmpBytess = (byte[])FIiqaYGgR1ZpJUcdQTM(Jp19HUGc5R7TOW1p2RT(XUeKC1GXDlGix1l4YHD(), diskBitss));
                            diskBitss = tmpBytess[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                            diskBitss = (string)tpZRYbG2KJrLvtMaWUR(diskBitss, tmpBytess[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                            // Uses ToUpper directly, where the other sources use
                            // HZyMs8GhtiQaADZX9bJ.
                            diskBitss = diskBitss.ToUpper();
                            if (!NxV1l1GEjb4jTPGoD8a(DHasJdNTXO, diskBitss))
                            {
                                El81NrGjmyUbdHTUoZl(DHasJdNTXO, diskBitss);
                            }
                        }

                        var mediaSearcher = new ManagementObjectSearcher(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29218));
                        var media = (ManagementObjectCollection)EPU9TaGLapNyUZInhHC(mediaSearcher);
                        foreach (ManagementObject medium in media)
                        {
                            if (zv7M6jGTRNgIgrI77pK(medium, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)) == null)
                            {
                                continue;
                            }
                            object serial = zv7M6jGTRNgIgrI77pK(medium, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190));
                            if (serial == null || zqw6bPG7qbKybgJHG68(serial.ToString(), string.Empty))
                            {
                                continue;
                            }
                            if (ymtXpuG6BdkT3QPiDX5(serial.ToString(), 0) == NIX2Q9GH3jMFa8KJPFI(31))
                            {
                                continue;
                            }
                            // This serial goes through rNnotVGGDnbryyuK5ou and a replace with an
                            // empty string before the length check. The earlier device loop uses
                            // Trim instead.
                            string s7xPy4XSaw = (string)qWJ3bKGyU6FgRX4UF2N(rNnotVGGDnbryyuK5ou(serial.ToString()), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560), "");
                            if (tDAwNVGxNlxhV87y7ZA(s7xPy4XSaw) <= 0)
                            {
                                continue;
                            }
                            // Here the encoded bytes also go to anDS4iPju8 directly. The two bytes
                            // are then joined with += and not with tpZRYbG2KJrLvtMaWUR.
                            byte[] tmpBytess = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.anDS4iPju8((byte[])Jp19HUGc5R7TOW1p2RT(XUeKC1GXDlGix1l4YHD(), s7xPy4XSaw));
                            s7xPy4XSaw = tmpBytess[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                            s7xPy4XSaw += tmpBytess[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                            s7xPy4XSaw = s7xPy4XSaw.ToUpper();
                            if (!NxV1l1GEjb4jTPGoD8a(DHasJdNTXO, s7xPy4XSaw))
                            {
                                El81NrGjmyUbdHTUoZl(DHasJdNTXO, s7xPy4XSaw);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Returns the cached code when it is non-empty. Otherwise it builds the code once and
            /// stores it in cQVsZgktwY, whether the build succeeds or fails.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string LNQs0oLxxb()
            {
                if (tDAwNVGxNlxhV87y7ZA(cQVsZgktwY) > 0)
                {
                    return cQVsZgktwY;
                }
                try
                {
                    // Both digests come from the same machine string. iZ4eeQGpUvZtIQYKJnf runs
                    // between them, and moving the call changes the order of that side effect.
                    string machineCode = (string)uXTabPG1OIADlMsk0rn(true, true, true, false);
                    byte[] firstHash = o1aFHjXkCD9Jx15xeU.RgSvC149fY(machineCode);
                    iZ4eeQGpUvZtIQYKJnf();
                    byte[] secondHash = o1aFHjXkCD9Jx15xeU.ReversedDigest.XLdqZSV6o1(machineCode);
                    // The digests are concatenated with the second digest first and then the
                    // first, each byte formatted the same way. Swapping the loops changes every
                    // code.
                    machineCode = "";
                    int index = 0;
                    while (index < secondHash.Length)
                    {
                        machineCode = (string)tpZRYbG2KJrLvtMaWUR(machineCode, secondHash[index].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                        index++;
                    }
                    int position = 0;
                    while (position < firstHash.Length)
                    {
                        machineCode += firstHash[position].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                        position++;
                    }
                    // Only the first 20 characters are kept, so the joined text must have at least
                    // 20 characters. A shorter string throws, and the catch then stores the
                    // fallback value.
                    machineCode = (string)PtVQQIGQq815UfyRN5P(machineCode, 0, 20);
                    // Five 4-character groups are placed at the even slots, with the same
                    // separator in slots 1, 3, 5 and 7. For example, 20 characters
                    // ABCDEFGHIJKLMNOPQRST become ABCD, EFGH, IJKL, MNOP and QRST joined by four
                    // separators.
                    string[] parts = new string[9];
                    parts[0] = (string)PtVQQIGQq815UfyRN5P(machineCode, 0, 4);
                    parts[1] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parts[2] = (string)PtVQQIGQq815UfyRN5P(machineCode, 4, 4);
                    parts[3] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parts[4] = (string)PtVQQIGQq815UfyRN5P(machineCode, 8, 4);
                    parts[5] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parts[6] = (string)PtVQQIGQq815UfyRN5P(machineCode, 12, 4);
                    parts[7] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parts[8] = (string)PtVQQIGQq815UfyRN5P(machineCode, 16, 4);
                    machineCode = (string)tYWWYJG9J5eEiYWuFtl(parts);
                    cQVsZgktwY = machineCode;
                }
                catch
                {
                    // The fallback is cached like a real code, so later calls return it without
                    // trying again.
                    cQVsZgktwY = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29614);
                }
                return cQVsZgktwY;
            }
        }
    }
}
