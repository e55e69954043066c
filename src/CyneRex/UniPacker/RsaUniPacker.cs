/*
 * Packs a string or byte array into one self-describing package and unpacks such packages. Packing
 * puts the packer's RSA public key and an RSA-encrypted check pattern into a fixed-layout header,
 * then a fresh AES key and IV, each sealed with the master key and again with every extra key. It
 * then adds a SHA1 signature of the AES ciphertext and the ciphertext itself. Unpacking walks the
 * same layout, finds a block the local master key can open, recovers AES, checks the signature
 * against the sender key read from the header, and keeps that key in _usedCrypter. A later pack
 * then also seals to that sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using NLog;

namespace CyneRex.UniPacker
{
    /// <summary>
    /// Представляет упаковщик и распаковщик на основе RSA и AES шифрования с функциями подписи данных
    /// </summary>
    public class RsaUniPacker
    {
        /// <summary>
        /// 2048-bit keys make every RSA-encrypted block and signature exactly 256 bytes, which is
        /// the fixed block size the unpacker cuts by.
        /// </summary>
        public const int KEY_SIZE_INT = 2048;
        public const string ERR_NO_VALID_KEY = "NO_VALID_KEY";

        /// <summary>
        /// Дефолтный мастер ключ для шифровальщика
        /// </summary>
        private readonly RSACryptoServiceProvider _masterKey;

        /// <summary>
        /// Holds the sender public key read from the header of the last unpacked package; it stays
        /// null until the first unpack, and packing then adds it as an extra recipient.
        /// </summary>
        private RSACryptoServiceProvider _usedCrypter;

        /// <summary>
        /// Дополнительные ключи шифровальщика
        /// </summary>
        private readonly List<RSACryptoServiceProvider> _allKeys;

        /// <summary>
        /// A 200-byte check pattern of ones: a block that decrypts to exactly these bytes proves
        /// the block was sealed to this key. 200 bytes stays under the 214-byte OAEP-SHA1 limit of
        /// a 2048-bit key.
        /// </summary>
        private readonly byte[] _pattern;

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();


        public static RSACryptoServiceProvider GenRSAProvider(int keysize)
        {
            return new RSACryptoServiceProvider(keysize);
        }

        /// <summary>
        /// Конструктор класса Unipacker.cs, используется для упаковки данных
        /// </summary>
        /// <param name="masterRSAKeys"></param>
        public RsaUniPacker(string masterRSAKeys)
        {

            _pattern = new byte[200];
            for (int i = 0; i < _pattern.Length; i++)
                _pattern[i] = 1;

            // With a null or empty key string the master key is the freshly generated random pair,
            // so only this instance can open what it packs.
            _masterKey = GenRSAProvider(KEY_SIZE_INT);
            if (!string.IsNullOrEmpty(masterRSAKeys))
                _masterKey.FromXmlString(masterRSAKeys);


            _allKeys = new List<RSACryptoServiceProvider>();

        }

        /// <summary>
        /// Конструктор класса Unipacker.cs, используется для распаковки данных
        /// </summary>
        /// <param name="masterRSAKeys"></param>
        /// <param name="otherKeyPairs"></param>
        public RsaUniPacker(string masterRSAKeys, IEnumerable<string> otherKeyPairs)
        {

            _pattern = new byte[200];
            for (int i = 0; i < _pattern.Length; i++)
                _pattern[i] = 1;

            _masterKey = GenRSAProvider(KEY_SIZE_INT);
            if (!string.IsNullOrEmpty(masterRSAKeys))
                _masterKey.FromXmlString(masterRSAKeys);

            _allKeys = new List<RSACryptoServiceProvider>();

            // Each extra key is parsed as XML into its own 2048-bit provider; a null list just
            // leaves the extra recipients empty.
            if (otherKeyPairs != null)
                foreach (string key in otherKeyPairs)
                {
                    RSACryptoServiceProvider provider = GenRSAProvider(KEY_SIZE_INT);
                    provider.FromXmlString(key);
                    _allKeys.Add(provider);
                }
        }

        public string GenKeysPair()
        {
            RSACryptoServiceProvider pair = GenRSAProvider(KEY_SIZE_INT);
            StringBuilder sb = new StringBuilder();
            // Output is the full private XML, a blank line, then the public-only XML; the pair is
            // cleared before returning, so only the text survives.
            sb.AppendLine(pair.ToXmlString(true));
            sb.AppendLine();
            sb.Append(pair.ToXmlString(false));

            pair.Clear();

            return sb.ToString();
        }

        /// <summary>
        /// Exposes the sender key taken from the most recently unpacked package, or null before any
        /// unpack.
        /// </summary>
        public RSACryptoServiceProvider CipherProvider
        {
            get
            {
                return _usedCrypter;
            }
        }

        #region public encrypt
        /// <summary>
        /// Упаковывает данные
        /// </summary>
        /// <param name="source">Открытый текст (строка) для шифрования</param>
        /// <returns></returns>
        public byte[] EncryptData(string source)
        {
            return packerData(source);
        }


        /// <summary>
        /// Упаковывает данные
        /// </summary>
        /// <param name="source">Открытый текст (массив байт) для шифрования</param>
        /// <returns></returns>
        public byte[] EncryptData(byte[] source)
        {
            return packerData(source);
        }

        /// <summary>
        /// dataobj must be a string or a byte array; anything else fails the byte[] cast. Every RSA
        /// block is 256 bytes and the trailer has no length, so the unpacker relies on this exact
        /// order: 512-byte key header, pattern, IV, key, count, per-key triples, signature,
        /// ciphertext.
        /// </summary>
        private byte[] packerData(object dataobj)
        {
            var overallData = new List<byte>();
            // The unpacker always cuts exactly 512 bytes and strips trailing zeros, so the public
            // key XML must fit in 512 ASCII bytes.
            var publicKeyHeader = new List<byte>(Encoding.ASCII.GetBytes(_masterKey.ToXmlString(false)));
            //дополняем публичный ключ нулями до 512 байт
            while (publicKeyHeader.Count < 512)
                publicKeyHeader.Add(0);

            RijndaelManaged aes = null;

            //заголовок
            try
            {
                overallData.AddRange(publicKeyHeader.ToArray());
                // OAEP padding is randomised, so these blocks differ on every pack even for the
                // same key and pattern.
                overallData.AddRange(_masterKey.Encrypt(_pattern, true));

                //Шифрование AES
                aes = new RijndaelManaged();
                // A new AES key and IV are made per package; Clear in the finally block wipes them
                // after use.
                aes.GenerateIV();
                aes.GenerateKey();

                //основной ключ
                overallData.AddRange(_masterKey.Encrypt(aes.IV, true));
                overallData.AddRange(_masterKey.Encrypt(aes.Key, true));

                // The last sender is put first so that a reply can be opened by it; it is removed
                // again after the triples are written so it does not build up in _allKeys.
                if (_usedCrypter != null)
                    _allKeys.Insert(0, _usedCrypter);

                //добавляем подписи
                overallData.AddRange(BitConverter.GetBytes(_allKeys.Count));
                // For each recipient key, three 256-byte blocks are written: pattern, IV, key.
                // With two extra keys this section is 4 + 2 × 768 = 1540 bytes.
                foreach (var key in _allKeys)
                {
                    overallData.AddRange(key.Encrypt(_pattern, true));
                    overallData.AddRange(key.Encrypt(aes.IV, true));
                    overallData.AddRange(key.Encrypt(aes.Key, true));
                }

                if (_usedCrypter != null)
                    _allKeys.Remove(_usedCrypter);

                byte[] raw;
                using (var msEncrypt = new MemoryStream())
                {
                    using (var csEncrypt = new CryptoStream(msEncrypt, aes.CreateEncryptor(aes.Key, aes.IV), CryptoStreamMode.Write))
                    {
                        // Strings go through a StreamWriter (UTF-8), which matches the
                        // StreamReader branch of the unpacker; byte arrays are written raw with no
                        // length prefix.
                        if (dataobj is string)
                        {
                            using (var swEncrypt = new StreamWriter(csEncrypt))
                                swEncrypt.Write(dataobj);
                        }
                        else
                        {
                            using (var swEncrypt = new BinaryWriter(csEncrypt))
                                swEncrypt.Write((byte[])dataobj);
                        }
                    }
                    raw = msEncrypt.ToArray();
                }

                //подпись зашифрованных данных мастер ключом
                overallData.AddRange(SignData(raw));
                // The signature comes before the ciphertext and covers only the ciphertext, not
                // the header or key blocks.
                overallData.AddRange(raw);

                return overallData.ToArray();
            }
            finally
            {
                if (aes != null)
                    aes.Clear();

            }
        }

        #endregion

        #region public decrypt
        /// <summary>
        /// Распаковывает данные
        /// </summary>
        /// <param name="sourceBytes">Пакет для распаковки</param>
        /// <returns>Пакет распакованных данных</returns>
        public RsaUniPackerResult DecryptData(byte[] sourceBytes)
        {
            return unpackerData(sourceBytes, false);
        }

        /// <summary>
        /// Распаковывает данные
        /// </summary>
        /// <param name="sourceBytes">Пакет для распаковки</param>
        /// <returns>Пакет распакованных данных</returns>
        public RsaUniPackerResult DecryptData2(byte[] sourceBytes)
        {
            return unpackerData(sourceBytes, true);
        }

        /// <summary>
        /// Never throws: any failure, including a package shorter than the offsets it cuts, sets
        /// IsErrorDecryption and stores the exception. binary picks how the plaintext becomes
        /// DecriptionResult.
        /// </summary>
        private RsaUniPackerResult unpackerData(byte[] source, bool binary = false)
        {
            var result = new RsaUniPackerResult();
            result.IsSigned = false;
            result.DecriptionResult = string.Empty;

            result.IsErrorDecryption = false;

            RijndaelManaged aes = new RijndaelManaged();
            var sourceBytes = new List<byte>(source);
            // _usedCrypter is reused across calls; each unpack overwrites it with the key of this
            // package's sender.
            if (_usedCrypter == null)
                _usedCrypter = GenRSAProvider(KEY_SIZE_INT);
            try
            {
                //отщипываем 512 байт заголовка
                var header = new List<byte>(source.Take(512));
                // For a 2048-bit key the fixed offsets are 512 header bytes, then 256 per RSA
                // block.
                sourceBytes.RemoveRange(0, 512);

                //убираем паддинг и получаем ключ
                while (header.Last() == 0)
                    header.RemoveAt(header.Count - 1);

                // Loads the sender's public key from the header with its zero padding stripped;
                // this key is only used to check the signature.
                _usedCrypter.FromXmlString(Encoding.ASCII.GetString(header.ToArray()));
                header.Clear();

                bool isDecryptKeyValid = false;


                //читаем заголовок.
                var keysBlob = new List<byte>(sourceBytes.Take(256));
                sourceBytes.RemoveRange(0, 256);

                // Starts as 200 zero bytes, which never match the pattern, so a failed decrypt
                // below leaves a non-matching token.
                var token = new byte[_pattern.Length];

                try
                {
                    // A block sealed to some other key makes Decrypt throw; that is swallowed so
                    // the extra-key blocks can be tried next.
                    token = _masterKey.Decrypt(keysBlob.ToArray(), true);
                }
                catch { }

                keysBlob.Clear();

                // If the local master key matches the sender's master key, the main IV and key
                // blocks are used and all extra-key triples are skipped as one range.
                if (isSigned(token))
                {
                    //основной ключ
                    var ivBlob = new List<byte>(sourceBytes.Take(256));
                    sourceBytes.RemoveRange(0, 256);
                    // Take(16) and Take(32) fit the 128-bit block and 256-bit key of
                    // RijndaelManaged.
                    aes.IV = _masterKey.Decrypt(ivBlob.ToArray(), true).Take(16).ToArray();
                    ivBlob.Clear();

                    var keyBlob = new List<byte>(sourceBytes.Take(256));
                    sourceBytes.RemoveRange(0, 256);
                    aes.Key = _masterKey.Decrypt(keyBlob.ToArray(), true).Take(32).ToArray();
                    keyBlob.Clear();

                    // The count is read in the platform's byte order by BitConverter, matching
                    // GetBytes on the packing side.
                    int keyCount = BitConverter.ToInt32(sourceBytes.ToArray().Take(4).ToArray(), 0);
                    sourceBytes.RemoveRange(0, 4); //удаляем длину

                    //удаляем подписи
                    sourceBytes.RemoveRange(0, keyCount * 3 * 256);

                    isDecryptKeyValid = true;
                }
                else
                {
                    //убираем 512 байт основного ключа
                    sourceBytes.RemoveRange(0, (256 * 2));
                    // Otherwise the master blocks are skipped and each extra-key triple is tried
                    // with the local master key, which works when this instance holds the private
                    // half of one of the sender's extra keys.
                    int keyCount = BitConverter.ToInt32(sourceBytes.ToArray().Take(4).ToArray(), 0);
                    sourceBytes.RemoveRange(0, 4); //удаляем длину
                    for (int i = 0; i < keyCount; i++)
                    {
                        //пробуем декриптовать используемый ключ

                        if (isDecryptKeyValid)
                        {
                            // After a match, the remaining triples are skipped whole so the cursor
                            // lands on the signature.
                            sourceBytes.RemoveRange(0, 3 * 256);
                            continue;
                        }

                        var tokenBlob = new List<byte>(sourceBytes.Take(256));
                        sourceBytes.RemoveRange(0, 256);

                        try
                        {
                            // If this Decrypt throws, token keeps the value from the previous
                            // attempt, which was already found not to match.
                            token = _masterKey.Decrypt(tokenBlob.ToArray(), true);
                        }
                        catch { }

                        tokenBlob.Clear();

                        if (isSigned(token))
                        {
                            //пробуем декриптовать ключ

                            var ivBlob = new List<byte>(sourceBytes.Take(256));
                            sourceBytes.RemoveRange(0, 256);
                            aes.IV = _masterKey.Decrypt(ivBlob.ToArray(), true).Take(16).ToArray();
                            ivBlob.Clear();

                            var keyBlob = new List<byte>(sourceBytes.Take(256));
                            sourceBytes.RemoveRange(0, 256);
                            aes.Key = _masterKey.Decrypt(keyBlob.ToArray(), true).Take(32).ToArray();
                            keyBlob.Clear();

                            isDecryptKeyValid = true;
                        }
                        else
                        {
                            // On a pattern mismatch the IV and key blocks of this triple are
                            // skipped unread.
                            sourceBytes.RemoveRange(0, (256 * 2));
                        }
                    }
                }

                // Reached when no block opened with the local key; the catch below turns this into
                // IsErrorDecryption.
                if (!isDecryptKeyValid)
                    throw new Exception("Ошибка при декриптовании AES ключа");

                //подпись
                var lastblob = new List<byte>(sourceBytes.Take(256));
                sourceBytes.RemoveRange(0, 256);

                // A bad signature only sets IsSigned to false; decryption still goes on.
                result.IsSigned = VerifyData(_usedCrypter, sourceBytes.ToArray(), lastblob.ToArray());

                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                using (var msDecrypt = new MemoryStream(sourceBytes.ToArray()))
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                {
                    // Binary mode reads 32768-byte chunks until a read returns fewer bytes, then
                    // packs the bytes into chars; text mode decodes the plaintext as a string.
                    if (binary)
                    {
                        var reader = new BinaryReader(csDecrypt);
                        var data = new List<byte>();
                        int size = 32768;
                        while (size == 32768)
                        {
                            var buff = new byte[32768];
                            size = reader.Read(buff, 0, 32768);
                            data.AddRange(buff.Take(size));
                        }

                        // The bytes are carried inside a string two per char, not decoded as text.
                        result.DecriptionResult = bytesToString(data.ToArray());
                    }
                    else
                    {
                        var reader = new StreamReader(csDecrypt);
                        result.DecriptionResult = reader.ReadToEnd();
                    }
                }

            }
            catch (Exception ex)
            {
                result.IsErrorDecryption = true;
                result.DecytionException = ex;
            }
            finally
            {
                if (aes != null)
                    aes.Clear();

                sourceBytes.Clear();

            }

            return result;

        }


        /// <summary>
        /// Copies raw bytes into chars two at a time, in memory order. With an odd length the last
        /// char gets one byte, for example 3 bytes become 2 chars, and the second char's other byte
        /// stays zero.
        /// </summary>
        private static string bytesToString(byte[] bytes)
        {
            var chars = new char[(bytes.Length + 1) / 2];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }


        #endregion

        #region sign data


        /// <summary>
        /// True when each byte equals the pattern byte at the same index. A longer sequence throws
        /// on the index and yields false; a shorter one passes if it matches the start of the
        /// pattern.
        /// </summary>
        private bool isSigned(IEnumerable<byte> data)
        {
            try
            {
                return !data.Where((b, i) => _pattern[i] != b).Any();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Подписывает массив данных закрытым ключом RSA
        /// </summary>
        /// <param name="dataToSign">Данные для подписывания</param>
        /// <returns>Подпись</returns>
        public byte[] SignData(byte[] dataToSign)
        {
            // Signing needs the private master key; on any failure 256 zero bytes are returned,
            // the length of a 2048-bit signature, so the package layout stays intact but
            // verification fails.
            try
            {
                var sha = new SHA1CryptoServiceProvider();
                return _masterKey.SignData(dataToSign, sha);
            }
            catch
            {
                return new byte[256];
            }
        }

        /// <summary>
        /// Проверяет подпись массива байт с помощью заданного ключа
        /// </summary>
        /// <param name="provider">Публичный ключ для проверки подписи</param>
        /// <param name="dataToVerify">Данные для проврки</param>
        /// <param name="signature">Подпись</param>
        /// <returns>Валидна ли подпись</returns>
        public static bool VerifyData(RSACryptoServiceProvider provider, byte[] dataToVerify, byte[] signature)
        {
            // SHA1 is used to match SignData; any exception, such as a malformed signature, is
            // reported as false.
            try
            {
                var sha = new SHA1CryptoServiceProvider();
                return provider.VerifyData(dataToVerify, sha, signature);
            }
            catch
            {
                return false;
            }
        }
        #endregion


        public static int PackerState = Int32.MaxValue;
        public static int SequentalErrors = 0;

    }

}
