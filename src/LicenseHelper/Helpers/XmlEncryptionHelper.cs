/*
 * Encrypts and decrypts byte buffers and streams with Rijndael in CBC mode with the default
 * padding, turning key and IV strings held in the class's fields into byte arrays one character
 * per byte. The search flag switches to the managed key and IV fields, so data decrypts only with
 * the flag value whose IV it was encrypted under; EncryptData always uses ivText. Failures are
 * swallowed: byte-returning methods give a one-element zero array and DecryptStream gives null.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace LicenseHelper.Helpers
{
    internal sealed partial class XmlEncryptionHelper
    {
        /// <summary>
        /// Decrypts with a caller-supplied key; only the IV is taken from the fields, chosen by the
        /// search flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptData(MemoryStream encryptedData, byte[] key, bool search)
        {
            try
            {
                string sIv = ivText;

                // When search is true managedIvText replaces ivText, so the result matches only
                // data encrypted with that IV.
                if (search)
                    sIv = managedIvText;

                byte[] iv = new byte[sIv.Length];

                // Each character's code becomes one byte, so 'A' (65) gives 0x41; a character
                // above 255 makes Convert.ToByte throw, which lands in the catch.
                for (int i = 0; i < sIv.Length; i++)
                    iv[i] = Convert.ToByte(sIv[i]);

                // Rijndael's default 128-bit block means the IV must be 16 bytes and the key 16,
                // 24 or 32 bytes, or CreateDecryptor throws.
                SymmetricAlgorithm sa = RijndaelManaged.Create();
                sa.Mode = CipherMode.CBC;

                ICryptoTransform ct = sa.CreateDecryptor(key, iv);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                byte[] data = encryptedData.ToArray();
                cs.Write(data, 0, data.Length);
                // Processes the last block and strips padding; a wrong key or IV, or truncated
                // input, usually throws here.
                cs.FlushFinalBlock();
                byte[] buffer = ms.ToArray();
                ms.Close();
                cs.Close();
                return buffer;
            }
            catch
            {
                // Any failure yields a one-element array holding zero rather than an exception.
                return new byte[1];
            }
        }

        /// <summary>
        /// Encrypts with the caller's key and always the ivText IV, so its output is reversed by
        /// the two-argument DecryptData or by the three-argument one with search false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptData(byte[] clearData, byte[] key)
        {
            try
            {
                string sIv = ivText;

                byte[] iv = new byte[sIv.Length];
                for (int i = 0; i < sIv.Length; i++)
                    iv[i] = Convert.ToByte(sIv[i]);

                SymmetricAlgorithm sa = RijndaelManaged.Create();
                sa.Mode = CipherMode.CBC;

                ICryptoTransform ct = sa.CreateEncryptor(key, iv);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                // FlushFinalBlock adds padding, so output length is the input rounded up to the
                // next multiple of 16, with a full extra block when already a multiple: 20 bytes
                // become 32, 16 become 32.
                cs.Write(clearData, 0, clearData.Length);
                cs.FlushFinalBlock();
                byte[] buffer = ms.ToArray();
                ms.Close();
                cs.Close();
                return buffer;
            }
            catch
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// Behaves exactly like the three-argument overload with search false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptData(MemoryStream encryptedData, byte[] key)
        {
            try
            {
                string sIv = ivText;

                byte[] iv = new byte[sIv.Length];
                for (int i = 0; i < sIv.Length; i++)
                    iv[i] = Convert.ToByte(sIv[i]);

                SymmetricAlgorithm sa = RijndaelManaged.Create();
                sa.Mode = CipherMode.CBC;

                ICryptoTransform ct = sa.CreateDecryptor(key, iv);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                byte[] data = encryptedData.ToArray();
                cs.Write(data, 0, data.Length);
                cs.FlushFinalBlock();
                byte[] buffer = ms.ToArray();
                ms.Close();
                cs.Close();
                return buffer;
            }
            catch
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// Unlike the other methods, both key and IV come from the fields, picked together by the
        /// search flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MemoryStream DecryptStream(MemoryStream encryptedData, bool search)
        {
            try
            {
                string sKey = keyText;
                string sIv = ivText;

                if (search)
                {
                    sKey = managedKeyText;
                    sIv = managedIvText;
                }

                // The key string goes through the same character-to-byte conversion as the IV, so
                // its length in characters is the key size in bytes.
                byte[] key = new byte[sKey.Length];
                for (int i = 0; i < sKey.Length; i++)
                    key[i] = Convert.ToByte(sKey[i]);

                byte[] iv = new byte[sIv.Length];
                for (int i = 0; i < sIv.Length; i++)
                    iv[i] = Convert.ToByte(sIv[i]);

                SymmetricAlgorithm sa = RijndaelManaged.Create();
                sa.Mode = CipherMode.CBC;

                ICryptoTransform ct = sa.CreateDecryptor(key, iv);
                MemoryStream dataMemStream = new MemoryStream();
                CryptoStream cs = new CryptoStream(dataMemStream, ct, CryptoStreamMode.Write);
                byte[] data = encryptedData.ToArray();
                cs.Write(data, 0, data.Length);
                cs.FlushFinalBlock();
                dataMemStream.Close();
                cs.Close();
                return dataMemStream;
            }
            catch
            {
                // Returns null rather than an empty stream on any failure, so callers must check
                // before use.
                return null;
            }
        }
    }
}
