using System;

namespace SupportLib
{
    /// <summary>
    /// Описание компьютера (оборудования), привязанного к продаже. Компьютер определяется своим
    /// идентификатором на сервере: два описания с одним Id - один и тот же компьютер
    /// (по этому признаку SaleHardwareAccessibility ищет его в списке продажи).
    /// </summary>
    public class HardwareDescription
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public DateTime UsageDate { get; set; }

        public bool IsActivated { get; set; }

        /// <summary>
        /// Base64-содержимое файла идентификации, по которому компьютер был определён
        /// </summary>
        public string Base64FileContent { get; set; }

        public override bool Equals(object obj)
        {
            HardwareDescription other = obj as HardwareDescription;
            return other != null && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id == null ? 0 : Id.GetHashCode();
        }
    }
}
