namespace SupportLib.SaleOperations
{
    /// <summary>
    /// Операция с продажей, выполняемая на лицензионном сервере от лица пользователя
    /// </summary>
    public interface ISaleOperation
    {
        /// <summary>
        /// Продажа, над которой выполняется операция
        /// </summary>
        SaleDescription Sale { get; set; }

        /// <summary>
        /// Пользователь, от лица которого выполняется операция
        /// </summary>
        User User { get; set; }

        /// <summary>
        /// Стоимость операции: чем дороже, тем менее желателен план, в который она входит
        /// </summary>
        int Cost { get; }

        /// <summary>
        /// Код ошибки последнего выполнения
        /// </summary>
        ErrCode ErrorCode { get; }

        /// <summary>
        /// Выполнение операции
        /// </summary>
        /// <returns>True - операция выполнена успешно</returns>
        bool Do();
    }
}
