using System;

namespace CyneRex.UniPacker
{
    /// <summary>
    /// Результат распаковки пакета RsaUniPacker (и RsaTemplatePacker)
    /// </summary>
    public class RsaUniPackerResult
    {
        /// <summary>
        /// Подпись данных верна
        /// </summary>
        public bool IsSigned { get; set; }

        /// <summary>
        /// Распакованный текст
        /// </summary>
        public string DecriptionResult { get; set; }

        /// <summary>
        /// Ошибка при распаковке
        /// </summary>
        public bool IsErrorDecryption { get; set; }

        /// <summary>
        /// Исключение, возникшее при распаковке
        /// </summary>
        public Exception DecytionException { get; set; }
    }
}
