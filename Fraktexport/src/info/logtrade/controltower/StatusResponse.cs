namespace Fraktexport.info.logtrade.controltower {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusResponse", Namespace="http://services.logtrade.info/Logtrade.ControlTower.v2")]
    public class StatusResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ResultEnum ResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipmentNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ForwarderNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatestStatusField;
        
        private bool IsDeliveredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AddressDetail[] AddressesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GoodsItemDetail[] GoodsItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private StatusEvent[] StatusEventsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ResultEnum Result {
            get {
                return this.ResultField;
            }
            set {
                if ((this.ResultField.Equals(value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ShipmentNumber {
            get {
                return this.ShipmentNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipmentNumberField, value) != true)) {
                    this.ShipmentNumberField = value;
                    this.RaisePropertyChanged("ShipmentNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ForwarderName {
            get {
                return this.ForwarderNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ForwarderNameField, value) != true)) {
                    this.ForwarderNameField = value;
                    this.RaisePropertyChanged("ForwarderName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string LatestStatus {
            get {
                return this.LatestStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.LatestStatusField, value) != true)) {
                    this.LatestStatusField = value;
                    this.RaisePropertyChanged("LatestStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool IsDelivered {
            get {
                return this.IsDeliveredField;
            }
            set {
                if ((this.IsDeliveredField.Equals(value) != true)) {
                    this.IsDeliveredField = value;
                    this.RaisePropertyChanged("IsDelivered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public AddressDetail[] Addresses {
            get {
                return this.AddressesField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressesField, value) != true)) {
                    this.AddressesField = value;
                    this.RaisePropertyChanged("Addresses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public GoodsItemDetail[] GoodsItems {
            get {
                return this.GoodsItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.GoodsItemsField, value) != true)) {
                    this.GoodsItemsField = value;
                    this.RaisePropertyChanged("GoodsItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public StatusEvent[] StatusEvents {
            get {
                return this.StatusEventsField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusEventsField, value) != true)) {
                    this.StatusEventsField = value;
                    this.RaisePropertyChanged("StatusEvents");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
