namespace SupportLib.SaleOperations
{
    /// <summary>
    /// Снятие активации с компьютера: другой компьютер пользователя теряет доступ,
    /// поэтому операция дороже добавления в свободное место.
    /// </summary>
    public class DeactivateHardwareSaleOperation : ISaleOperation
    {
        public SaleDescription Sale { get; set; }

        public User User { get; set; }

        public int Cost
        {
            get { return 2; }
        }

        public ErrCode ErrorCode { get; private set; }

        /// <summary>
        /// Компьютер, с которого снимается активация
        /// </summary>
        public ResultValue<HardwareDescription> HardwareValue { get; set; }

        public bool Do()
        {
            ErrCode errCode;
            bool result = UserAreaFunctions.Instance.SetHardwareActivateStatus(User.Login, User.PasswordHash, Sale, HardwareValue.Value, false, out errCode);
            ErrorCode = errCode;
            return result;
        }
    }
}
