using System;
using System.ServiceModel;

namespace Global.WcfHelpers
{
    /// <summary>
    /// Направляет сгенерированные SOAP-клиенты на лицензионный сервер, адрес которого задан
    /// настройкой LicenseServerUrl: адрес конечной точки = LicenseServerUrl + имя контракта.
    /// </summary>
    public class WcfSoapHelper
    {
        private static readonly WcfSoapHelper _instance = new WcfSoapHelper();

        public static WcfSoapHelper Instance
        {
            get { return _instance; }
        }

        private WcfSoapHelper()
        {
        }

        /// <summary>
        /// Задаёт адрес клиента до открытия канала и возвращает тот же клиент
        /// </summary>
        public ClientBase<T> GetSoapClient<T>(ClientBase<T> client) where T : class
        {
            Uri server = new Uri(Properties.Settings.Default.LicenseServerUrl);
            client.Endpoint.Address = new EndpointAddress(new Uri(server, typeof(T).Name));
            return client;
        }
    }
}
