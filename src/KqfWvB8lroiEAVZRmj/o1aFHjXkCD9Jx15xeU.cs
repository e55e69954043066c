/*
 * Encrypts and decrypts data held in memory with a CBC-mode symmetric cipher, taking input from
 * whole files, UTF-8 text or byte buffers. The constructor fills a plain key/IV text pair and a
 * managed pair, and most methods pick one with a useManagedKey flag, turning each character into
 * one key or IV byte. The file helpers load the whole file into a MemoryStream and pass it to
 * Encrypt or c1ovqJ3dmW, so text written by EncryptTextToFile is read back by DecryptFileToText
 * through the managed pair. The encrypting methods catch their own errors, try to show a message
 * box and return a one-byte array, while c1ovqJ3dmW lets its exception reach the caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;

using System.Management;
using System.IO;
using System.Security.Cryptography;


using ICSharpCode.SharpZipLib.Zip;

namespace KqfWvB8lroiEAVZRmj
{
    internal sealed partial class o1aFHjXkCD9Jx15xeU
    {
        /// <summary>
        /// The key and IV texts stay empty until the constructor sets them. Each character becomes
        /// one byte, so a key text of 16, 24 or 32 characters gives a key size Rijndael accepts. An
        /// IV text must be 16 characters to match Rijndael's default 128-bit block.
        /// </summary>
        private string keyText = "";
        private string managedKeyText = "";
        private string ivText = "";
        private string managedIvText = "";
        private static string filteredAdapterValue;
        private static bool filteredAdapterValueRead;
        private static string adapterValue;
        private static bool adapterValueRead;
        private static string diskSerial;
        private static bool diskSerialRead;
        private static string machineName;
        private static bool machineNameRead;
        private static string mediaSerial;
        private static bool mediaSerialRead;
        private static string NaKssPVmxd;
        private static bool XEYsf2RlQg;
        private static string U6CsqQhktx;
        private static bool gN9sbnRs90;
        private static string MLvsAklt6J;
        private static bool eoasOL8otQ;
        private static string cyvsDwH4Li;
        private static bool KOdsN0gFm2;
        private static string McHsndU8GW;
        private static bool R8WsC2lYIQ;
        private static string j7vsXFlXKy;
        private static bool IVqsUqw933;
        private static string i2fsaZbvDV;
        private static bool tV2sQ1VaMR;
        private static string NuvsLasSBj;
        private static bool wAfsTU2eUd;
        private static string LTMsw22Fq4;
        private static bool yKMsmtuOci;

        internal void ComposeCheckValue()
        {
            string reference = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28360);
            if (reference.Length == 12)
            {
                reference += je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28412);
            }
        }

        public o1aFHjXkCD9Jx15xeU()
        {
            // c2w14chTTlYyxwToeNM runs before any key or IV text is assigned.
            c2w14chTTlYyxwToeNM();
            // This is the plain pair, used whenever useManagedKey is false.
            keyText = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28418);
            ivText = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28486);
            // This is the managed pair, used when useManagedKey is true; EncryptTextToFile and
            // DecryptFileToText always pick it.
            managedKeyText = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28522);
            managedIvText = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28590);
        }

        public byte[] EncryptFile(string path, bool useManagedKey)
        {
            FileStream fileStream;
            byte[] input;
            
            MemoryStream memoryStream;
            
            // FileShare.Read lets other readers keep the file open while it loads. Errors from
            // opening or reading the file are not caught here; only the cipher step inside Encrypt
            // catches.
            fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            input = new byte[fileStream.Length];
            fileStream.Read(input, 0, input.Length);
            // Encrypt reads the stream with ToArray, which copies every byte whatever the
            // Position, so the stream does not need rewinding after the write.
            memoryStream = new MemoryStream();
            memoryStream.Write(input, 0, input.Length);
            fileStream.Close();
            return Encrypt(memoryStream, useManagedKey);
        }

        public void EncryptTextToFile(string text, string path)
        {
            byte[] buffer;
            MemoryStream memoryStream;
            byte[] input;
            FileStream fileStream;
            buffer = Encoding.UTF8.GetBytes(text);
            memoryStream = new MemoryStream();
            memoryStream.Write(buffer, 0, buffer.Length);
            // This always uses the managed pair, so only c1ovqJ3dmW or DecryptFileToText with the
            // managed pair can read the file back.
            input = Encrypt(memoryStream, true);
            // path must include a directory part. The directory is created if it is missing and
            // left alone if it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // FileMode.Create truncates an existing file, so earlier content is replaced.
            fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            fileStream.Write(input, 0, input.Length);
            fileStream.Close();
        }

        public string DecryptFileToText(string path)
        {
            MemoryStream memoryStream;
            byte[] array;
            
            
            FileStream fileStream;
            
            
            byte[] input;
            
            fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            array = new byte[fileStream.Length];
            fileStream.Read(array, 0, array.Length);
            fileStream.Close();
            memoryStream = new MemoryStream();
            memoryStream.Write(array, 0, array.Length);
            // A wrong key or a damaged file throws from c1ovqJ3dmW and reaches the caller of this
            // method unchanged.
            input = c1ovqJ3dmW(memoryStream, true);
            // UTF-8 matches the encoding EncryptTextToFile uses, so the text round-trips.
            return Encoding.UTF8.GetString(input, 0, input.Length);
        }

        public byte[] DecryptWithKeyFile(string path, byte[] dataToDecrypt)
        {
            FileStream fileStream;
            
            
            byte[] array;
            fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            array = new byte[fileStream.Length];
            fileStream.Read(array, 0, array.Length);
            fileStream.Close();

            // The whole file content, whatever its length, is passed as the first argument to
            // DecryptWithKey, together with the caller's data.
            return DecryptWithKey(array, dataToDecrypt);
        }

        
        public byte[] Encrypt(MemoryStream ms, bool useManagedKey)
        {
            // num is never changed, so the error message always reports 0.
            int num = 0;

            try
            {
                string keyValue = this.keyText;
                string ivValue = this.ivText;
                if (useManagedKey)
                {
                    keyValue = this.managedKeyText;
                    ivValue = this.managedIvText;
                }
                // Convert.ToByte on a char throws OverflowException above 255, and that lands in
                // the catch below. For example, a 16-character key text becomes a 16-byte key.
                byte[] key = new byte[keyValue.Length];
                int i = 0;
                while (i < keyValue.Length)
                {
                    key[i] = Convert.ToByte(keyValue[i]);
                    i++;
                }
                byte[] iv = new byte[ivValue.Length];
                int k = 0;
                while (k < ivValue.Length)
                {
                    iv[k] = Convert.ToByte(ivValue[k]);
                    k++;
                }
                // Unlike the other methods here, the cipher comes from W0PScvuCEP() rather than
                // Rijndael.Create(). Only Mode is set in this method, so block size and padding
                // are whatever that call returns.
                SymmetricAlgorithm algorithm = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.W0PScvuCEP();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform icryptoTransform = algorithm.CreateEncryptor(key, iv);
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, icryptoTransform, CryptoStreamMode.Write);
                byte[] memoryStreamBuffer = ms.ToArray();
                cryptoStream.Write(memoryStreamBuffer, 0, memoryStreamBuffer.Length);
                // FlushFinalBlock pads and writes the last block; without it the output would lack
                // its tail. The result is read only after this call.
                cryptoStream.FlushFinalBlock();
                byte[] encryptedData = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                return encryptedData;
            }
            catch (Exception ex)
            {
                try
                {
                    // The message joins two looked-up strings, the counter and the exception text.
                    // The inner empty catch keeps a failure to show the box from escaping.
                    MessageBox.Show(string.Concat(new string[]
                    {
                        je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28626),
                        num.ToString(),
                        je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560),
                        ex.ToString()
                    }));
                }

                catch
                {
                }
            }
            // This line is reached only after a failure, so callers get a one-element array
            // instead of an exception.
            return new byte[1];
        }

        public byte[] EncryptWithKeyAndIv(byte[] data, byte[] initVector, byte[] password)
        {
            int num = 0;

            try
            {
                // The key and IV are used exactly as given. Rijndael takes 16, 24 or 32 key bytes
                // and, at its default block, a 16-byte IV. Any other length makes CreateEncryptor
                // throw into the catch.
                byte[] key = password;
                byte[] IV = initVector;
                SymmetricAlgorithm sa = Rijndael.Create();
                sa.Mode = CipherMode.CBC;
                ICryptoTransform ct = sa.CreateEncryptor(key, IV);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                byte[] destCodeTab = data;
                cs.Write(destCodeTab, 0, destCodeTab.Length);
                cs.FlushFinalBlock();
                byte[] encryptedData = ms.ToArray();
                ms.Close();
                cs.Close();
                return encryptedData;
            }
            catch (Exception ex)
            {
                try
                {
                    MessageBox.Show(string.Concat(new string[]
                    {
                        je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28626),
                        num.ToString(),
                        je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560),
                        ex.ToString()
                    }));
                }

                catch
                {
                }
            }
            return new byte[1];
        }

        public byte[] EncryptBytes(byte[] msgToCrypt, bool useManagedKey)
        {
            int num = 0;
            string keyValue;
            string ivValue;
            byte[] key;
            byte[] fIV;
            SymmetricAlgorithm sa;
            ICryptoTransform ct;
            MemoryStream ms;
            CryptoStream cs;
            byte[] array;
            byte[] array2;
            try
            {
                keyValue = this.keyText;
                ivValue = this.ivText;
                if (useManagedKey)
                {
                    keyValue = this.managedKeyText;
                    ivValue = this.managedIvText;
                }
                // This uses the same character-to-byte conversion and key choice as Encrypt, but
                // the cipher here is always Rijndael.Create().
                key = new byte[keyValue.Length];
                for (int i = 0; i < keyValue.Length; i++)
                {
                    key[i] = Convert.ToByte(keyValue[i]);
                }
                fIV = new byte[ivValue.Length]; int num2 = 0;
                while (num2 < ivValue.Length)
                {
                    fIV[num2] = Convert.ToByte(ivValue[num2]);
                    num2++;
                }
                sa = Rijndael.Create();
                sa.Mode = CipherMode.CBC;
                ct = sa.CreateEncryptor(key, fIV);
                ms = new MemoryStream();
                cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                array = msgToCrypt;
                cs.Write(array, 0, array.Length);
                // Rijndael pads with PKCS7 by default, so output is input rounded up to the next
                // 16 bytes, with a full extra block when input is already aligned. For example, 20
                // bytes encrypt to 32, and 16 bytes also encrypt to 32.
                cs.FlushFinalBlock();
                array2 = ms.ToArray();
                ms.Close();
                cs.Close();
                return array2;
            }
            catch (Exception ex)
            {
                try
                {
                    MessageBox.Show(string.Concat(new string[] { je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28626), num.ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560), ex.ToString() }));
                }
                catch { }
            }
            return new byte[1];
        }


        public byte[] EncryptWithKey(MemoryStream msgToCrypt, byte[] keyBytes, bool useManagedKey)
        {
            int num2 = 0;
            string ivValue;
            byte[] key;
            byte[] fIV;
            int num;
            SymmetricAlgorithm sa;
            ICryptoTransform ct;
            MemoryStream ms;
            CryptoStream cs;
            byte[] array;
            byte[] array2;
            try
            {
                // Only the IV follows useManagedKey; the key comes from keyBytes. A keyBytes
                // length other than 16, 24 or 32 therefore ends in the catch.
                ivValue = this.ivText;
                if (useManagedKey)
                {
                    ivValue = this.managedIvText;
                }
                key = keyBytes;
                fIV = new byte[ivValue.Length];
                for (num = 0; num < ivValue.Length; num++)
                {
                    fIV[num] = Convert.ToByte(ivValue[num]);
                }
                sa = Rijndael.Create();
                sa.Mode = CipherMode.CBC;
                ct = sa.CreateEncryptor(key, fIV);
                ms = new MemoryStream();
                cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                // ToArray copies the caller's whole stream regardless of its Position.
                array = msgToCrypt.ToArray();
                cs.Write(array, 0, array.Length);
                cs.FlushFinalBlock();
                array2 = ms.ToArray();
                ms.Close();
                cs.Close();
                return array2;
            }
            catch (Exception ex)
            {
                try
                {
                    MessageBox.Show(string.Concat(new string[] { je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(28626), num2.ToString(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560), ex.ToString() }));
                }
                catch { }
            }
            return new byte[1];
        }

        
        public byte[] DecryptFile(string path, bool useManagedKey)
        {
            byte[] input;
            MemoryStream memoryStream;
            FileStream fileStream;
            // File errors propagate to the caller. Only failures inside c1ovqJ3dmW are then
            // rethrown from its own catch.
            fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            input = new byte[fileStream.Length];
            fileStream.Read(input, 0, input.Length);
            memoryStream = new MemoryStream();
            memoryStream.Write(input, 0, input.Length);
            fileStream.Close();
            return c1ovqJ3dmW(memoryStream, useManagedKey);
        }
        
        public byte[] c1ovqJ3dmW(MemoryStream ms, bool useManagedKey)
        {
            string keyValue;
            string IV;
            byte[] key;
            byte[] iV;
            SymmetricAlgorithm symmetricAlgorithm;
            ICryptoTransform icryptoTransform;
            MemoryStream memoryStream;
            CryptoStream cryptoStream;
            byte[] memoryStreamBuffer;
            byte[] decryptedtData;
            
            try
            {
                keyValue = this.keyText;
                IV = this.ivText;
                if (useManagedKey)
                {
                    keyValue = this.managedKeyText;
                    IV = this.managedIvText;
                }
                key = new byte[keyValue.Length];
                for (int num2 = 0; num2 < keyValue.Length; num2++)
                {
                    key[num2] = Convert.ToByte(keyValue[num2]);
                }
                iV = new byte[IV.Length];
                for (int num = 0; num < IV.Length; num++)
                {
                    iV[num] = Convert.ToByte(IV[num]);
                }
                // The key selection and cipher match EncryptBytes, so this reverses EncryptBytes
                // output made with the same flag. It also reverses EncryptWithKey output when
                // keyBytes equal the bytes of the chosen key text.
                symmetricAlgorithm = Rijndael.Create();
                symmetricAlgorithm.Mode = CipherMode.CBC;
                icryptoTransform = symmetricAlgorithm.CreateDecryptor(key, iV);
                memoryStream = new MemoryStream();
                cryptoStream = new CryptoStream(memoryStream, icryptoTransform, CryptoStreamMode.Write);
                memoryStreamBuffer = ms.ToArray();
                cryptoStream.Write(memoryStreamBuffer, 0, memoryStreamBuffer.Length);
                // The padding is checked and stripped here. A wrong key or altered data usually
                // throws CryptographicException at this call, and input whose length is not a
                // multiple of 16 also fails.
                cryptoStream.FlushFinalBlock();
                // The result is read before the streams close. The decrypted length is the input
                // length minus the removed padding, for example 32 bytes back to 20.
                decryptedtData = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                return decryptedtData;
            }
            catch
            {
                // Data that does not decrypt (corrupt, or made with another key) is an error for
                // the caller, not a one-byte result.
                throw;
            }
        } 
    }
}
