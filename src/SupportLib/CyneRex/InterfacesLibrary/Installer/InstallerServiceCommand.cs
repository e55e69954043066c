namespace CyneRex.InterfacesLibrary.Installer
{
    /// <summary>
    /// Команды, которые установщик передаёт библиотеке через InstallerService
    /// </summary>
    public enum InstallerServiceCommand
    {
        // Вписать логин в форму авторизации (аргумент - логин)
        SetLogin,
        // Вписать пароль в форму авторизации (аргумент - пароль)
        SetPassword,
        // Нажать кнопку авторизации
        StartInstall,
        // Вписать логин в форму демо-регистрации (аргумент - логин)
        UserAuth,
        // Перейти в режим входа демо-формы и вписать пароль (аргумент - пароль)
        UserLogIn,
        // Нажать кнопку демо-регистрации/входа
        UserSignIn,
        // Плагин подключён: запросить лицензию
        PluginConnected
    }
}
