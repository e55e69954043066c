// Стенд вместо лицензионного сервера продукта (веб-сервисы ActivateHardwareSoap и
// DemoServiceSoap, сервер входа и активации), которого здесь нет. Это не сервер лицензий:
// он никого не знает и на любой вызов отвечает отказом по протоколу
// (Constants.RESPONSE_ERROR_PREFIX + ":" + код), никогда не успехом.
// Запуск: mono LicenseServer.exe [порт]; порт по умолчанию - настройка Port в LicenseServer.exe.config.
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using SupportLib;
using SupportLib.DemoService;
using SupportLib.ServiceReference;

namespace LicenseServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RefusingLicenseService : ActivateHardwareSoap, DemoServiceSoap
    {
        // Пользователей у стенда нет, поэтому каждый вызов получает "пользователь не найден"
        private const string RefusalCode = "no_such_user";

        private static string Refuse(string operation, string login)
        {
            string answer = Constants.RESPONSE_ERROR_PREFIX + ":" + RefusalCode;
            Console.WriteLine("{0} {1}({2}) -> {3}", DateTime.Now.ToLongTimeString(), operation, login, answer);
            return answer;
        }

        public string AddHardware(string login, string pass, string saleid, string base64HardwareIdFile, string computerName, string authSeed) { return Refuse("AddHardware", login); }
        public string GetAnalytic(string productName, string locale) { return Refuse("GetAnalytic", productName); }
        public string GetPurchasedProducts(string login, string pass, string authSeed) { return Refuse("GetPurchasedProducts", login); }
        public string KeepConnectionAlive(string login, string pass, string authSeed) { return Refuse("KeepConnectionAlive", login); }
        public string SetHardwareActivateStatus(string login, string pass, string saleid, string licid, bool status, string authSeed) { return Refuse("SetHardwareActivateStatus", login); }
        public string GetHardwareID(string login, string password, string saleid, string base64HardwareIdFile, string authSeed) { return Refuse("GetHardwareID", login); }
        public string AddDemoSale(string login, string password, string locale, string authSeed) { return Refuse("AddDemoSale", login); }
        public string IsActivatedHardware(string login, string pass, string saleid, string licid, string authSeed) { return Refuse("IsActivatedHardware", login); }
        public string IsThisHardwareActive(string login, string pass, string auth) { return Refuse("IsThisHardwareActive", login); }
        public string IsUserExists(string login, string password) { return Refuse("IsUserExists", login); }
        public string GetSaleForUser(string login, string password, string productTypeID, string locale, string version, string supportLibVersion, string authSeed) { return Refuse("GetSaleForUser", login); }
        public string RemoveHardware(string login, string password, string saleid, string licid, string authSeed) { return Refuse("RemoveHardware", login); }
        public string DownloadLiscenseFiles(string login, string pass, string saleid, string licid, string authSeed) { return Refuse("DownloadLiscenseFiles", login); }
        public string RegisterUser(string login, string locale, string hash) { return Refuse("RegisterUser", login); }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
            Uri baseAddress = new Uri("http://127.0.0.1:" + port + "/");
            using (ServiceHost host = new ServiceHost(new RefusingLicenseService(), baseAddress))
            {
                // Адреса конечных точек - базовый адрес + имя контракта, как их строит WcfSoapHelper
                host.AddServiceEndpoint(typeof(ActivateHardwareSoap), new BasicHttpBinding(), nameof(ActivateHardwareSoap));
                host.AddServiceEndpoint(typeof(DemoServiceSoap), new BasicHttpBinding(), nameof(DemoServiceSoap));
                host.Open();
                Console.WriteLine("Стенд лицензионного сервера слушает {0} (всегда отказывает). Ctrl+C - остановить.", baseAddress);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
