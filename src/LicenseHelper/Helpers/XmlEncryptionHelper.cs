using System;
using System.IO;
using System.Security.Cryptography;

namespace LicenseHelper.Helpers
{
    internal sealed partial class XmlEncryptionHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptData(MemoryStream encryptedData, byte[] key, bool search)
        {
            try
            {
                string sKey1 = f7NvpQy5Dy;

                if (search)
                    sKey1 = NqKvzMVl2k;

                byte[] keys = key;
                byte[] iv = new byte[sKey1.Length];

                for (int i = 0; i < sKey1.Length; i++)
                    iv[i] = Convert.ToByte(sKey1[i]);

                SymmetricAlgorithm SA = RijndaelManaged.Create();
                SA.Mode = CipherMode.CBC;

                ICryptoTransform ct = SA.CreateDecryptor(keys, iv);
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptData(byte[] clearData, byte[] key)
        {
            try
            {
                string sKey1 = f7NvpQy5Dy;

                byte[] IV = new byte[sKey1.Length];
                for (int i = 0; i < sKey1.Length; i++)
                    IV[i] = Convert.ToByte(sKey1[i]);

                SymmetricAlgorithm SA = RijndaelManaged.Create();
                SA.Mode = CipherMode.CBC;

                ICryptoTransform ct = SA.CreateEncryptor(key, IV);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                byte[] data = clearData;
                cs.Write(data, 0, data.Length);
                cs.FlushFinalBlock();
                byte[] buffer1 = ms.ToArray();
                ms.Close();
                cs.Close();
                return buffer1;
            }
            catch
            {
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptData(MemoryStream encryptedData, byte[] key)
        {
            try
            {
                string sKey1 = f7NvpQy5Dy;

                byte[] IV = new byte[sKey1.Length];
                for (int i = 0; i < sKey1.Length; i++)
                    IV[i] = Convert.ToByte(sKey1[i]);

                SymmetricAlgorithm SA = RijndaelManaged.Create();
                SA.Mode = CipherMode.CBC;

                ICryptoTransform ct = SA.CreateDecryptor(key, IV);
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MemoryStream DecryptStream(MemoryStream encryptedData, bool search)
        {
            try
            {
                string sKey1 = faPvWYnsw1;
                string sIv = f7NvpQy5Dy;

                if (search)
                {
                    sKey1 = qKJv2JLaxe;
                    sIv = NqKvzMVl2k;
                }

                byte[] keys = new byte[sKey1.Length];
                for (int i = 0; i < sKey1.Length; i++)
                    keys[i] = Convert.ToByte(sKey1[i]);

                byte[] iv = new byte[sIv.Length];
                for (int i = 0; i < sIv.Length; i++)
                    iv[i] = Convert.ToByte(sIv[i]);

                SymmetricAlgorithm sa = RijndaelManaged.Create();
                sa.Mode = CipherMode.CBC;

                ICryptoTransform ct = sa.CreateDecryptor(keys, iv);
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
                return null;
            }
        }
    }
}
