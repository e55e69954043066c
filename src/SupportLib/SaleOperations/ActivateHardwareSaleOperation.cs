namespace SupportLib.SaleOperations
{
    /// <summary>
    /// Активация компьютера в продаже
    /// </summary>
    public class ActivateHardwareSaleOperation : ISaleOperation
    {
        public SaleDescription Sale { get; set; }

        public User User { get; set; }

        public int Cost
        {
            get { return 1; }
        }

        public ErrCode ErrorCode { get; private set; }

        /// <summary>
        /// Активируемый компьютер (значение может появиться только при выполнении предыдущей операции добавления)
        /// </summary>
        public ResultValue<HardwareDescription> HardwareValue { get; set; }

        public bool Do()
        {
            ErrCode errCode;
            bool result = UserAreaFunctions.Instance.SetHardwareActivateStatus(User.Login, User.PasswordHash, Sale, HardwareValue.Value, true, out errCode);
            ErrorCode = errCode;
            return result;
        }
    }
}
