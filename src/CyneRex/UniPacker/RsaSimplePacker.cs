/*
 * Builds and opens small RSA packages: Pack encrypts up to 245 bytes for a recipient's public key,
 * signs the ciphertext with this instance's master key, and appends the master public key. UnPack
 * reverses that layout: it splits the bytes into ciphertext, signature, modulus and exponent,
 * checks the signature, and only then decrypts with the master key. The master key therefore signs
 * outgoing packages and decrypts incoming ones. Both methods report failures through flags and an
 * Exception field on the result instead of throwing, apart from argument checks.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using NLog;
namespace CyneRex.UniPacker {
    public class RsaSimplePacker {
        private static readonly Logger LogInstance = LogManager.GetCurrentClassLogger();
        private readonly RSACryptoServiceProvider rsaInstance;

        public RsaSimplePacker(string masterKey) {
            rsaInstance = new RSACryptoServiceProvider(RsaUniPacker.KEY_SIZE_INT);
            // The key size passed above is replaced by whatever key the XML describes, so the XML
            // decides the real modulus length.
            rsaInstance.FromXmlString(masterKey);
        }

        public string ExportCurrentKey(bool exportPrivate) {
            // With exportPrivate true the XML includes the private parameters; with false it holds
            // only modulus and exponent.
            return rsaInstance.ToXmlString(exportPrivate);
        }

        // вход - массив с данными и xml-описанием ключа
        // выход - бинарные данные, которые можно дальше упаковать обычным упаковщиком
        // в упаковках также будет записан открытый ключ для идентификации ключа при распаковке
        public RsaSimplePackerResult Pack(byte[] dataBytes, string recipientKey, RSAParameters parameters) {
            RsaSimplePackerResult packerResult = default(RsaSimplePackerResult);
            if (dataBytes == null) {
                throw new ArgumentNullException("dataBytes");
            }

            if (recipientKey == null) {
                throw new ArgumentNullException("recipientKey");
            }

            if (dataBytes.Length > 245) {
                throw new CryptographicException("Data length must be below 245 bytes."); // 2048 bit / 8 - 11 bytes
            }

            // The flags start pessimistic, so any exception below leaves IsCryptoError true and
            // ResultBytes empty.
            packerResult.IsSigned = false;
            packerResult.IsCryptoError = true;
            packerResult.ResultBytes = new byte[0];

            try {
                using (var ms = new MemoryStream(771))
                using (var encryptor = new RSACryptoServiceProvider()) {
                    // A null recipientKey was rejected above, so the explicit RSAParameters are
                    // used only when the string is empty.
                    if (string.IsNullOrEmpty(recipientKey)) {
                        encryptor.ImportParameters(parameters);
                    }
                    else {
                        encryptor.FromXmlString(recipientKey);
                    }
                    // PKCS#1 v1.5 padding is used, and the ciphertext length equals the
                    // recipient's modulus length, which UnPack reads as exactly 256 bytes.
                    var encryptedBytes = encryptor.Encrypt(dataBytes, false);
                    ms.Write(encryptedBytes, 0, encryptedBytes.Length);

                    using (var sha1 = new SHA1CryptoServiceProvider()) {
                        // The ciphertext is signed rather than the plaintext, so UnPack can verify
                        // before it tries to decrypt.
                        var signature = rsaInstance.SignData(encryptedBytes, sha1);
                        ms.Write(signature, 0, signature.Length);
                        packerResult.IsSigned = true;
                    }
                    var publicKey = rsaInstance.ExportParameters(false);
                    // Modulus and exponent are written with no length prefix, so UnPack treats
                    // everything after byte 768 as the exponent.
                    ms.Write(publicKey.Modulus, 0, publicKey.Modulus.Length);
                    ms.Write(publicKey.Exponent, 0, publicKey.Exponent.Length);
                    packerResult.RsaParameters = publicKey;
                    packerResult.ResultBytes = ms.ToArray();
                    packerResult.IsCryptoError = false;
                }
            }
            catch (Exception e) {
                LogInstance.TraceException("RSA PACKER PACK EXCEPTION", e);
                packerResult.Exception = e;
            }

            return packerResult;
        }

        // на входе ожидаем бинарные данные и описание публичного ключа отправителя
        // на выходе - структура, в которой перечислены данные для упаковщика
        // если ключ, присланный в UnPack() не является ключом отправителя, возвращается структура со значением IsSigned = false
        public RsaSimplePackerResult UnPack(byte[] dataBytes, string senderKey = null) {
            RsaSimplePackerResult packerResult = default(RsaSimplePackerResult);
            if (dataBytes == null) {
                throw new ArgumentNullException("dataBytes");
            }

            if (dataBytes.Length > 778) {
                throw new CryptographicException("Data length must be below 245 bytes.");
            }

            packerResult.IsSigned = false;
            packerResult.IsCryptoError = true;
            packerResult.ResultBytes = new byte[0];

            try {
                using (var decryptor = new RSACryptoServiceProvider()) {
                    var xDataBytes = new byte[256];
                    // Input shorter than 512 bytes makes this copy or the next one throw, and the
                    // catch turns that into an error result.
                    Buffer.BlockCopy(dataBytes, 0, xDataBytes, 0, 256);

                    var signature = new byte[256];
                    Buffer.BlockCopy(dataBytes, 256, signature, 0, 256);

                    var modulus = new byte[256];
                    if (dataBytes.Length > 512)
                        Buffer.BlockCopy(dataBytes, 512, modulus, 0, 256);

                    // Example: a 771-byte package gives exponentSize 3, which is read from bytes
                    // 768 to 770.
                    var exponentSize = dataBytes.Length - 768;
                    if (exponentSize < 0)
                        exponentSize = 0;
                    var exponent = new byte[exponentSize];
                    // When the length is between 513 and 767, the modulus copy above throws before
                    // this line is reached.
                    if (dataBytes.Length > 512)
                        Buffer.BlockCopy(dataBytes, 768, exponent, 0, exponent.Length);

                    if (senderKey != null) {
                        decryptor.FromXmlString(senderKey);
                    }
                    else {
                        // Without senderKey, the signature is checked against the public key
                        // carried inside the package itself.
                        decryptor.ImportParameters(new RSAParameters { Modulus = modulus, Exponent = exponent });
                    }

                    using (var sha1 = new SHA1CryptoServiceProvider()) {
                        packerResult.IsSigned = decryptor.VerifyData(xDataBytes, sha1, signature);
                    }

                    if (packerResult.IsSigned) {
                        // Decryption uses the master key, so it succeeds only if this instance
                        // holds the private key the package was encrypted for.
                        packerResult.ResultBytes = rsaInstance.Decrypt(xDataBytes, false);
                        packerResult.IsCryptoError = false;
                    }
                }
            }
            catch (Exception e) {
                LogInstance.TraceException("RSA PACKER UNPACK EXCEPTION", e);
                packerResult.Exception = e;
            }

            return packerResult;
        }
    }
}
