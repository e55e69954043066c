/*
 * Loads licences through the plain and signed loaders of the licence type, and exercises the
 * managed RSA used to check signatures. Each instance gets its own temp folder, which Dispose
 * removes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using KqfWvB8lroiEAVZRmj;
using Security.Rsa;
using Xunit;
using Licence = KqfWvB8lroiEAVZRmj.o1aFHjXkCD9Jx15xeU.Xef4A8C1E6SK5wxFmHh;

namespace Tests.LicenseRuntime
{
    public class LicenceLoaderTests : IDisposable
    {
        static string L(int id) => je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(id);
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public LicenceLoaderTests() { Directory.CreateDirectory(folder); }
        public void Dispose() { Directory.Delete(folder, true); }

        [Fact]
        public void UnsignedLoaderReadsThePlainLicenceFile()
        {
            string path = Path.Combine(folder, "licence.ini");
            // Three sections and their keys are written with names from L, one key per line.
            File.WriteAllText(path,
                "[" + L(33502) + "]\n" + L(33538) + " = True\n" + L(36114) + " = data.db\n" + L(36616) + " = a|1|b|2\n" +
                "[" + L(36738) + "]\n" + L(38212) + " = 20240115\n" + L(37856) + " = " + L(39830) + "\n" +
                "[" + L(38948) + "]\n" + L(38966) + " = owner\n");

            var licence = new Licence();
            licence.LoadPlainFile(path);

            Assert.True(licence.TYNAhyoD0W);
            // The relative file name is resolved against the licence file's folder, joined with a
            // backslash.
            Assert.Equal(Path.GetDirectoryName(path) + "\\data.db", licence.DyMOkIYfdy);
            // "a|1|b|2" is read as alternating keys and values, so b maps to 2.
            Assert.Equal("2", licence.tfeDgK4xZI["b"]);
            // The eight-digit value is read as year, month and day.
            Assert.Equal(new DateTime(2024, 1, 15), licence.eHqOhWc4CL);
            Assert.Equal(o1aFHjXkCD9Jx15xeU.gjtF2bCkQDEXEpwQ2Tu.HbwYVQCayjX3fVWI2m4.Trial_Days, licence.enFDSuiUQh);
            Assert.Equal("owner", licence.T0sDbWpyKS);
        }

        [Fact]
        public void SignedLoaderRefusesAFileThatDoesNotVerify()
        {
            string path = Path.Combine(folder, "licence.lic");
            var bytes = new byte[256];
            // Seed 1 gives the same random bytes on every run.
            new Random(1).NextBytes(bytes);
            File.WriteAllBytes(path, bytes);

            var data = new Licence();
            var licence = new Licence();
            var holder = licence.ajLOcTOZ7y;
            licence.zVAAIjurmX(path, true, data);

            // Although the file fails, the ajLOcTOZ7y object is replaced and no entries are
            // loaded.
            Assert.NotSame(holder, licence.ajLOcTOZ7y);
            Assert.Empty(licence.tfeDgK4xZI);

            // The verifier comes from data's ajLOcTOZ7y through udTlIcAnJB.
            var verifier = (RsaInterop.ManagedRsa)data.ajLOcTOZ7y.udTlIcAnJB();
            Assert.False(o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I.GL4q18s01g(verifier, bytes, new byte[128]));
            // An all-zero 128-byte signature does not verify, and a null verifier also gives false
            // instead of throwing.
            Assert.False(o1aFHjXkCD9Jx15xeU.DjX4edi7JttgQxg02I.GL4q18s01g(null, bytes, new byte[128]));
        }

        [Fact]
        public void ImportedKeySetsTheBlockLength()
        {
            // A toy public key (497, 13): no licence key, only the arithmetic.
            var rsa = new RsaInterop.ManagedRsa();
            rsa.ImportParameters(new RSAParameters { Modulus = new byte[] { 0x01, 0xf1 }, Exponent = new byte[] { 13 } });

            // KeySize comes from the two modulus bytes (16 bits), even though 497 needs only 9.
            Assert.Equal(16, rsa.KeySize);
            // 4^13 mod 497: 4^8 mod 497 = 429; 429 × 256 = 109824, mod 497 = 484; 484 × 4 = 1936,
            // mod 497 = 445 = 0x01bd.
            Assert.Equal(new byte[] { 0x01, 0xbd }, rsa.EncryptValue(new byte[] { 0x00, 0x04 }));
            // A 3-byte signature against a 2-byte block does not verify.
            Assert.False(rsa.VerifyPkcs1Signature(new byte[16], new byte[3]));
            // An input equal to the modulus is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => rsa.EncryptValue(new byte[] { 0x01, 0xf1 }));
        }
    }
}
