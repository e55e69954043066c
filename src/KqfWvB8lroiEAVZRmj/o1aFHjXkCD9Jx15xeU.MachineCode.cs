/*
 * Derives short machine-bound codes from several hardware and system sources and builds one
 * cached, grouped machine code. CollectHardwareCodes reduces each source the same way: the text is
 * encoded with GetUnicodeEncoding, passed through Digest or anDS4iPju8, and bytes 3 and 11 are
 * formatted, joined and uppercased. The first two sources fill z9Esd232cX and mMOskPnZNV. Adapter
 * values go into adapterCodes and serial values into serialCodes, each code added only once. Most
 * sources sit in try blocks with empty catches, so a failing source is dropped quietly. GetCode
 * works apart from this: it turns the BuildPlainSequenceA text into two byte arrays, formats them,
 * keeps 20 characters, groups them and caches the result in cachedCode.
 */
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void CollectHardwareCodes()
            {
                // A second call returns here at once, so the fields and lists are filled at most
                // once for each value of hardwareCodesCollected.
                if (hardwareCodesCollected)
                {
                    return;
                }
                // The flag is set before any source is read, so a run that throws partway still
                // counts as done and later calls never retry.
                hardwareCodesCollected = true;

                // Byte 11 is read, so Digest must return at least 12 bytes. This group and the
                // next one sit outside any try, so an exception here reaches the caller with the
                // flag already set and every later source unread.
                byte[] firstBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), fTmnYbGvig6LclJYoHI()));
                // Every code in this file formats its bytes with the same lHMSPqtidu(28878)
                // format, so codes from one pipeline match exactly when the chosen bytes match.
                z9Esd232cX = firstBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                z9Esd232cX = (string)ConcatText(z9Esd232cX, firstBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                z9Esd232cX = (string)UpperCase(z9Esd232cX);

                // Same steps for BX3qhEGIVHykAiHYTAv, written to mMOskPnZNV; each assignment
                // replaces the one before it.
                byte[] secondBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), BX3qhEGIVHykAiHYTAv()));
                mMOskPnZNV = secondBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                mMOskPnZNV = (string)ConcatText(mMOskPnZNV, secondBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                mMOskPnZNV = (string)UpperCase(mMOskPnZNV);

                try
                {
                    // Any exception from reading, encoding or digesting the address is swallowed,
                    // which leaves adapterCodes as it was and goes on to the next block.
                    string adapterAddress = (string)GetFirstAdapterAddress();
                    if (adapterAddress != null)
                    {
                        // An adapter address is only used when it passes both checks: exactly
                        // 12 characters and the second test with the fixed argument. Anything else
                        // is skipped without error.
                        if (TextLength(adapterAddress) == 12 && TextDiffers(adapterAddress, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29586)))
                        {
                            byte[] idBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), adapterAddress));
                            string idBits = idBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                            idBits = (string)ConcatText(idBits, idBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                            idBits = (string)UpperCase(idBits);
                            // The contains test keeps adapterCodes free of duplicates, in the
                            // order codes are first found.
                            if (!ListContains(adapterCodes, idBits))
                            {
                                AddToList(adapterCodes, idBits);
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // The outer catch covers building the class and GetInstances. The inner try
                    // below makes a failing instance skip only itself.
                    var managementClass = new ManagementClass(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29374));
                    var instances = (ManagementObjectCollection)GetInstances(managementClass);
                    foreach (ManagementObject instance in instances)
                    {
                        try
                        {
                            // The property is read once for the null test and again for its value.
                            if (GetPropertyValue(instance, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)) != null)
                            {
                                // After uppercasing, every lHMSPqtidu(16348) is removed before the
                                // 12-character test, so a value written with separators can still
                                // qualify.
                                string value = (string)ReplaceText(UpperCase(GetPropertyValue(instance, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29466)).ToString()), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(16348), "");
                                // Same 12-character rule and second test as the first adapter's
                                // address. Note the helper call there becomes a direct Length
                                // check here.
                                if (value.Length == 12 && TextDiffers(value, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29586)))
                                {
                                    // Unlike the other sources, the encoded bytes go straight to
                                    // anDS4iPju8 and not through Digest. Values from
                                    // here therefore won't match values from the other sources for
                                    // the same input.
                                    byte[] valueBytes = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.anDS4iPju8(((Encoding)GetUnicodeEncoding()).GetBytes(value));
                                    // As in every source, only bytes 3 and 11 are kept, so the
                                    // code's length depends only on the format, not on the input
                                    // length.
                                    string valueBits = valueBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                                    valueBits = (string)ConcatText(valueBits, valueBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                                    valueBits = (string)UpperCase(valueBits);
                                    // Adapter codes from this loop share adapterCodes with the
                                    // first adapter's code, so the contains test dedups across
                                    // both.
                                    if (!ListContains(adapterCodes, valueBits))
                                    {
                                        AddToList(adapterCodes, valueBits);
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

                // Everything added in this block goes into serialCodes. The adapter
                // addresses above go into adapterCodes instead.
                try
                {
                    // The three direct reads and the searchers share this try, so if
                    // ReadMediaSerial throws, OW0v12MlKk, ReadDiskSerial and both searches are
                    // skipped.
                    byte[] mediaSerialBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), ReadMediaSerial()));
                    string mediaSerialBits = mediaSerialBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                    mediaSerialBits = (string)ConcatText(mediaSerialBits, mediaSerialBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    mediaSerialBits = (string)UpperCase(mediaSerialBits);
                    if (!ListContains(serialCodes, mediaSerialBits))
                    {
                        AddToList(serialCodes, mediaSerialBits);
                    }
                    // The OW0v12MlKk value goes through the same Digest steps and the same
                    // duplicate check.
                    byte[] serialBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), o1aFHjXkCD9Jx15xeU.OW0v12MlKk()));
                    string serialBits = serialBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                    serialBits = (string)ConcatText(serialBits, serialBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    serialBits = (string)UpperCase(serialBits);
                    if (!ListContains(serialCodes, serialBits))
                    {
                        AddToList(serialCodes, serialBits);
                    }
                    // ReadDiskSerial is the last direct source; its code is added only if no
                    // earlier source gave the same code.
                    byte[] diskSerialBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), ReadDiskSerial()));
                    string diskSerialBits = diskSerialBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                    diskSerialBits = (string)ConcatText(diskSerialBits, diskSerialBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    diskSerialBits = (string)UpperCase(diskSerialBits);
                    if (!ListContains(serialCodes, diskSerialBits))
                    {
                        AddToList(serialCodes, diskSerialBits);
                    }
                    // This inner try means an exception in the device loop also skips the media
                    // loop, while codes added before it stay in serialCodes.
                    try
                    {
                        var driveSearcher = new ManagementObjectSearcher(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29074));
                        foreach (ManagementObject drive in driveSearcher.Get())
                        {
                            // A device is skipped as soon as any required property is missing. The
                            // same key is read with GetPropertyValue for the null test and
                            // through the indexer for the value.
                            if (GetPropertyValue(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29136)) == null)
                            {
                                continue;
                            }
                            // Property 29022 has two exclusion tests: an exact == match with
                            // lHMSPqtidu(29052), then a negated TextDiffers against
                            // lHMSPqtidu(29062).
                            if (GetPropertyValue(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)) == null)
                            {
                                continue;
                            }
                            if (drive[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)].ToString() == je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29052))
                            {
                                continue;
                            }
                            if (!TextDiffers(GetPropertyValue(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29022)).ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29062)))
                            {
                                continue;
                            }
                            // bAssert stays true when property 28978 is missing; only a present
                            // value that TextEquals lHMSPqtidu(29156) clears it and skips the
                            // device.
                            bool bAssert = true;
                            if (GetPropertyValue(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28978)) != null)
                            {
                                if (TextEquals(drive[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28978)].ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29156)))
                                {
                                    bAssert = false;
                                }
                            }
                            if (!bAssert)
                            {
                                continue;
                            }
                            if (GetPropertyValue(drive, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)) == null)
                            {
                                continue;
                            }
                            // The serial is read through the indexer after GetPropertyValue showed
                            // it non-null, so the null test on the next line covers only the
                            // indexer result.
                            object serial = drive[je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)];
                            // The blank test trims first, so a whitespace-only serial is skipped
                            // here.
                            if (serial == null || TextEquals(TrimText(serial.ToString()), string.Empty))
                            {
                                continue;
                            }
                            // The first-character test runs on the untrimmed text, so a serial
                            // that starts with character code 31 is skipped even if trimming would
                            // drop that character.
                            if (CharAt(serial.ToString(), 0) == Convert.ToChar(31))
                            {
                                continue;
                            }
                            // Trim is applied again for the stored value; after the blank test
                            // above, the length check below cannot fail.
                            string driveSerialBits = serial.ToString().Trim();
                            if (TextLength(driveSerialBits) <= 0)
                            {
                                continue;
                            }
                            byte[] driveSerialBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), driveSerialBits));
                            driveSerialBits = driveSerialBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                            driveSerialBits = (string)ConcatText(driveSerialBits, driveSerialBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                            // Uses ToUpper directly, where the other sources use
                            // UpperCase.
                            driveSerialBits = driveSerialBits.ToUpper();
                            if (!ListContains(serialCodes, driveSerialBits))
                            {
                                AddToList(serialCodes, driveSerialBits);
                            }
                        }

                        // Media objects come through GetSearchResults instead of calling Get
                        // directly as the device loop does.
                        var mediaSearcher = new ManagementObjectSearcher(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29218));
                        var media = (ManagementObjectCollection)GetSearchResults(mediaSearcher);
                        foreach (ManagementObject medium in media)
                        {
                            if (GetPropertyValue(medium, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190)) == null)
                            {
                                continue;
                            }
                            object serial = GetPropertyValue(medium, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29190));
                            // Unlike the device loop, this empty test runs on untrimmed text, so a
                            // whitespace-only serial gets through and is dropped only by the
                            // length check after trimming.
                            if (serial == null || TextEquals(serial.ToString(), string.Empty))
                            {
                                continue;
                            }
                            // Here the helper ToChar(31) is used for the same character code that
                            // the device loop builds with Convert.ToChar.
                            if (CharAt(serial.ToString(), 0) == ToChar(31))
                            {
                                continue;
                            }
                            // This serial goes through TrimText and a replace with an
                            // empty string before the length check. The earlier device loop uses
                            // Trim instead.
                            string mediumSerialBits = (string)ReplaceText(TrimText(serial.ToString()), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560), "");
                            // Only a serial that is still non-empty after trimming and removal
                            // reaches the encoding step.
                            if (TextLength(mediumSerialBits) <= 0)
                            {
                                continue;
                            }
                            // Here the encoded bytes also go to anDS4iPju8 directly. The two bytes
                            // are then joined with += and not with ConcatText.
                            byte[] mediumSerialBytes = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.anDS4iPju8((byte[])GetBytes(GetUnicodeEncoding(), mediumSerialBits));
                            mediumSerialBits = mediumSerialBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                            mediumSerialBits += mediumSerialBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                            mediumSerialBits = mediumSerialBits.ToUpper();
                            // The media codes share serialCodes with the device and direct-read
                            // codes, so the same code from two sources is stored once.
                            if (!ListContains(serialCodes, mediumSerialBits))
                            {
                                AddToList(serialCodes, mediumSerialBits);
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
            /// stores it in cachedCode, whether the build succeeds or fails.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string GetCode()
            {
                // A non-empty cache skips every step below, including the iZ4eeQGpUvZtIQYKJnf
                // call.
                if (TextLength(cachedCode) > 0)
                {
                    return cachedCode;
                }
                try
                {
                    // The fixed flags true, true, true, false choose what BuildPlainSequenceA
                    // returns. That text is the only input to both byte arrays below.
                    string machineCode = (string)BuildPlainSequenceA(true, true, true, false);
                    byte[] firstHash = o1aFHjXkCD9Jx15xeU.Sha256(machineCode);
                    // iZ4eeQGpUvZtIQYKJnf runs between the two computations, and its result is not
                    // used here.
                    iZ4eeQGpUvZtIQYKJnf();
                    byte[] secondHash = o1aFHjXkCD9Jx15xeU.ReversedDigest.Compute(machineCode);
                    // machineCode is reset so that it can gather the formatted bytes, starting
                    // empty.
                    machineCode = "";
                    int index = 0;
                    // secondHash is formatted first and firstHash appended after it, so the
                    // leading characters, and often all 20 kept ones, come from secondHash.
                    while (index < secondHash.Length)
                    {
                        machineCode = (string)ConcatText(machineCode, secondHash[index].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                        index++;
                    }
                    int position = 0;
                    while (position < firstHash.Length)
                    {
                        machineCode += firstHash[position].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878));
                        position++;
                    }
                    // Only the first 20 characters are kept. Any exception in this block, from
                    // here or earlier, leads to the catch below.
                    machineCode = (string)SubText(machineCode, 0, 20);
                    // The nine parts place lHMSPqtidu(28872) between five four-character groups:
                    // for kept text ABCDEFGHIJKLMNOPQRST the result is ABCD, sep, EFGH, sep, IJKL,
                    // sep, MNOP, sep, QRST joined.
                    string[] parts = new string[9];
                    parts[0] = (string)SubText(machineCode, 0, 4);
                    parts[1] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parts[2] = (string)SubText(machineCode, 4, 4);
                    parts[3] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parts[4] = (string)SubText(machineCode, 8, 4);
                    parts[5] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parts[6] = (string)SubText(machineCode, 12, 4);
                    parts[7] = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    parts[8] = (string)SubText(machineCode, 16, 4);
                    machineCode = (string)ConcatAll(parts);
                    // The grouped code is stored only after every step succeeds, so a partial
                    // result is never cached.
                    cachedCode = machineCode;
                }
                catch
                {
                    // The fallback lHMSPqtidu(29614) is cached. If it is non-empty, later calls
                    // return it without trying the build again.
                    cachedCode = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(29614);
                }
                // Both paths return the same cachedCode field, so a caller cannot tell a built
                // code from the fallback by the return path alone.
                return cachedCode;
            }
        }
    }
}
