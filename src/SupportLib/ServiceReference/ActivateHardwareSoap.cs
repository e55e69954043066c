#pragma warning disable 1591

namespace SupportLib.ServiceReference {
    
    /// <summary>
    /// Контракт веб-сервиса активации (лицензионный сервер); клиент - ActivateHardwareSoapClient
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="ServiceReference.ActivateHardwareSoap")]
    public interface ActivateHardwareSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddHardware", ReplyAction="*")]
        string AddHardware(string login, string pass, string saleid, string base64HardwareIdFile, string computerName, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAnalytic", ReplyAction="*")]
        string GetAnalytic(string productName, string locale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPurchasedProducts", ReplyAction="*")]
        string GetPurchasedProducts(string login, string pass, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/KeepConnectionAlive", ReplyAction="*")]
        string KeepConnectionAlive(string login, string pass, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetHardwareActivateStatus", ReplyAction="*")]
        string SetHardwareActivateStatus(string login, string pass, string saleid, string licid, bool status, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetHardwareID", ReplyAction="*")]
        string GetHardwareID(string login, string password, string saleid, string base64HardwareIdFile, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddDemoSale", ReplyAction="*")]
        string AddDemoSale(string login, string password, string locale, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsActivatedHardware", ReplyAction="*")]
        string IsActivatedHardware(string login, string pass, string saleid, string licid, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsThisHardwareActive", ReplyAction="*")]
        string IsThisHardwareActive(string login, string pass, string auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsUserExists", ReplyAction="*")]
        string IsUserExists(string login, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSaleForUser", ReplyAction="*")]
        string GetSaleForUser(string login, string password, string productTypeID, string locale, string version, string supportLibVersion, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RemoveHardware", ReplyAction="*")]
        string RemoveHardware(string login, string password, string saleid, string licid, string authSeed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadLiscenseFiles", ReplyAction="*")]
        string DownloadLiscenseFiles(string login, string pass, string saleid, string licid, string authSeed);
    }
}
#pragma warning restore 1591
