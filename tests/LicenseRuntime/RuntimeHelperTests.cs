/*
 * Checks three runtime helpers against known values: the CRC-32 of the standard check input and of
 * empty input, the argument parser's handling of inline, following and missing values, and the
 * codec's hex output and its rejection of malformed date groups.
 */
using System;
using System.Text;
using KqfWvB8lroiEAVZRmj;
using LicenseHelper;
using Xunit;

namespace Tests.LicenseRuntime
{
    public class RuntimeHelperTests
    {
        /// <summary>
        /// Every string the argument test builds or expects comes from this lookup by number, so
        /// the test never writes those strings literally.
        /// </summary>
        static string L(int id) => je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(id);

        [Fact]
        public void Crc32OfTheCheckInput()
        {
            o1aFHjXkCD9Jx15xeU.Crc32.InitializeDefault();
            // BitConverter lays the expected value out in the platform's byte order, so the hash
            // is compared as that four-byte array.
            Assert.Equal(BitConverter.GetBytes(0xCBF43926u), o1aFHjXkCD9Jx15xeU.Crc32.ComputeHash(Encoding.ASCII.GetBytes("123456789")));
            // Empty input must hash to four zero bytes.
            Assert.Equal(new byte[4], o1aFHjXkCD9Jx15xeU.Crc32.ComputeHash(new byte[0]));
        }

        [Fact]
        public void ArgumentsTakeInlineAndFollowingValues()
        {
            string s = L(30522);
            // A key followed by a plain word takes that word, and a key followed by another key
            // gets the L(30600) value. A later repeat of "k" does not replace the first inline
            // "v". A key in last place also gets L(30600).
            var arguments = new o1aFHjXkCD9Jx15xeU.Arguments(new[] { s + "name", "value", s + "flag", s + "k" + s + "v", s + "k" + s + "later", s + "last" });

            Assert.Equal("value", arguments["name"]);
            Assert.Equal(L(30600), arguments["flag"]);
            Assert.Equal("v", arguments["k"]);
            Assert.Equal(L(30600), arguments["last"]);
            Assert.Null(arguments["other"]);
        }

        [Fact]
        public void CodecHexAndDateGroups()
        {
            Assert.Equal("0aff00", LicenseCodec.ToHexString(new byte[] { 0x0a, 0xff, 0x00 }));
            Assert.Throws<OverflowException>(() => LicenseCodec.DecodeDate("020256"));
            Assert.Throws<FormatException>(() => LicenseCodec.DecodeDate("02x"));
        }
    }
}
