using Microsoft.Win32;

namespace Global
{
    /// <summary>
    /// Хранение данных авторизации пользователя (логин и хеш пароля) в реестре текущего пользователя.
    /// Значения лежат прямо в ключе производителя HKCU\Software\&lt;manufacturer&gt;: его подключи -
    /// это зарегистрированные продукты, поэтому отдельный подключ для авторизации не заводится.
    /// </summary>
    public static class UserAuthInfo
    {
        private const string LoginValueName = "login";
        private const string PasswordHashValueName = "password_hash";

        /// <summary>
        /// Читает сохранённые логин и хеш пароля
        /// </summary>
        /// <param name="manufacturer">Производитель (имя ключа в HKCU\Software)</param>
        /// <param name="login">[out] Логин или null</param>
        /// <param name="passwordHash">[out] Хеш пароля или null</param>
        /// <returns>True, если оба значения найдены</returns>
        public static bool GetAuthInfoFromRegistry(string manufacturer, out string login, out string passwordHash)
        {
            login = null;
            passwordHash = null;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + manufacturer))
            {
                if (key == null)
                    return false;
                login = key.GetValue(LoginValueName) as string;
                passwordHash = key.GetValue(PasswordHashValueName) as string;
            }
            return login != null && passwordHash != null;
        }

        /// <summary>
        /// Сохраняет логин и хеш пароля (ключ производителя создаётся при необходимости)
        /// </summary>
        public static void StoreAuthInfoToRegistry(string manufacturer, string login, string passwordHash)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + manufacturer))
            {
                key.SetValue(LoginValueName, login ?? "");
                key.SetValue(PasswordHashValueName, passwordHash ?? "");
            }
        }
    }
}
