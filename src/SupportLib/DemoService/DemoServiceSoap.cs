#pragma warning disable 1591

namespace SupportLib.DemoService {
    
    /// <summary>
    /// Контракт веб-сервиса демо-регистрации (лицензионный сервер); клиент - DemoServiceSoapClient
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="DemoService.DemoServiceSoap")]
    public interface DemoServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegisterUser", ReplyAction="*")]
        string RegisterUser(string login, string locale, string hash);
    }
}
#pragma warning restore 1591
