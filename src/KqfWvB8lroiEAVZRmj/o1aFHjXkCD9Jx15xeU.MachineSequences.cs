/*
 * Builds four kinds of text key from values returned by other members of this class, each chosen
 * by one of four flags and taken in a fixed order. The two plain builders join the chosen values
 * and put the 28872 string only between pieces, so an empty start never gets a leading one. The
 * two hashed builders turn each chosen value into a segment: two digest bytes formatted with the
 * 28878 string, then the 28872 string. When a flag is off, that segment comes from a digest of the
 * text built so far, so it depends on every earlier segment. Both hashed builders end with two
 * bytes of a digest over the whole text.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace KqfWvB8lroiEAVZRmj {
    internal sealed partial class o1aFHjXkCD9Jx15xeU {
        /// <summary>
        /// Joins up to four values in the order first, second, third, fourth. For example, with
        /// first and second set and the checks taking their plain path, the result is the
        /// HEreUEyCY3NKmLFxgLi value, the 28872 string, then the V6nwEAyROGa4xm0PVCj value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildSequenceA(bool first, bool second, bool third, bool fourth)
        {
            // Starting from an empty string lets the TextLength checks below tell whether anything
            // has been added yet.
            string text = "";
            if (first)
                text = HEreUEyCY3NKmLFxgLi();
            // Once cleared, this stops the V6nwEAyROGa4xm0PVCj append and the whole third block,
            // whatever the third flag says.
            bool continueChecks = true;
            if (second)
            {
                // A separator is only needed when an earlier piece exists. With first off, the
                // second value starts the text bare.
                if (TextLength(text) > 0)
                {
                    AlwaysFalse();
                    if (!AlwaysTrue())
                    {
                        // On this path the YgNDXcykGTsh54OerVb value is joined with no separator,
                        // and continueChecks stops it from being added a second time by the third
                        // block.
                        text = (string)ConcatText(text, YgNDXcykGTsh54OerVb());
                        continueChecks = false;
                    }
                    else
                    {
                        text += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872);
                    }
                }
                if (continueChecks)
                    text = (string)ConcatText(text, V6nwEAyROGa4xm0PVCj());
            }
            // Requires both the flag and continueChecks, so the branch at 22 and the third flag
            // never both add the same value.
            if (continueChecks && third)
            {
                if (TextLength(text) > 0)
                    text = (string)ConcatText(text, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                text = (string)ConcatText(text, YgNDXcykGTsh54OerVb());
            }
            if (fourth)
            {
                // Each pass while AlwaysFalse() returns true appends the 28872 string twice around
                // another YgNDXcykGTsh54OerVb value, and then tests again. The loop ends only on
                // empty text or a false result.
                while (true)
                {
                    // With nothing before it, the fourth value goes in with no separator and the
                    // loop ends at once.
                    if (TextLength(text) <= 0)
                    {
                        text = (string)ConcatText(text, IumKuiynyrOWL6GID8p());
                        break;
                    }
                    text = (string)ConcatText(text, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                    if (!AlwaysFalse())
                    {
                        text = (string)ConcatText(text, IumKuiynyrOWL6GID8p());
                        break;
                    }
                    text = (string)ConcatText(text, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                    text = (string)ConcatText(text, YgNDXcykGTsh54OerVb());
                }
            }
            return text;
        }
        /// <summary>
        /// Same order as BuildSequenceA, but the second and third values are appended
        /// independently, with no flag that skips one, and the fourth uses ivlHKVyAxAvm7r4uPWp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildSequenceB(bool first, bool second, bool third, bool fourth)
        {
            // The text stays null unless AlwaysTrue() returns true, and the Length read below
            // needs a non-null string.
            string text = null;
            bool skipFlags = false;
            if (AlwaysTrue())
            {
                text = "";
                AlwaysTrue();
                // A true result here skips the first, second and third values and forces the
                // fourth-value append, even when fourth is false.
                if (AlwaysFalse())
                    skipFlags = true;
                else if (first)
                    text = HEreUEyCY3NKmLFxgLi();
            }
            if (!skipFlags)
            {
                if (second)
                {
                    if (TextLength(text) > 0)
                        text = (string)ConcatText(text, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                    text = (string)ConcatText(text, V6nwEAyROGa4xm0PVCj());
                }
                if (third)
                {
                    if (text.Length > 0)
                        text = (string)ConcatText(text, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                    text = (string)ConcatText(text, YgNDXcykGTsh54OerVb());
                }
            }
            // skipFlags alone is enough to reach this block, so the fourth-slot value is the only
            // content on that path.
            if (skipFlags || fourth)
            {
                if (TextLength(text) > 0)
                    text = (string)ConcatText(text, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                text = (string)ConcatText(text, ivlHKVyAxAvm7r4uPWp());
            }
            return text;
        }
        /// <summary>
        /// Produces segments in a fixed order: the first slot, then the second or machine slot,
        /// then the third slot, then the fourth slot, then a closing pair of digest bytes. Every
        /// Digest result indexed at 15 must be at least 16 bytes long, or the byte reads throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildHashedSequenceA(bool first, bool second, bool third, bool fourth)
        {
            string text = null;
            byte[] nameBytes = null, machineBytes = null, textBytes = null, suffixBytes = null, plainBytes = null, extraBytes = null, reverseBytes = null, resultBytes = null;
            bool appendMachine = false, appendSuffix = false, appendPlain = false;
            // The flags set below defer the machine, suffix and plain segments, so the order of
            // appends stays fixed whichever branch sets them.
            if (AlwaysTrue())
            {
                text = "";
                Ihr7FGyhau5sSrExFWE(true);
                AlwaysFalse();
                bool checkFlags = true;
                if (first)
                {
                    // Only bytes 3 and 11 of the digest are used. The 28872 string closes each
                    // segment so that the next one starts after it.
                    nameBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), HEreUEyCY3NKmLFxgLi()));
                    text = (string)ConcatText(text, nameBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    text = (string)ConcatText(text, nameBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                }
                else
                {
                    // With first off, the text begins as the raw 28886 string, not as a digest
                    // segment. Later digests of the text therefore cover that string.
                    text = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28886);
                    if (!AlwaysTrue())
                    {
                        appendPlain = true;
                        checkFlags = false;
                    }
                }
                if (checkFlags)
                {
                    if (second)
                    {
                        AlwaysFalse();
                        machineBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), CRivgx00u1()));
                        appendMachine = true;
                    }
                    else
                    {
                        // Hashing the text so far makes this segment depend on the first slot,
                        // using bytes 15 and 7 where the machine digest would use 3 and 11.
                        textBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), text));
                        AlwaysTrue();
                        if (AlwaysFalse())
                        {
                            appendSuffix = true;
                        }
                        else
                        {
                            text = (string)ConcatText(text, textBytes[15].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                            text = (string)ConcatText(text, textBytes[7].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                        }
                    }
                }
            }
            else
            {
                appendMachine = true;
            }
            if (appendMachine)
            {
                text = (string)ConcatText(text, machineBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = (string)ConcatText(text, machineBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
            }
            // The third slot is filled only when neither deferred segment has been chosen yet.
            // When third is off, a digest of the current text is used, reading bytes 2 and 14.
            if (!appendSuffix && !appendPlain)
            {
                if (third)
                {
                    suffixBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), YgNDXcykGTsh54OerVb()));
                    appendSuffix = true;
                }
                else
                {
                    plainBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), text));
                    appendPlain = true;
                }
            }
            if (appendSuffix)
            {
                text = (string)ConcatText(text, suffixBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = string.Concat(text, suffixBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
            }
            if (appendPlain)
            {
                text = (string)ConcatText(text, plainBytes[2].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = (string)ConcatText(text, plainBytes[14].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                AlwaysFalse();
            }
            // When fourth is off, bytes 1 and 9 of a digest of all the text built so far fill this
            // slot.
            if (fourth)
            {
                extraBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), Oq2mKUyd51p9i1ml9rj()));
                text = (string)ConcatText(text, extraBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = (string)ConcatText(text, extraBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
            }
            else
            {
                reverseBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), text));
                text = (string)ConcatText(text, reverseBytes[1].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = (string)ConcatText(text, reverseBytes[9].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
            }
            // The closing pair is taken after the fourth slot, so it covers every segment, and it
            // has no trailing 28872 string.
            resultBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), text));
            text = (string)ConcatText(text, resultBytes[1].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
            text = (string)ConcatText(text, resultBytes[9].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
            return text;
        }
        /// <summary>
        /// Follows the same slot order as BuildHashedSequenceA, with V6nwEAyROGa4xm0PVCj in the
        /// second slot and YODn55yOricSwxGGnrx in the fourth. It has no deferred flags, so each
        /// segment is appended right where its flag is tested.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildHashedSequenceB(bool first, bool second, bool third, bool fourth)
        {
            string text = "";
            byte[] nameBytes = null, valueBytes = null, textBytes = null, suffixBytes = null, plainBytes = null, extraBytes = null, unicodeBytes = null, resultBytes = null;
            Ihr7FGyhau5sSrExFWE(true);
            if (first)
            {
                nameBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), HEreUEyCY3NKmLFxgLi()));
                text = (string)ConcatText(text, nameBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = (string)ConcatText(text, nameBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                AlwaysFalse();
            }
            else
            {
                // As in the hashed A variant, the raw 28886 string starts the text when first is
                // off.
                text = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28886);
            }
            if (second)
            {
                valueBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), V6nwEAyROGa4xm0PVCj()));
                text = (string)ConcatText(text, valueBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = (string)ConcatText(text, valueBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
            }
            else
            {
                // Bytes 15 and 7 of a digest of the current text fill the second slot when second
                // is off, so the result depends on the first slot.
                textBytes = (byte[])Digest(((Encoding)GetUnicodeEncoding()).GetBytes(text));
                text = (string)ConcatText(text, textBytes[15].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = (string)ConcatText(text, textBytes[7].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
            }
            // Set only when the third-slot check fails. It skips the fourth slot and the first
            // closing byte, leaving just the final append at 261.
            bool reachedEnd = false;
            if (third)
            {
                // Uses Encoding.Unicode (UTF-16 little-endian) directly, not the result of
                // GetUnicodeEncoding().
                suffixBytes = (byte[])Digest(Encoding.Unicode.GetBytes(YgNDXcykGTsh54OerVb()));
                text = (string)ConcatText(text, suffixBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                if (AlwaysTrue())
                    text = (string)ConcatText(text, suffixBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                else
                    reachedEnd = true;
            }
            else
            {
                plainBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), text));
                text = (string)ConcatText(text, plainBytes[2].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                text = (string)ConcatText(text, plainBytes[14].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
            }
            if (!reachedEnd)
            {
                if (fourth)
                {
                    extraBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), YODn55yOricSwxGGnrx()));
                    text = (string)ConcatText(text, extraBytes[3].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    if (AlwaysTrue())
                        text = (string)ConcatText(text, extraBytes[11].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                }
                else
                {
                    // Hashes the whole accumulated text. Bytes 1 and 9 go in this slot, and the
                    // closing digest is then taken over the result.
                    unicodeBytes = (byte[])Digest(GetBytes(Encoding.Unicode, text));
                    text = (string)ConcatText(text, unicodeBytes[1].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
                    text = (string)ConcatText(text, unicodeBytes[9].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28872));
                }
                resultBytes = (byte[])Digest(GetBytes(GetUnicodeEncoding(), text));
                text = (string)ConcatText(text, resultBytes[1].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
            }
            // Appends the second closing byte, index 9, with no trailing 28872 string, so the key
            // ends in two formatted digest bytes.
            text = (string)ConcatText(text, resultBytes[9].ToString(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28878)));
            return text;
        }
    }
}
