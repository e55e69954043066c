#pragma warning disable 1591

namespace SupportLib.ServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ActivateHardwareSoapClient : System.ServiceModel.ClientBase<ActivateHardwareSoap>, ActivateHardwareSoap {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActivateHardwareSoapClient() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActivateHardwareSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActivateHardwareSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActivateHardwareSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ActivateHardwareSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string AddHardware(string login, string pass, string saleid, string base64HardwareIdFile, string computerName, string authSeed) {
            return base.Channel.AddHardware(login, pass, saleid, base64HardwareIdFile, computerName, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetAnalytic(string productName, string locale) {
            return base.Channel.GetAnalytic(productName, locale);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetPurchasedProducts(string login, string pass, string authSeed) {
            return base.Channel.GetPurchasedProducts(login, pass, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string KeepConnectionAlive(string login, string pass, string authSeed) {
            return base.Channel.KeepConnectionAlive(login, pass, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string SetHardwareActivateStatus(string login, string pass, string saleid, string licid, bool status, string authSeed) {
            return base.Channel.SetHardwareActivateStatus(login, pass, saleid, licid, status, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetHardwareID(string login, string password, string saleid, string base64HardwareIdFile, string authSeed) {
            return base.Channel.GetHardwareID(login, password, saleid, base64HardwareIdFile, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string AddDemoSale(string login, string password, string locale, string authSeed) {
            return base.Channel.AddDemoSale(login, password, locale, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string IsActivatedHardware(string login, string pass, string saleid, string licid, string authSeed) {
            return base.Channel.IsActivatedHardware(login, pass, saleid, licid, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string IsThisHardwareActive(string login, string pass, string auth) {
            return base.Channel.IsThisHardwareActive(login, pass, auth);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string IsUserExists(string login, string password) {
            return base.Channel.IsUserExists(login, password);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetSaleForUser(string login, string password, string productTypeID, string locale, string version, string supportLibVersion, string authSeed) {
            return base.Channel.GetSaleForUser(login, password, productTypeID, locale, version, supportLibVersion, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string RemoveHardware(string login, string password, string saleid, string licid, string authSeed) {
            return base.Channel.RemoveHardware(login, password, saleid, licid, authSeed);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string DownloadLiscenseFiles(string login, string pass, string saleid, string licid, string authSeed) {
            return base.Channel.DownloadLiscenseFiles(login, pass, saleid, licid, authSeed);
        }
    }
}
#pragma warning restore 1591
