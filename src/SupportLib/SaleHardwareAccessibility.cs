using System;
using System.Collections.Generic;
using System.Linq;
using InstInterface;

namespace SupportLib
{
    /// <summary>
    /// Класс обновления параметров продажи, отвечающих за доступность железа и связанные стоимости
    /// </summary>
    public class SaleHardwareAccessibility
    {
        /// <summary>
        /// Описание продажи
        /// </summary>
        public SaleDescription Sale { get; set; }

        /// <summary>
        /// Описание информации о железе
        /// </summary>
        public HardwareDescription Hardware { get; set; }

        /// <summary>
        /// Пользователь, от лица которого будут произведены операции
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// Список операций с продажей
        /// </summary>
        private readonly List<SaleOperations.ISaleOperation> operations;

        /// <summary>
        /// Информация об активируемом элементе оборудования
        /// </summary>
        private SaleOperations.ResultValue<HardwareDescription> hardwareValue = null;

        /// <summary>
        /// Доступен ли данный набор оборудования для подключения, т.н. проверка на доступность оборудования в наборе
        /// </summary>
        public bool IsAvailable { get; set; }

        /// <summary>
        /// Версия продукта
        /// </summary>
        public string ProductVersion { get; set; }

        /// <summary>
        /// Итоговая стоимость
        /// </summary>
        public Int32 Cost 
        { 
            // An unavailable set reports Int32.MaxValue, so when candidates are compared by cost
            // it never wins. The sum is not checked for overflow.
            get 
            {
                if (IsAvailable)
                    return operations.Sum(e => e.Cost);
                else
                    return Int32.MaxValue;
            } 
        }

        /// <summary>
        /// Код ошибки
        /// </summary>
        public ErrCode ErrorCode { get; set; }

        /// <summary>
        /// Основной конструктор
        /// </summary>
        public SaleHardwareAccessibility()
        {
            operations = new List<SaleOperations.ISaleOperation>();
        }

        /// <summary>
        /// Определение списка операций, необходимых для подключения оборудования к продаже
        /// </summary>
        public void DefineOperations()
        {
            // проверка параметров на null

            if (Sale == null)
                throw new ArgumentNullException("SaleHardwareAccessibility.DefineOperations: Sale is null");

            if (Hardware == null)
                throw new ArgumentNullException("SaleHardwareAccessibility.DefineOperations: Hardware is null");

            // Reset first so that an early return leaves the object unavailable with an empty
            // plan, never holding a plan from an earlier call.
            IsAvailable = false;
            operations.Clear();

            SaleOperations.ResultValue<HardwareDescription> addedValue = null;

            // элемент удаляемого оборудования
            HardwareDescription lastDeleted = null;

            // оборудования ещё нет в наборе - его нужно добавить
            if (!Sale.HardwareList.Contains(Hardware))
            {
                // набор заполнен - нужно удалить одно из оборудований
                if (Sale.HardwareLimit == Sale.HardwareList.Count)
                {
                    // удаление недоступно
                    if (Sale.CountOfAvailableRemovals == 0)
                    {
                        // The set is full and no removal is allowed, so binding is impossible and
                        // Cost reports Int32.MaxValue.
                        ErrorCode = ErrCode.CanNotDeleteHardware;
                        IsAvailable = false;
                        return;
                    }

                    // сортировка по дате использования
                    if (Sale.HardwareList.Count > 1)
                        Sale.HardwareList.Sort((e, f) => e.UsageDate.CompareTo(f.UsageDate));

                    // удаляем оборудование с самой старой датой использования
                    lastDeleted = Sale.HardwareList[0];

                    // The removal comes before the add, so when the operations run in list order
                    // the set is never over its limit.
                    operations.Add(new SaleOperations.RemoveHardwareSaleOperation() { HardwareValue = new SaleOperations.ResultValue<HardwareDescription>(lastDeleted) });
                }

                SaleOperations.AddHardwareSaleOperation addOp = new SaleOperations.AddHardwareSaleOperation();
                addOp.Base64HardwareFile = Hardware.Base64FileContent;
                addOp.ComputerName = Environment.MachineName;

                operations.Add(addOp);

                // The added item exists only after the add operation runs; this result holder is
                // shared with the later activation step, which reads it at execution time.
                addedValue = addOp.AddedHardware;
            }

            SaleOperations.ResultValue<HardwareDescription> activateValue = null;

            if (addedValue == null)
            {
                activateValue = new SaleOperations.ResultValue<HardwareDescription>();
                // Reached only when the hardware is already in the list, so Find is expected to
                // return a match with the same Id.
                activateValue.Value = Sale.HardwareList.Find(e => e.Id == Hardware.Id);

                // оборудование уже активировано
                if (activateValue.Value.IsActivated)
                {
                    IsAvailable = true;
                    // Already activated: no operations are queued, IsAvailable is true and Cost is
                    // 0.
                    hardwareValue = activateValue;
                    return;
                }
            }
            else
                activateValue = addedValue;

            // Counted after any planned add or removal has been queued but not yet run, so the
            // list still holds the oldest item even when it is about to be removed.
            List<HardwareDescription> hardwares = Sale.HardwareList.FindAll(e => e.IsActivated);

            // достигнут предел активаций - деактивируем оборудование с самой старой датой использования
            if (hardwares.Count == Sale.ActivatedLimit)
            {
                // сортировка по дате использования
                if (hardwares.Count > 1)
                    hardwares.Sort((e, f) => e.UsageDate.CompareTo(f.UsageDate));

                HardwareDescription oldestActivated = hardwares[0];

                // If the oldest activated item is the one already queued for removal, no separate
                // deactivation is added, so the slot is freed by the removal alone.
                if (oldestActivated != lastDeleted)
                    operations.Add(new SaleOperations.DeactivateHardwareSaleOperation() { HardwareValue = new SaleOperations.ResultValue<HardwareDescription>(oldestActivated) });
            }

            operations.Add(new SaleOperations.ActivateHardwareSaleOperation() { HardwareValue = activateValue });
            IsAvailable = true;

            hardwareValue = activateValue;
        }

        /// <summary>
        /// Выполнение всех операций
        /// </summary>
        /// <returns>Успешность выполнения всех операций</returns>
        public bool ExecuteOperations()
        {
            // копирование User и Sale в операции
            foreach (var item in operations)
            {
                item.Sale = this.Sale;
                item.User = User;
                // Operations run in list order and stop at the first failure. The steps that
                // already succeeded are not undone, and ErrorCode holds the failing step's code.
                if (!item.Do())
                {
                    ErrorCode = item.ErrorCode;
                    return false;
                }
            }

            ErrorCode = ErrCode.None;
            return true;
        }

        /// <summary>
        /// Получение файлов лицензий для данного набора
        /// </summary>
        /// <returns>Результат лицензии-ответа</returns>
        public License GetLicensesForThisAccessibility()
        {
            // The plan must have been built with DefineOperations first, because hardwareValue is
            // set only there.
            if (!IsAvailable)
                throw new ArgumentException("Invalid operation. Set available through Connect firstly.");

            if (hardwareValue.Value == null)
                throw new ArgumentException("Invalid operation. Hardware value is null");

            ErrCode outCode = ErrCode.None;

            // Uses the login and password hash of User, which must have been set before this call.
            var license = UserAreaFunctions.Instance.DownloadLiscenseFiles(User.Login, User.PasswordHash, ProductVersion, Sale, hardwareValue.Value, out outCode);

            ErrorCode = outCode;

            return license;
        }

        /// <summary>
        /// Получение строки о продаже
        /// </summary>
        /// <returns>Строка о продаже</returns>
        public override string ToString()
        {
            return string.Format("Product name: {0}. Macrodata: ({1}, {2}, {3})", Sale.ProductPackName, Sale.SaleDate, Sale.HardwareList.Count, Sale.HardwareLimit);
        }
    }
}
