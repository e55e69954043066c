using System;
using System.Security.Cryptography;

namespace CyneRex.UniPacker
{
    /// <summary>
    /// Результат упаковки или распаковки RsaSimplePacker
    /// </summary>
    public struct RsaSimplePackerResult
    {
        /// <summary>
        /// Подпись сделана (Pack) или верна (UnPack)
        /// </summary>
        public bool IsSigned { get; set; }

        /// <summary>
        /// Ошибка шифрования или расшифровки
        /// </summary>
        public bool IsCryptoError { get; set; }

        /// <summary>
        /// Упакованные или распакованные данные
        /// </summary>
        public byte[] ResultBytes { get; set; }

        /// <summary>
        /// Открытый ключ отправителя, записанный в пакет
        /// </summary>
        public RSAParameters RsaParameters { get; set; }

        /// <summary>
        /// Исключение, возникшее при упаковке или распаковке
        /// </summary>
        public Exception Exception { get; set; }
    }
}
