// Короткий пример SupportLib: вход пользователя через UserOperations, как его выполняет
// MainSupportControl (логин в нижнем регистре, пароль - его хеш).
// Запуск: mono SupportLibExample.exe <логин> <пароль>
using System;
using SupportLib;

namespace SupportLibExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("Использование: SupportLibExample.exe <логин> <пароль>");
                return 2;
            }
            int result = 1;
            UserOperations operations = new UserOperations();
            operations.Init();
            operations.GetUserDone = (user, err) =>
            {
                if (user != null)
                {
                    Console.WriteLine("Вход выполнен: " + user.Login);
                    result = 0;
                }
                else
                    Console.WriteLine("Вход отклонён: {0} ({1})", err.ToMessage(), err);
            };
            Console.WriteLine("Лицензионный сервер: " + Global.Properties.Settings.Default.LicenseServerUrl);
            operations.GetUser(args[0].Trim().ToLower(), args[1].HashString());
            return result;
        }
    }
}
