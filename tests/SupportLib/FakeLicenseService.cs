/*
 * Hosts an in-process SOAP service on a free loopback port that implements both client contracts.
 * Each call is logged in Calls and answered from Replies. The constructor builds a fresh
 * UserAreaFunctions aimed at this host and installs it as the static instance. Dispose puts the
 * earlier instance back, so every test must dispose the server, usually with using, or later tests
 * would reach a closed host. Activation calls are RSA-encrypted with a key generated for each
 * object, and the client's packer is given the same key so it can read them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using CyneRex.UniPacker;
using global::SupportLib;
using global::SupportLib.DemoService;
using global::SupportLib.ServiceReference;

namespace Tests.SupportLib
{
    /// <summary>
    /// Сервер с ответами, которые задаёт сам тест (стенд всегда отказывает, а правилам разбора
    /// нужны и успешные ответы). Пока объект жив, UserAreaFunctions.Instance - новый экземпляр,
    /// направленный на этот сервер; его упаковщику дан ключ, которым сервер упаковывает ответы
    /// (ключ сервера скрыт в строках продукта, которых стенд строк не раскрывает).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class FakeLicenseService : ActivateHardwareSoap, DemoServiceSoap, IDisposable
    {
        /// <summary>
        /// This private static field holds what UserAreaFunctions.Instance returns. Writing to it
        /// is how the swap and restore happen.
        /// </summary>
        private static readonly FieldInfo InstanceField = typeof(UserAreaFunctions).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);

        private readonly ServiceHost _host;
        private readonly RsaUniPacker _packer;
        /// <summary>
        /// May be null when no instance had been created before this server.
        /// </summary>
        private readonly object _previous;

        /// <summary>
        /// Ответ по имени операции; операции без ответа получают "ERROR:"
        /// </summary>
        public Dictionary<string, string> Replies { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Вызовы в порядке поступления: "Операция(аргументы)"
        /// </summary>
        public List<string> Calls { get; } = new List<string>();

        public FakeLicenseService()
        {
            string keys = new RsaUniPacker((string)null).GenKeysPair();
            // Keeps the first RSAKeyValue element of the generated string, closing tag included.
            // The rest is dropped. Both the server packer and the client packer use this one key.
            string privateKey = keys.Substring(0, keys.IndexOf("</RSAKeyValue>") + "</RSAKeyValue>".Length);
            _packer = new RsaUniPacker(privateKey);

            string url = "http://127.0.0.1:" + LicenseServerFixture.FreePort() + "/";
            // Passing the object itself as the service instance needs InstanceContextMode.Single,
            // which the attribute sets. ConcurrencyMode.Multiple lets calls overlap, and that is
            // why Answer locks Calls.
            _host = new ServiceHost(this, new Uri(url));
            _host.AddServiceEndpoint(typeof(ActivateHardwareSoap), new BasicHttpBinding(), nameof(ActivateHardwareSoap));
            _host.AddServiceEndpoint(typeof(DemoServiceSoap), new BasicHttpBinding(), nameof(DemoServiceSoap));
            _host.Open();

            var settings = Global.Properties.Settings.Default;
            // The setting points at this host only while the private constructor below runs. It is
            // restored right after, so later reads of the setting still see the earlier address.
            string standIn = settings.LicenseServerUrl;
            settings["LicenseServerUrl"] = url;
            var area = (UserAreaFunctions)Activator.CreateInstance(typeof(UserAreaFunctions), true);
            settings["LicenseServerUrl"] = standIn;
            object webService = typeof(UserAreaFunctions).GetField("_webService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(area);
            // Replaces the packer inside the area's web service object so that it holds the key
            // this server encrypts with.
            typeof(WebServiceFunctions).GetField("m_UniPacker", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(webService, new RsaUniPacker(privateKey));

            _previous = InstanceField.GetValue(null);
            InstanceField.SetValue(null, area);
        }

        public UserAreaFunctions Area
        {
            get { return UserAreaFunctions.Instance; }
        }

        public void Dispose()
        {
            // Restores the instance before closing the host, so nothing is left pointing at a
            // closed endpoint.
            InstanceField.SetValue(null, _previous);
            _host.Close();
        }

        private string Answer(string operation, params object[] args)
        {
            // Arguments are joined with commas and a bool prints as "True" or "False", which gives
            // log entries such as "SetHardwareActivateStatus(s1,h9,True)".
            lock (Calls)
                Calls.Add(operation + "(" + string.Join(",", args) + ")");
            string reply;
            return Replies.TryGetValue(operation, out reply) ? reply : Constants.RESPONSE_ERROR_PREFIX + ":";
        }

        // Ответы вызовов активации приходят упакованными и подписанными
        private string Packed(string operation, params object[] args)
        {
            // The reply text, including the error fallback, is encrypted and then Base64-encoded.
            return Convert.ToBase64String(_packer.EncryptData(Answer(operation, args)));
        }

        /// <summary>
        /// Only identifying arguments are logged. Passwords, hashes and authSeed never reach Calls,
        /// so tests match on login, sale and hardware ids only.
        /// </summary>
        public string IsUserExists(string login, string password) { return Answer("IsUserExists", login); }
        public string RegisterUser(string login, string locale, string hash) { return Answer("RegisterUser", login); }
        public string GetSaleForUser(string login, string password, string productTypeID, string locale, string version, string supportLibVersion, string authSeed) { return Packed("GetSaleForUser", login, productTypeID); }
        public string GetHardwareID(string login, string password, string saleid, string base64HardwareIdFile, string authSeed) { return Packed("GetHardwareID", saleid, base64HardwareIdFile); }
        public string AddHardware(string login, string pass, string saleid, string base64HardwareIdFile, string computerName, string authSeed) { return Packed("AddHardware", saleid, base64HardwareIdFile); }
        public string RemoveHardware(string login, string password, string saleid, string licid, string authSeed) { return Packed("RemoveHardware", saleid, licid); }
        public string SetHardwareActivateStatus(string login, string pass, string saleid, string licid, bool status, string authSeed) { return Packed("SetHardwareActivateStatus", saleid, licid, status); }
        public string DownloadLiscenseFiles(string login, string pass, string saleid, string licid, string authSeed) { return Packed("DownloadLiscenseFiles", saleid, licid); }
        public string AddDemoSale(string login, string password, string locale, string authSeed) { return Packed("AddDemoSale", login); }
        public string GetAnalytic(string productName, string locale) { return Answer("GetAnalytic"); }
        public string GetPurchasedProducts(string login, string pass, string authSeed) { return Answer("GetPurchasedProducts"); }
        public string KeepConnectionAlive(string login, string pass, string authSeed) { return Answer("KeepConnectionAlive"); }
        public string IsActivatedHardware(string login, string pass, string saleid, string licid, string authSeed) { return Answer("IsActivatedHardware"); }
        public string IsThisHardwareActive(string login, string pass, string auth) { return Answer("IsThisHardwareActive"); }
    }
}
