namespace SupportLib
{
    /// <summary>
    /// Пользователь личного кабинета, от лица которого выполняются запросы к серверу
    /// </summary>
    public class User
    {
        public string Login { get; set; }

        public string PasswordHash { get; set; }
    }
}
