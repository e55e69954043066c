using System;
using System.Collections.Generic;

namespace SupportLib
{
    /// <summary>
    /// Описание продажи (покупки) пользователя, как её возвращает лицензионный сервер
    /// </summary>
    public class SaleDescription
    {
        public string Id { get; set; }

        public string ProductPackName { get; set; }

        public DateTime SaleDate { get; set; }

        /// <summary>
        /// Максимальное число компьютеров в продаже
        /// </summary>
        public int HardwareLimit { get; set; }

        /// <summary>
        /// Максимальное число одновременно активированных компьютеров
        /// </summary>
        public int ActivatedLimit { get; set; }

        /// <summary>
        /// Сколько раз ещё можно удалить компьютер из продажи
        /// </summary>
        public int CountOfAvailableRemovals { get; set; }

        /// <summary>
        /// Компьютеры, привязанные к продаже
        /// </summary>
        public List<HardwareDescription> HardwareList { get; } = new List<HardwareDescription>();
    }
}
