#pragma warning disable 1591

namespace SupportLib.DemoService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DemoServiceSoapClient : System.ServiceModel.ClientBase<DemoServiceSoap>, DemoServiceSoap {
        
        public DemoServiceSoapClient() {
        }
        
        public string RegisterUser(string login, string locale, string hash) {
            return base.Channel.RegisterUser(login, locale, hash);
        }
    }
}
#pragma warning restore 1591
