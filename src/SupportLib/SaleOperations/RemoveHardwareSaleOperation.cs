namespace SupportLib.SaleOperations
{
    /// <summary>
    /// Удаление компьютера из продажи. Число удалений ограничено (CountOfAvailableRemovals),
    /// поэтому это самая дорогая операция.
    /// </summary>
    public class RemoveHardwareSaleOperation : ISaleOperation
    {
        public SaleDescription Sale { get; set; }

        public User User { get; set; }

        public int Cost
        {
            get { return 3; }
        }

        public ErrCode ErrorCode { get; private set; }

        /// <summary>
        /// Удаляемый компьютер
        /// </summary>
        public ResultValue<HardwareDescription> HardwareValue { get; set; }

        public bool Do()
        {
            ErrCode errCode;
            bool result = UserAreaFunctions.Instance.RemoveHardware(User.Login, User.PasswordHash, Sale, HardwareValue.Value, out errCode);
            ErrorCode = errCode;
            return result;
        }
    }
}
