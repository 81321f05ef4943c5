namespace Fraktexport.info.logtrade.controltower {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocaleEnum", Namespace="http://services.logtrade.info/Logtrade.ControlTower.v2")]
    public enum LocaleEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        sv = 0,
    }
}
