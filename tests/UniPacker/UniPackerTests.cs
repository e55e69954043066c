/*
 * These xUnit tests cover three RSA packers: RsaUniPacker, RsaSimplePacker and RsaTemplatePacker.
 * Key pair A always packs and signs, B is the intended receiver, and C is an outsider whose
 * private key must be refused. The helpers build packets from A to B. Each test then opens a
 * packet with a receiver's private key and checks the error flags, IsSigned and whether the
 * payload comes back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using CyneRex.UniPacker;
using Xunit;

namespace Tests.UniPacker
{
    public class UniPackerTests
    {
        // [0] - закрытый ключ, [1] - открытый (как их отдаёт GenKeysPair)
        private static readonly string[] A = NewKeys(), B = NewKeys(), C = NewKeys();

        private static string[] NewKeys()
        {
            // GenKeysPair returns both keys in one string. Splitting on both '\r' and '\n' with
            // RemoveEmptyEntries works for CRLF or LF endings and leaves just the two keys. The
            // cast picks the constructor overload that takes a string.
            return new RsaUniPacker((string)null).GenKeysPair().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static byte[] UniPacket(string text)
        {
            // A's private key signs the packet, and the list names B's public key as the only
            // recipient.
            return new RsaUniPacker(A[0], new List<string> { B[1] }).EncryptData(text);
        }

        private static RsaSimplePackerResult SimplePack(byte[] data)
        {
            return new RsaSimplePacker(A[0]).Pack(data, B[1], default(RSAParameters));
        }

        private static byte[] TemplatePacket(string text)
        {
            var sender = new RsaTemplatePacker(A[0], new[] { B[1] });
            sender.InitSignerProviderKeys(A[0]);
            return sender.EncryptData(text);
        }

        private static RsaUniPackerResult TemplateRead(string receiverKey, byte[] packet)
        {
            var reader = new RsaTemplatePacker(receiverKey);
            reader.InitSignerProviderKeys(A[1]);
            return reader.DecryptData(packet);
        }

        // J20
        [Fact]
        public void UniPacker_RoundTripForOtherKey_IsSigned()
        {
            var result = new RsaUniPacker(B[0]).DecryptData(UniPacket("ответ сервера"));

            Assert.False(result.IsErrorDecryption);
            Assert.True(result.IsSigned);
            Assert.Equal("ответ сервера", result.DecriptionResult);
        }

        // J21
        [Fact]
        public void SimplePacker_PackUnPack_RoundTrip()
        {
            var data = Encoding.UTF8.GetBytes("простой пакет");
            var packed = SimplePack(data);
            // Passing A's public key makes UnPack check the signature against the known sender.
            var result = new RsaSimplePacker(B[0]).UnPack(packed.ResultBytes, A[1]);

            Assert.False(packed.IsCryptoError);
            Assert.True(result.IsSigned);
            Assert.False(result.IsCryptoError);
            Assert.Equal(data, result.ResultBytes);

            // без ключа отправителя подпись проверяется открытым ключом из пакета
            var embedded = new RsaSimplePacker(B[0]).UnPack(packed.ResultBytes);
            Assert.True(embedded.IsSigned);
            Assert.Equal(data, embedded.ResultBytes);
        }

        // J22
        [Fact]
        public void TemplatePacker_RoundTripForOtherKey_IsSigned()
        {
            var result = TemplateRead(B[0], TemplatePacket("шаблон"));

            Assert.False(result.IsErrorDecryption);
            Assert.True(result.IsSigned);
            Assert.Equal("шаблон", result.DecriptionResult);
        }

        [Fact]
        public void PacketForAnotherKey_IsRefused()
        {
            // C's key is not a recipient, so the test expects an error flag and an empty result
            // string rather than an exception.
            var uni = new RsaUniPacker(C[0]).DecryptData(UniPacket("не для C"));
            Assert.True(uni.IsErrorDecryption);
            Assert.Equal(string.Empty, uni.DecriptionResult);

            var template = TemplateRead(C[0], TemplatePacket("не для C"));
            Assert.True(template.IsErrorDecryption);
            Assert.Equal(string.Empty, template.DecriptionResult);
        }

        [Fact]
        public void ChangedByte_ClearsIsSigned()
        {
            // подпись проверяется до расшифровки, поэтому IsSigned = false и при ошибке расшифровки
            var uniPacket = UniPacket("целый текст");
            // XOR with 0xFF always changes the byte, whatever its value.
            uniPacket[uniPacket.Length - 1] ^= 0xFF;
            var uni = new RsaUniPacker(B[0]).DecryptData(uniPacket);
            Assert.False(uni.IsSigned);

            var templatePacket = TemplatePacket("целый текст");
            templatePacket[templatePacket.Length - 1] ^= 0xFF;
            var template = TemplateRead(B[0], templatePacket);
            Assert.False(template.IsSigned);

            var simplePacket = SimplePack(new byte[] { 1, 2, 3 }).ResultBytes;
            // Corrupting the first byte of a simple packet must give both a cleared IsSigned and
            // empty ResultBytes.
            simplePacket[0] ^= 0xFF;
            var simple = new RsaSimplePacker(B[0]).UnPack(simplePacket, A[1]);
            Assert.False(simple.IsSigned);
            Assert.Empty(simple.ResultBytes);
        }

        [Fact]
        public void SimplePacker_LengthLimit()
        {
            // The limit falls between 245 and 246 bytes, and oversized input throws instead of
            // setting IsCryptoError.
            Assert.False(SimplePack(new byte[245]).IsCryptoError);
            Assert.Throws<CryptographicException>(() => SimplePack(new byte[246]));
            // UnPack also throws on a 779-byte buffer.
            Assert.Throws<CryptographicException>(() => new RsaSimplePacker(B[0]).UnPack(new byte[779], A[1]));
        }

        [Fact]
        public void UniPacker_BinaryRoundTrip()
        {
            // The UTF-16 bytes go through the byte[] overload of EncryptData. The assertion
            // expects DecryptData2 to return the same text.
            var data = Encoding.Unicode.GetBytes("двоичный");
            var result = new RsaUniPacker(B[0]).DecryptData2(new RsaUniPacker(A[0], new List<string> { B[1] }).EncryptData(data));

            Assert.True(result.IsSigned);
            Assert.Equal("двоичный", result.DecriptionResult);
        }
    }
}
