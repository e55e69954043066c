using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Security.Cryptography;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace CyneRex.UniPacker
{
    public class RsaTemplatePacker
    {
        public const string ERR_NO_VALID_KEY = "NO_VALID_KEY";

        private readonly RSACryptoServiceProvider _masterProvider;
        private RSACryptoServiceProvider _signerProvider;
        private RSACryptoServiceProvider _partnerProvider;

        private readonly List<RSACryptoServiceProvider> _otherProviders;

        private readonly byte[] _lookup = new Byte[200];

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RSACryptoServiceProvider GetRsaCryptoServiceProvider(int keySize)
        {
            return new RSACryptoServiceProvider(keySize);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaTemplatePacker(string masterRSAKeys)
        {
            _masterProvider = GetRsaCryptoServiceProvider(2048); // 2048 - Most Secure. 1024 - Fastest.

            // if masterRSAKeys exist then load master keys
            if (!string.IsNullOrEmpty(masterRSAKeys))
            {
                _masterProvider.FromXmlString(masterRSAKeys);
            }
            _otherProviders = new List<RSACryptoServiceProvider>();

            // every byte of the token is 1
            for (int i = 0; i < _lookup.Length; i++)
            {
                _lookup[i] = 1;
            }
        }

        /// <remarks>
        /// master private/public keys and public keys of other recipients
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaTemplatePacker(string masterRSAKeys, IEnumerable<string> otherKeyPairs)
            : this(masterRSAKeys: masterRSAKeys)
        {
            if (otherKeyPairs != null)
            {
                foreach (var key in otherKeyPairs)
                {
                    var other = GetRsaCryptoServiceProvider(2048);
                    other.FromXmlString(key);
                    _otherProviders.Add(other);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitSignerProviderKeys(string keys)
        {
            _signerProvider = GetRsaCryptoServiceProvider(2048);
            _signerProvider.FromXmlString(keys);
        }

        /// <remarks>
        /// generate rsa key_pair. 
        /// PrivateKey and PublicKey
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenKeysPair()
        {
            RSACryptoServiceProvider rsaProvider = null;
            StringBuilder strBuilder = null;

            if (true)
            {
                rsaProvider = GetRsaCryptoServiceProvider(2048); // 2048 - Most Secure. 1024 - Fastest.

                strBuilder = new StringBuilder();
                strBuilder.AppendLine(rsaProvider.ToXmlString(true));
                strBuilder.AppendLine();
                strBuilder.Append(rsaProvider.ToXmlString(false));
                rsaProvider.Clear();
                return strBuilder.ToString();
            }
        }

        public RSACryptoServiceProvider CipherProvider
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _partnerProvider; }
        }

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
            while (masterPublicKey.Count < 512)
            {
                masterPublicKey.Add((byte)0);
            }
            result.AddRange(masterPublicKey.ToArray());

            // secret token
            result.AddRange(_masterProvider.Encrypt(_lookup, true));

            ////encryption aes which we use for template
            SymmetricAlgorithm sa = new RijndaelManaged();
            sa.GenerateIV();
            sa.GenerateKey();

            //aesPasswIV
            result.AddRange(_masterProvider.Encrypt(sa.IV, true));

            //aesPasswBytes secret aes password
            result.AddRange(_masterProvider.Encrypt(sa.Key, true));

            if (_partnerProvider != null)
            {
                _otherProviders.Insert(0, _partnerProvider);
            }

            // count and write "otherkeypairs"
            result.AddRange(BitConverter.GetBytes(_otherProviders.Count));

            // write secret_keys
            foreach (var other in _otherProviders)
            {
                result.AddRange(other.Encrypt(_lookup, true));
                result.AddRange(other.Encrypt(sa.IV, true));
                result.AddRange(other.Encrypt(sa.Key, true));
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
                using (var stream = new CryptoStream(buffer, sa.CreateEncryptor(sa.Key, sa.IV), CryptoStreamMode.Write))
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

            result.AddRange(encContent);

            // for prevent obtaining the key by brute force
            sa.Clear();

            return result.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RsaUniPackerResult DecryptData(byte[] sourceBytes)
        {
            RsaUniPackerResult r = new RsaUniPackerResult();
            r.IsSigned = false;
            r.DecriptionResult = string.Empty;
            r.IsErrorDecryption = false;

            SymmetricAlgorithm sa = new RijndaelManaged();
            var buffer = new List<byte>(sourceBytes);

            if (_partnerProvider == null)
            {
                _partnerProvider = GetRsaCryptoServiceProvider(2048);
            }

            try
            {
                // read public key of the sender
                var partnerKeyBytes = new List<byte>(sourceBytes.Take(512));
                buffer.RemoveRange(0, 512);

                // drop zero-bit
                while (partnerKeyBytes.Last() == (byte)0)
                {
                    partnerKeyBytes.RemoveAt(partnerKeyBytes.Count - 1);
                }

                // from XmlString
                _partnerProvider.FromXmlString(Encoding.ASCII.GetString(partnerKeyBytes.ToArray()));
                partnerKeyBytes.Clear();

                // check secret token
                bool signOk = false;
                List<byte> sign_256 = new List<byte>(buffer.Take(256));                
                buffer.RemoveRange(0, 256);
       
                byte[] hash = new Byte[_lookup.Length];                

                try
                {
                    hash = _masterProvider.Decrypt(sign_256.ToArray(), true);
                }
                catch
                { /* error token decryption */ }
                sign_256.Clear();

                if (IsTemplatesByte(hash))
                {
                    List<byte> AES_IV_256 = new List<byte>(buffer.Take(256));
                    buffer.RemoveRange(0, 256);
                    hash = _masterProvider.Decrypt(AES_IV_256.ToArray(), true).Take(16).ToArray();
                    AES_IV_256.Clear();

                    sa.IV = hash;

                    List<byte> AES_pass_256 = new List<byte>(buffer.Take(256));
                    buffer.RemoveRange(0, 256);

                    // read key
                    hash = _masterProvider.Decrypt(AES_pass_256.ToArray(), true).Take(32).ToArray();
                    AES_pass_256.Clear();

                    sa.Key = hash;                                      

                    // read other keypairs
                    int keyPairsLenth = System.BitConverter.ToInt32(buffer.Take(4).ToArray(), 0);
                    buffer.RemoveRange(0, 4);
                    // drop it becase already readed
                    buffer.RemoveRange(0, keyPairsLenth * 3 * 256);
                    signOk = true;                    
                }
                else
                {
                    buffer.RemoveRange(0, 512); // TM_pass and TM_IV

                    // read other keypairs size
                    int keyPairsLenth = System.BitConverter.ToInt32(buffer.Take(4).ToArray(), 0);
                    buffer.RemoveRange(0, 4);

                    for (int i = 0; i < keyPairsLenth; i++)
                    {
                        if (signOk)
                        {
                            buffer.RemoveRange(0, 256 * 3); //read only first till sign became true
                        }
                        else
                        {                            

                            // T_SECRET_KEY_256
                            sign_256 = new List<byte>(buffer.Take(256));
                            buffer.RemoveRange(0, 256);
                            
                            try
                            {
                                hash = _masterProvider.Decrypt(sign_256.ToArray(), true);
                            }
                            catch
                            {
                                /* error token decryption */
                            }
                            sign_256.Clear();

                            if (IsTemplatesByte(hash))
                            {
                                List<byte> AES_IV_256 = new List<byte>(buffer.Take(256));
                                buffer.RemoveRange(0, 256);
                                hash = _masterProvider.Decrypt(AES_IV_256.ToArray(), true).Take(16).ToArray();
                                AES_IV_256.Clear();
                                sa.IV = hash;

                                List<byte> T_AES_256 = new List<byte>(buffer.Take(256));
                                buffer.RemoveRange(0, 256);

                                // read key
                                hash = _masterProvider.Decrypt(T_AES_256.ToArray(), true).Take(32).ToArray();
                                T_AES_256.Clear();
                                sa.Key = hash;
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
                        throw new Exception("Error checking digital sign in message");
                    }
                }


                List<byte> cont_256 = new List<byte>(buffer.Take(256));
                buffer.RemoveRange(0, 256);

                r.IsSigned = VerifyRSA(_signerProvider, buffer.ToArray(), cont_256.ToArray());
                using (ICryptoTransform encryptor = sa.CreateDecryptor(sa.Key, sa.IV))
                using (var aesBytes = new MemoryStream(buffer.ToArray()))
                using (var stream = new CryptoStream(aesBytes, encryptor, CryptoStreamMode.Read))
                using (var streamReader = new StreamReader(stream))
                {
                    r.DecriptionResult = streamReader.ReadToEnd();
                }
            }
            catch (Exception exp)
            {
                r.IsErrorDecryption = true;
                r.DecytionException = exp;
            }
            finally
            {
                // for prevent obtaining the key by brute force
                sa.Clear();
                buffer.Clear();
            }

            return r;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsTemplatesByte(IEnumerable<byte> tokenBytes)
        {
            try
            {
                return !tokenBytes.Where((data, i) => _lookup[i] != data).Any();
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
                return this._signerProvider.SignData(content, new System.Security.Cryptography.SHA1CryptoServiceProvider());
            }
            catch
            {
                return new byte[256];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool VerifyRSA(RSACryptoServiceProvider rsaProvider, byte[] content, byte[] contentSign)
        {
            try
            {
                return rsaProvider.VerifyData(content, new System.Security.Cryptography.SHA1CryptoServiceProvider(), contentSign);
            }
            catch { return false; }
        }
    }
}
