namespace SupportLib.SaleOperations
{
    /// <summary>
    /// Добавление компьютера в продажу (занимает свободное место в наборе)
    /// </summary>
    public class AddHardwareSaleOperation : ISaleOperation
    {
        public SaleDescription Sale { get; set; }

        public User User { get; set; }

        public int Cost
        {
            get { return 1; }
        }

        public ErrCode ErrorCode { get; private set; }

        /// <summary>
        /// Файл идентификации компьютера (Base64)
        /// </summary>
        public string Base64HardwareFile { get; set; }

        /// <summary>
        /// Имя, под которым компьютер будет виден в списке продажи
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// Добавленный компьютер: заполняется при выполнении, до того пустой
        /// </summary>
        public ResultValue<HardwareDescription> AddedHardware { get; } = new ResultValue<HardwareDescription>();

        public bool Do()
        {
            ErrCode errCode;
            AddedHardware.Value = UserAreaFunctions.Instance.AddHardware(User.Login, User.PasswordHash, Sale, Base64HardwareFile, ComputerName, out errCode);
            ErrorCode = errCode;
            return AddedHardware.Value != null;
        }
    }
}
