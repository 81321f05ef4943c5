namespace Fraktexport.info.logtrade.controltower {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressTypeEnum", Namespace="http://services.logtrade.info/Logtrade.ControlTower.v2")]
    public enum AddressTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sender = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recipient = 1,
    }
}
