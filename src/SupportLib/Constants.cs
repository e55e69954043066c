namespace SupportLib
{
    /// <summary>
    /// Константы протокола лицензионного сервера
    /// </summary>
    public static class Constants
    {
        // Ответ сервера об успешном выполнении операции ("OK" или "OK:значение")
        public const string RESPONSE_OK = "OK";

        // Префикс ответа с ошибкой: "ERROR:код_ошибки"
        public const string RESPONSE_ERROR_PREFIX = "ERROR";

        // Префикс сообщений библиотеки в логе
        public const string LOG_PREFIX = "[SupportLib] ";

        // Культура, в которой сервер передаёт даты
        public const string CULTURE_LOCALE = "ru-RU";

        #region XML ответа GetSaleForUser

        // <Response code="NoError"> - корневой элемент и его код ответа
        public const string XML_RESPONSE = "/Response";
        public const string XML_RESPONSE_ATR_CODE = "code";
        // Код успешного ответа; после его отсечения остаётся пустой код (ErrCode.None)
        public const string XML_NOERROR_RESPONSE = "NoError";

        // <Sale> - продажа и её дочерние элементы
        public const string XML_SALE = "/Response/Sale";
        public const string XML_SALE_ID = "Id";
        public const string XML_SALE_PRODUCT_PACK = "ProductPack";
        public const string XML_SALE_DATE = "SaleDate";
        public const string XML_SALE_HARDWARE_LIMIT = "HardwareLimit";
        public const string XML_SALE_ACTIVATED_LIMIT = "ActivatedLimit";
        public const string XML_SALE_COUNT_OF_AVAL_REMOVALS = "CountOfAvailableRemovals";

        // <Hardwares> - компьютеры продажи, каждый дочерний элемент с атрибутами
        public const string XML_HD_DESCRIPTION = "Hardwares";
        public const string XML_HD_ID = "id";
        public const string XML_HD_NAME = "name";
        public const string XML_HD_USAGE_DATE = "usageDate";
        public const string XML_HD_IS_ACTIVATED = "isActivated";

        #endregion
    }
}
