using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using CyneRex.UniPacker;

namespace UniPackerExample
{
    /// <summary>
    /// Пример: отправитель A упаковывает текст для получателя B тремя упаковщиками, B читает его обратно
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// GenKeysPair возвращает закрытый ключ, пустую строку и открытый ключ: [0] - закрытый, [1] - открытый
        /// </summary>
        private static string[] NewKeys()
        {
            return new RsaUniPacker((string)null).GenKeysPair()
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static void Main()
        {
            string[] a = NewKeys();
            string[] b = NewKeys();

            // RsaUniPacker: пакет для мастер ключа A и открытого ключа B, подписан A
            byte[] uniPacket = new RsaUniPacker(a[0], new List<string> { b[1] }).EncryptData("Hello from A (RsaUniPacker)");
            RsaUniPackerResult uni = new RsaUniPacker(b[0]).DecryptData(uniPacket);
            Console.WriteLine("RsaUniPacker:      {0} (IsSigned={1}, {2} bytes)", uni.DecriptionResult, uni.IsSigned, uniPacket.Length);

            // RsaSimplePacker: зашифровано открытым ключом B, подписано A; B проверяет подпись открытым ключом A
            RsaSimplePackerResult packed = new RsaSimplePacker(a[0]).Pack(Encoding.UTF8.GetBytes("Hello from A (RsaSimplePacker)"), b[1], default(RSAParameters));
            RsaSimplePackerResult simple = new RsaSimplePacker(b[0]).UnPack(packed.ResultBytes, a[1]);
            Console.WriteLine("RsaSimplePacker:   {0} (IsSigned={1}, {2} bytes)", Encoding.UTF8.GetString(simple.ResultBytes), simple.IsSigned, packed.ResultBytes.Length);

            // RsaTemplatePacker: как RsaUniPacker, но подпись делает и проверяет ключ подписчика (здесь A)
            var templateSender = new RsaTemplatePacker(a[0], new[] { b[1] });
            templateSender.InitSignerProviderKeys(a[0]);
            byte[] templatePacket = templateSender.EncryptData("Hello from A (RsaTemplatePacker)");
            var templateReader = new RsaTemplatePacker(b[0]);
            templateReader.InitSignerProviderKeys(a[1]);
            RsaUniPackerResult template = templateReader.DecryptData(templatePacket);
            Console.WriteLine("RsaTemplatePacker: {0} (IsSigned={1}, {2} bytes)", template.DecriptionResult, template.IsSigned, templatePacket.Length);
        }
    }
}
