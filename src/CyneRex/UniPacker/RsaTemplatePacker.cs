/*
 * Packs a text template into a byte package and unpacks it, using RSA to protect a fresh AES key
 * and IV, and an RSA signature over the AES ciphertext. EncryptData writes the sender's public
 * key, then a token, IV and key block for the master key and for every recipient (partner first),
 * then the signature and ciphertext. DecryptData walks that layout in the same order and takes AES
 * material from the first token block its master private key opens. It then verifies the signature
 * and decrypts the body. Each decrypted package sets the partner used by later EncryptData calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Security.Cryptography;
using System.IO;

namespace CyneRex.UniPacker
{
    public class RsaTemplatePacker
    {
        public const string ERR_NO_VALID_KEY = "NO_VALID_KEY";

        /// <summary>
        /// Holds this side's own key pair; with no key XML the constructor keeps a freshly
        /// generated key, so only this instance can open the master slot of packages it makes.
        /// </summary>
        private readonly RSACryptoServiceProvider _masterProvider;
        /// <summary>
        /// Signs outgoing ciphertext and verifies incoming ciphertext; it stays null until
        /// InitSignerProviderKeys, and then signing yields 256 zero bytes and verification reports
        /// false.
        /// </summary>
        private RSACryptoServiceProvider _signerProvider;
        /// <summary>
        /// Set only by DecryptData from the public key at the front of a package; EncryptData then
        /// adds it as the first recipient, so that sender can open the reply.
        /// </summary>
        private RSACryptoServiceProvider _partnerProvider;

        /// <summary>
        /// Extra recipients loaded from key XML; EncryptData writes one token, IV and key triple
        /// for each.
        /// </summary>
        private readonly List<RSACryptoServiceProvider> _otherProviders;

        /// <summary>
        /// 200 bytes of value 1, encrypted once per slot so a reader can tell which slot its key
        /// opens; 200 bytes fits the OAEP limit of a 2048-bit key (256 - 42 = 214 bytes).
        /// </summary>
        private readonly byte[] _token = new Byte[200];

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RSACryptoServiceProvider GetRsaCryptoServiceProvider(int keySize)
        {
            return new RSACryptoServiceProvider(keySize);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaTemplatePacker(string masterRSAKeys)
        {
            // DecryptData reads every RSA block as 256 bytes, which matches a 2048-bit key size.
            _masterProvider = GetRsaCryptoServiceProvider(RsaUniPacker.KEY_SIZE_INT); // 2048 - Most Secure. 1024 - Fastest.

            // if masterRSAKeys exist then load master keys
            if (!string.IsNullOrEmpty(masterRSAKeys))
            {
                // Replaces the generated key; the XML needs the private part for DecryptData to
                // open master or recipient slots.
                _masterProvider.FromXmlString(masterRSAKeys);
            }
            _otherProviders = new List<RSACryptoServiceProvider>();

            // every byte of the token is 1
            for (int i = 0; i < _token.Length; i++)
            {
                _token[i] = 1;
            }
        }

        /// <remarks>
        /// master private/public keys and public keys of other recipients
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaTemplatePacker(string masterRSAKeys, IEnumerable<string> otherKeyPairs)
            : this(masterRSAKeys: masterRSAKeys)
        {
            // A null list leaves only the master and, after a DecryptData call, the partner as
            // recipients.
            if (otherKeyPairs != null)
            {
                foreach (var key in otherKeyPairs)
                {
                    var other = GetRsaCryptoServiceProvider(RsaUniPacker.KEY_SIZE_INT);
                    // Public parameters are enough here, since these providers only encrypt.
                    other.FromXmlString(key);
                    _otherProviders.Add(other);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitSignerProviderKeys(string keys)
        {
            // The same provider both signs in SignContent and verifies in DecryptData, so signing
            // needs private parameters in the XML while verifying needs only public ones.
            _signerProvider = GetRsaCryptoServiceProvider(RsaUniPacker.KEY_SIZE_INT);
            _signerProvider.FromXmlString(keys);
        }

        /// <remarks>
        /// generate rsa key_pair. 
        /// PrivateKey and PublicKey
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenKeysPair()
        {
            RSACryptoServiceProvider rsaProvider = GetRsaCryptoServiceProvider(RsaUniPacker.KEY_SIZE_INT); // 2048 - Most Secure. 1024 - Fastest.

            StringBuilder strBuilder = new StringBuilder();
            // The result is the private XML, an empty line, then the public XML.
            strBuilder.AppendLine(rsaProvider.ToXmlString(true));
            strBuilder.AppendLine();
            strBuilder.Append(rsaProvider.ToXmlString(false));
            // Clears the throwaway provider; the pair survives only in the returned string.
            rsaProvider.Clear();
            return strBuilder.ToString();
        }

        public RSACryptoServiceProvider CipherProvider
        {
            // Null until DecryptData has run; afterwards it holds the last sender's public key, or
            // a generated key if that header could not be loaded.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _partnerProvider; }
        }

        /// <summary>
        /// With only the partner as recipient the header is 512 + 3 × 256 + 4 + 768 + 256 = 2308
        /// bytes, followed by the AES ciphertext.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptData(string source)
        {
            //  FORMAT
            // -------------------------------------------------
            // master public key xmlString (padded with zero bytes up to 512)
            // secret token encrypted with master
            // aesPasswIV encrypted with master
            // aesPasswBytes encrypted with master
            // count of keypairs
            // for each keypair (partner first): secret token, aesPasswIV, aesPasswBytes
            // digital sign of encrypted content [signer]

            //-------------------------------------------------
            // encrypted content body of template
            // -------------------------------------------------

            //good source https://security.stackexchange.com/questions/33434/rsa-maximum-bytes-to-encrypt-comparison-to-aes-in-terms-of-security
            //"RSA can encrypt as much data as long as the data is smaller than the modulus. 
            // The modulus is the first number of the public key and is usually 1024, 2048, or 4096-bits long. 
            // For a 2048-bit key, that is 256 bytes. Then you have the exponent of the public key. 
            // This is why RSA is usually used in combination with AES. AES simply encrypts data, using RSA to encrypt the AES key."

            List<byte> result = new List<byte>();

            // write master public key xmlString - 512 bytes
            List<byte> masterPublicKey = new List<byte>(Encoding.ASCII.GetBytes(_masterProvider.ToXmlString(false)));
            // Pads the key XML to a fixed 512-byte slot so the reader can cut it at a known
            // offset; the XML must not exceed 512 ASCII bytes or every later offset shifts.
            while (masterPublicKey.Count < 512)
            {
                masterPublicKey.Add(0);
            }
            result.AddRange(masterPublicKey.ToArray());

            // secret token
            result.AddRange(_masterProvider.Encrypt(_token, true));

            ////encryption aes which we use for template
            SymmetricAlgorithm aes = new RijndaelManaged();
            // New IV and key on every call, so each package has its own AES material.
            aes.GenerateIV();
            aes.GenerateKey();

            //aesPasswIV
            result.AddRange(_masterProvider.Encrypt(aes.IV, true));

            //aesPasswBytes secret aes password
            result.AddRange(_masterProvider.Encrypt(aes.Key, true));

            if (_partnerProvider != null)
            {
                // The partner is inserted only for the loop below and removed after it, so the
                // stored list is unchanged across calls and the partner always takes the first
                // slot.
                _otherProviders.Insert(0, _partnerProvider);
            }

            // count and write "otherkeypairs"
            result.AddRange(BitConverter.GetBytes(_otherProviders.Count));

            // write secret_keys
            foreach (var other in _otherProviders)
            {
                // Each recipient gets the same three blocks as the master in the same order, which
                // DecryptData relies on when it skips 768 bytes per triple.
                result.AddRange(other.Encrypt(_token, true));
                result.AddRange(other.Encrypt(aes.IV, true));
                result.AddRange(other.Encrypt(aes.Key, true));
            }

            if (_partnerProvider != null)
            {
                _otherProviders.Remove(_partnerProvider);
            }

            // encrypt message that we sign                        
            byte[] encContent = null;
            // encryption content
            using (MemoryStream buffer = new MemoryStream())
            {
                // Disposing the writer and CryptoStream before ToArray flushes the final padded
                // block into the buffer.
                using (var stream = new CryptoStream(buffer, aes.CreateEncryptor(aes.Key, aes.IV), CryptoStreamMode.Write))
                {
                    using (var writer = new StreamWriter(stream))
                    {
                        writer.Write(source);
                    }
                }
                encContent = buffer.ToArray();
            }

            // sign encryption content [not limit size]
            result.AddRange(this.SignContent(encContent));

            // The 256-byte signature precedes the ciphertext and covers only the ciphertext.
            result.AddRange(encContent);

            // for prevent obtaining the key by brute force
            aes.Clear();

            return result.ToArray();
        }

        /// <summary>
        /// Failures inside the try end up in IsErrorDecryption and DecytionException instead of
        /// being thrown; IsSigned only reports the signature check and does not stop decryption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaUniPackerResult DecryptData(byte[] sourceBytes)
        {
            RsaUniPackerResult result = new RsaUniPackerResult();
            result.IsSigned = false;
            result.DecriptionResult = string.Empty;
            result.IsErrorDecryption = false;

            SymmetricAlgorithm aes = new RijndaelManaged();
            var buffer = new List<byte>(sourceBytes);

            if (_partnerProvider == null)
            {
                _partnerProvider = GetRsaCryptoServiceProvider(RsaUniPacker.KEY_SIZE_INT);
            }

            try
            {
                // read public key of the sender
                var partnerKeyBytes = new List<byte>(sourceBytes.Take(512));
                // The working copy is consumed from the front, so each RemoveRange must match the
                // bytes just taken.
                buffer.RemoveRange(0, 512);

                // drop zero-bit
                while (partnerKeyBytes.Last() == 0)
                {
                    // Strips the zero padding; an all-zero slot empties the list and Last then
                    // throws, which ends in the error result.
                    partnerKeyBytes.RemoveAt(partnerKeyBytes.Count - 1);
                }

                // from XmlString
                _partnerProvider.FromXmlString(Encoding.ASCII.GetString(partnerKeyBytes.ToArray()));
                partnerKeyBytes.Clear();

                // check secret token
                bool signOk = false;
                List<byte> tokenBlock = new List<byte>(buffer.Take(256));                
                buffer.RemoveRange(0, 256);
       
                // Starts as 200 zero bytes, so a failed master decrypt leaves a value IsToken
                // rejects.
                byte[] decrypted = new Byte[_token.Length];                

                try
                {
                    decrypted = _masterProvider.Decrypt(tokenBlock.ToArray(), true);
                }
                catch
                { /* error token decryption */ }
                tokenBlock.Clear();

                // A match means this instance holds the private key the master slot was encrypted
                // for.
                if (IsToken(decrypted))
                {
                    List<byte> ivBlock = new List<byte>(buffer.Take(256));
                    buffer.RemoveRange(0, 256);
                    // Take(16) and Take(32) keep the 128-bit block and 256-bit key that
                    // RijndaelManaged generates by default.
                    decrypted = _masterProvider.Decrypt(ivBlock.ToArray(), true).Take(16).ToArray();
                    ivBlock.Clear();

                    aes.IV = decrypted;

                    List<byte> keyBlock = new List<byte>(buffer.Take(256));
                    buffer.RemoveRange(0, 256);

                    // read key
                    decrypted = _masterProvider.Decrypt(keyBlock.ToArray(), true).Take(32).ToArray();
                    keyBlock.Clear();

                    aes.Key = decrypted;                                      

                    // read other keypairs
                    int keyPairsLength = BitConverter.ToInt32(buffer.Take(4).ToArray(), 0);
                    buffer.RemoveRange(0, 4);
                    // drop it becase already readed
                    buffer.RemoveRange(0, keyPairsLength * 3 * 256);
                    signOk = true;                    
                }
                else
                {
                    // Skips the master IV and key blocks because the master token did not decrypt.
                    buffer.RemoveRange(0, 512); // aesPasswIV and aesPasswBytes encrypted with master

                    // read other keypairs size
                    int keyPairsLength = BitConverter.ToInt32(buffer.Take(4).ToArray(), 0);
                    buffer.RemoveRange(0, 4);

                    // Tries each recipient slot with this instance's own private key; the first
                    // triple whose token decrypts supplies the AES IV and key.
                    for (int i = 0; i < keyPairsLength; i++)
                    {
                        if (signOk)
                        {
                            // After a match the remaining triples are skipped whole, so the offset
                            // lands on the signature.
                            buffer.RemoveRange(0, 256 * 3); //read only first till sign became true
                        }
                        else
                        {                            

                            // secret token
                            tokenBlock = new List<byte>(buffer.Take(256));
                            buffer.RemoveRange(0, 256);
                            
                            try
                            {
                                decrypted = _masterProvider.Decrypt(tokenBlock.ToArray(), true);
                            }
                            catch
                            {
                                /* error token decryption */
                            }
                            tokenBlock.Clear();

                            if (IsToken(decrypted))
                            {
                                List<byte> ivBlock = new List<byte>(buffer.Take(256));
                                buffer.RemoveRange(0, 256);
                                decrypted = _masterProvider.Decrypt(ivBlock.ToArray(), true).Take(16).ToArray();
                                ivBlock.Clear();
                                aes.IV = decrypted;

                                List<byte> keyBlock = new List<byte>(buffer.Take(256));
                                buffer.RemoveRange(0, 256);

                                // read key
                                decrypted = _masterProvider.Decrypt(keyBlock.ToArray(), true).Take(32).ToArray();
                                keyBlock.Clear();
                                aes.Key = decrypted;
                                signOk = true;
                            }
                            else
                            {
                                // clear bytes
                                buffer.RemoveRange(0, 512);
                            }
                        }
                    }

                    if (!signOk)
                    {
                        // No slot opened, so the package was not encrypted for this key; the throw
                        // is turned into an error result by the outer catch.
                        throw new Exception("Error checking digital sign in message");
                    }
                }


                List<byte> signature = new List<byte>(buffer.Take(256));
                buffer.RemoveRange(0, 256);

                // What remains after the signature is exactly the ciphertext the sender signed;
                // with no signer key VerifyRSA returns false.
                result.IsSigned = VerifyRSA(_signerProvider, buffer.ToArray(), signature.ToArray());
                using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                using (var aesBytes = new MemoryStream(buffer.ToArray()))
                using (var stream = new CryptoStream(aesBytes, decryptor, CryptoStreamMode.Read))
                using (var streamReader = new StreamReader(stream))
                {
                    // A wrong key or IV usually fails on padding here and becomes an error result.
                    result.DecriptionResult = streamReader.ReadToEnd();
                }
            }
            catch (Exception exp)
            {
                result.IsErrorDecryption = true;
                result.DecytionException = exp;
            }
            finally
            {
                // for prevent obtaining the key by brute force
                aes.Clear();
                // Runs on success and failure alike, dropping the AES key and the copied package
                // bytes.
                buffer.Clear();
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsToken(IEnumerable<byte> tokenBytes)
        {
            try
            {
                // Compares each byte with _token at the same index; a longer input throws on the
                // index and yields false, while a shorter one is checked only over its own length.
                return !tokenBytes.Where((data, i) => _token[i] != data).Any();
            }
            catch { return false; }
        }

        /// <remarks>
        /// sign content with signerProvider PrivateKey
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private byte[] SignContent(byte[] content)
        {
            try
            {
                // SHA-1 digest signed with the signer's private key; the result is one modulus
                // long, 256 bytes for a 2048-bit key, which DecryptData reads back.
                return this._signerProvider.SignData(content, new SHA1CryptoServiceProvider());
            }
            catch
            {
                // Any failure, including an unset signer, returns 256 zero bytes so the signature
                // slot keeps its size; such a package later verifies as false.
                return new byte[256];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool VerifyRSA(RSACryptoServiceProvider rsaProvider, byte[] content, byte[] contentSign)
        {
            try
            {
                // A null provider or malformed signature throws and is reported as not signed.
                return rsaProvider.VerifyData(content, new SHA1CryptoServiceProvider(), contentSign);
            }
            catch { return false; }
        }
    }
}
