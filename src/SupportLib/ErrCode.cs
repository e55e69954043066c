/*
 * Lists the codes a licence operation can end with, each tied through its Description attribute to
 * a Russian message for the user; only None has an explicit value.
 */
using System.ComponentModel;

namespace SupportLib
{
    /// <summary>
    /// Коды ошибок лицензионного сервера и клиентских операций. Текст для пользователя берётся
    /// из атрибута Description (Utils.ToMessage).
    /// </summary>
    public enum ErrCode
    {
        /// <summary>
        /// Ошибки нет (успешное выполнение; пустой код в ответе сервера)
        /// </summary>
        [Description("Операция выполнена успешно")]
        None = 0,

        /// <summary>
        /// Numbering continues implicitly from None, so this is 1; inserting a member above any
        /// code changes the number of every later one.
        /// </summary>
        [Description("Пользователь с таким логином и паролем не найден")]
        NoSuchUser,

        [Description("Для данного продукта не найдено ни одной покупки")]
        NoSuchProduct,

        [Description("Активация продукта на виртуальной машине невозможна")]
        ThisHardwareIsVirtualPc,

        [Description("Невозможно удалить компьютер из покупки: исчерпан лимит удалений")]
        CanNotDeleteHardware,

        [Description("Срок действия демонстрационной версии истёк")]
        DemoExpired,

        [Description("Пользователь с таким именем уже существует")]
        UserAlreadyExists,

        [Description("Данный компьютер не привязан к покупке")]
        NoSuchHardwareForThisSale,

        [Description("Невозможно активировать данный компьютер: нет доступных покупок или активаций")]
        CannotActivateThisHardware,

        [Description("Ошибка запроса к лицензионному серверу")]
        ErrorRequest,

        [Description("Неверный формат ответа лицензионного сервера")]
        ErrorResponseFormat,

        /// <summary>
        /// Implicit counting makes this the last value, 11: None is 0, NoSuchUser 1, and each
        /// member after adds one.
        /// </summary>
        [Description("Неизвестная ошибка")]
        UnknownError
    }
}
