namespace Fraktexport.info.logtrade.controltower {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.logtrade.info/Logtrade.ControlTower.v2", ConfigurationName="Fraktexport.info.logtrade.controltower.WebServicesSoap")]
    public interface WebServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://services.logtrade.info/Logtrade.ControlTower.v2/GetStatus", ReplyAction="*")]
        StatusResponse GetStatus(Authorization authorization, string consignmentId, string shipmentNumber);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface WebServicesSoapChannel : Fraktexport.info.logtrade.controltower.WebServicesSoap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebServicesSoapClient : System.ServiceModel.ClientBase<Fraktexport.info.logtrade.controltower.WebServicesSoap>, Fraktexport.info.logtrade.controltower.WebServicesSoap {
        
        public WebServicesSoapClient() {
        }
        
        public WebServicesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebServicesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServicesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Fraktexport.info.logtrade.controltower.StatusResponse GetStatus(Fraktexport.info.logtrade.controltower.Authorization authorization, string consignmentId, string shipmentNumber) {
            return base.Channel.GetStatus(authorization, consignmentId, shipmentNumber);
        }
    }
}
