using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Fraktexport.info.logtrade.webservices {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public class Shipment {
        
        private string consignmentIdField;
        
        private string shipmentTemplateField;
        
        private string productCodeField;
        
        private string shipmentNumberField;
        
        private System.DateTime shipmentDateField;
        
        private bool testFlagField;
        
        private string senderAddressIdField;
        
        private string recipientAddressIdField;
        
        private PaymentType paymentIndicatorField;
        
        private string senderReferenceField;
        
        private string recipientReferenceField;
        
        private int expectedNumberOfPackagesField;
        
        private decimal expectedGrossWeightField;
        
        private decimal expectedVolumeField;
        
        private decimal expectedLoadingMetersField;
        
        private string customData1Field;
        
        private string customData2Field;
        
        private string customData3Field;
        
        private string customData4Field;
        
        private string customData5Field;
        
        private string printQueueIdField;

        private string consolidationIdField;

        private string tourIdField;

        private bool useReturnLabelField;
        
        private string manifestKeyField;
        
        private string termsOfDeliveryCodeField;
        
        private string termsOfDeliveryLocationField;
        
        private string thirdPartySubAddressIdField;

        private int numberOfEurPalletsField;

        private string bringCargoTerminalField;

        private string agentOfficeIdField;
        
        private int specialQuantityField;
        
        private string specialQuantityCodeField;
        
        private string freightSubventionField;

        private string notifySubAddressIdField;
        
        private ShipmentType shipmentTypeField;
        
        private string senderSiteIdField;
        
        private string recipientSiteIdField;
        
        private string returnSubAddressIdField;
        
        private NonDeliveryHandling nonDeliveryHandlingField;
        
        private decimal goodsValueField;
        
        private string termsOfDeliveryTaxField;
        
        private string schenkerOpalNumberField;
        
        private string schenkerOfficeNumberField;
        
        private string oneTimeReferenceField;
        
        private string originalShipmentNumberField;
        
        private int numberOfEurHalfPalletsField;
        
        private int numberOfEurQuarterPalletsField;
        
        private decimal declaredValueField;
        
        private string declaredCurrencyCodeField;
        
        private System.DateTime deliveryDateField;
        
        private string waybillNumberField;

        private string movementReferenceNumberField;

        private bool residentialRecipientIndicatorField;

        private string pickupSubAddressIdField;

        private string deliverySubAddressIdField;

        private string terminalField;

        private string bookingReferenceField;

        private string budbeeOrderIdField;

        private string budbeeTokenField;

        private ShipmentInstruction[] shipmentInstructionsField;
        
        private ShipmentAddress[] shipmentAddressesField;
        
        private ShipmentServiceBase[] shipmentServicesField;
        
        private ShipmentFreeTextItem[] freeTextItemsField;
        
        private GoodsItem[] goodsItemsField;
        
        private Invoice[] invoicesField;
        
        private DeliveryNote[] deliveryNotesField;
        
        /// <remarks/>
        public string ConsignmentId {
            get {
                return this.consignmentIdField;
            }
            set {
                this.consignmentIdField = value;
            }
        }
        
        /// <remarks/>
        public string ShipmentTemplate {
            get {
                return this.shipmentTemplateField;
            }
            set {
                this.shipmentTemplateField = value;
            }
        }
        
        /// <remarks/>
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ShipmentDate {
            get {
                return this.shipmentDateField;
            }
            set {
                this.shipmentDateField = value;
            }
        }
        
        /// <remarks/>
        public bool TestFlag {
            get {
                return this.testFlagField;
            }
            set {
                this.testFlagField = value;
            }
        }
        
        /// <remarks/>
        public string SenderAddressId {
            get {
                return this.senderAddressIdField;
            }
            set {
                this.senderAddressIdField = value;
            }
        }
        
        /// <remarks/>
        public string RecipientAddressId {
            get {
                return this.recipientAddressIdField;
            }
            set {
                this.recipientAddressIdField = value;
            }
        }
        
        /// <remarks/>
        public PaymentType PaymentIndicator {
            get {
                return this.paymentIndicatorField;
            }
            set {
                this.paymentIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string SenderReference {
            get {
                return this.senderReferenceField;
            }
            set {
                this.senderReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string RecipientReference {
            get {
                return this.recipientReferenceField;
            }
            set {
                this.recipientReferenceField = value;
            }
        }

        /// <remarks/>
        public int ExpectedNumberOfPackages {
            get {
                return this.expectedNumberOfPackagesField;
            }
            set {
                this.expectedNumberOfPackagesField = value;
            }
        }
        
        /// <remarks/>
        public decimal ExpectedGrossWeight {
            get {
                return this.expectedGrossWeightField;
            }
            set {
                this.expectedGrossWeightField = value;
            }
        }
        
        /// <remarks/>
        public decimal ExpectedVolume {
            get {
                return this.expectedVolumeField;
            }
            set {
                this.expectedVolumeField = value;
            }
        }
        
        /// <remarks/>
        public decimal ExpectedLoadingMeters {
            get {
                return this.expectedLoadingMetersField;
            }
            set {
                this.expectedLoadingMetersField = value;
            }
        }
        
        /// <remarks/>
        public string CustomData1 {
            get {
                return this.customData1Field;
            }
            set {
                this.customData1Field = value;
            }
        }
        
        /// <remarks/>
        public string CustomData2 {
            get {
                return this.customData2Field;
            }
            set {
                this.customData2Field = value;
            }
        }
        
        /// <remarks/>
        public string CustomData3 {
            get {
                return this.customData3Field;
            }
            set {
                this.customData3Field = value;
            }
        }
        
        /// <remarks/>
        public string CustomData4 {
            get {
                return this.customData4Field;
            }
            set {
                this.customData4Field = value;
            }
        }
        
        /// <remarks/>
        public string CustomData5 {
            get {
                return this.customData5Field;
            }
            set {
                this.customData5Field = value;
            }
        }

        /// <remarks/>
        public string PrintQueueId {
            get {
                return this.printQueueIdField;
            }
            set {
                this.printQueueIdField = value;
            }
        }

        /// <remarks/>
        public string ConsolidationId {
            get {
                return this.consolidationIdField;
            }
            set {
                this.consolidationIdField = value;
            }
        }

        /// <remarks/>
        public string TourId {
            get {
                return this.tourIdField;
            }
            set {
                this.tourIdField = value;
            }
        }

        /// <remarks/>
        public bool UseReturnLabel {
            get {
                return this.useReturnLabelField;
            }
            set {
                this.useReturnLabelField = value;
            }
        }
        
        /// <remarks/>
        public string ManifestKey {
            get {
                return this.manifestKeyField;
            }
            set {
                this.manifestKeyField = value;
            }
        }
        
        /// <remarks/>
        public string TermsOfDeliveryCode {
            get {
                return this.termsOfDeliveryCodeField;
            }
            set {
                this.termsOfDeliveryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string TermsOfDeliveryLocation {
            get {
                return this.termsOfDeliveryLocationField;
            }
            set {
                this.termsOfDeliveryLocationField = value;
            }
        }
        
        /// <remarks/>
        public string ThirdPartySubAddressId {
            get {
                return this.thirdPartySubAddressIdField;
            }
            set {
                this.thirdPartySubAddressIdField = value;
            }
        }

        /// <remarks/>
        public int NumberOfEurPallets {
            get {
                return this.numberOfEurPalletsField;
            }
            set {
                this.numberOfEurPalletsField = value;
            }
        }

        /// <remarks/>
        public string BringCargoTerminal {
            get {
                return this.bringCargoTerminalField;
            }
            set {
                this.bringCargoTerminalField = value;
            }
        }

        /// <remarks/>
        public string AgentOfficeId {
            get {
                return this.agentOfficeIdField;
            }
            set {
                this.agentOfficeIdField = value;
            }
        }

        /// <remarks/>
        public int SpecialQuantity {
            get {
                return this.specialQuantityField;
            }
            set {
                this.specialQuantityField = value;
            }
        }
        
        /// <remarks/>
        public string SpecialQuantityCode {
            get {
                return this.specialQuantityCodeField;
            }
            set {
                this.specialQuantityCodeField = value;
            }
        }
        
        /// <remarks/>
        public string FreightSubvention {
            get {
                return this.freightSubventionField;
            }
            set {
                this.freightSubventionField = value;
            }
        }

        /// <remarks/>
        public string NotifySubAddressId {
            get {
                return this.notifySubAddressIdField;
            }
            set {
                this.notifySubAddressIdField = value;
            }
        }
        
        /// <remarks/>
        public ShipmentType ShipmentType {
            get {
                return this.shipmentTypeField;
            }
            set {
                this.shipmentTypeField = value;
            }
        }
        
        /// <remarks/>
        public string SenderSiteId {
            get {
                return this.senderSiteIdField;
            }
            set {
                this.senderSiteIdField = value;
            }
        }

        /// <remarks/>
        public string RecipientSiteId {
            get {
                return this.recipientSiteIdField;
            }
            set {
                this.recipientSiteIdField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnSubAddressId {
            get {
                return this.returnSubAddressIdField;
            }
            set {
                this.returnSubAddressIdField = value;
            }
        }
        
        /// <remarks/>
        public NonDeliveryHandling NonDeliveryHandling {
            get {
                return this.nonDeliveryHandlingField;
            }
            set {
                this.nonDeliveryHandlingField = value;
            }
        }
        
        /// <remarks/>
        public decimal GoodsValue {
            get {
                return this.goodsValueField;
            }
            set {
                this.goodsValueField = value;
            }
        }
        
        /// <remarks/>
        public string TermsOfDeliveryTax {
            get {
                return this.termsOfDeliveryTaxField;
            }
            set {
                this.termsOfDeliveryTaxField = value;
            }
        }
        
        /// <remarks/>
        public string SchenkerOpalNumber {
            get {
                return this.schenkerOpalNumberField;
            }
            set {
                this.schenkerOpalNumberField = value;
            }
        }
        
        /// <remarks/>
        public string SchenkerOfficeNumber {
            get {
                return this.schenkerOfficeNumberField;
            }
            set {
                this.schenkerOfficeNumberField = value;
            }
        }
        
        /// <remarks/>
        public string OneTimeReference {
            get {
                return this.oneTimeReferenceField;
            }
            set {
                this.oneTimeReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalShipmentNumber {
            get {
                return this.originalShipmentNumberField;
            }
            set {
                this.originalShipmentNumberField = value;
            }
        }
        
        /// <remarks/>
        public int NumberOfEurHalfPallets {
            get {
                return this.numberOfEurHalfPalletsField;
            }
            set {
                this.numberOfEurHalfPalletsField = value;
            }
        }
        
        /// <remarks/>
        public int NumberOfEurQuarterPallets {
            get {
                return this.numberOfEurQuarterPalletsField;
            }
            set {
                this.numberOfEurQuarterPalletsField = value;
            }
        }
        
        /// <remarks/>
        public decimal DeclaredValue {
            get {
                return this.declaredValueField;
            }
            set {
                this.declaredValueField = value;
            }
        }
        
        /// <remarks/>
        public string DeclaredCurrencyCode {
            get {
                return this.declaredCurrencyCodeField;
            }
            set {
                this.declaredCurrencyCodeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DeliveryDate {
            get {
                return this.deliveryDateField;
            }
            set {
                this.deliveryDateField = value;
            }
        }
        
        /// <remarks/>
        public string WaybillNumber {
            get {
                return this.waybillNumberField;
            }
            set {
                this.waybillNumberField = value;
            }
        }

        /// <remarks/>
        public string MovementReferenceNumber {
            get {
                return this.movementReferenceNumberField;
            }
            set {
                this.movementReferenceNumberField = value;
            }
        }

        /// <remarks/>
        public bool ResidentialRecipientIndicator {
            get {
                return this.residentialRecipientIndicatorField;
            }
            set {
                this.residentialRecipientIndicatorField = value;
            }
        }

        /// <remarks/>
        public string PickupSubAddressId {
            get {
                return this.pickupSubAddressIdField;
            }
            set {
                this.pickupSubAddressIdField = value;
            }
        }

        /// <remarks/>
        public string DeliverySubAddressId {
            get {
                return this.deliverySubAddressIdField;
            }
            set {
                this.deliverySubAddressIdField = value;
            }
        }

        /// <remarks/>
        public string Terminal {
            get {
                return this.terminalField;
            }
            set {
                this.terminalField = value;
            }
        }

        /// <remarks/>
        public string BookingReference {
            get {
                return this.bookingReferenceField;
            }
            set {
                this.bookingReferenceField = value;
            }
        }

        /// <remarks/>
        public string BudbeeOrderId {
            get {
                return this.budbeeOrderIdField;
            }
            set {
                this.budbeeOrderIdField = value;
            }
        }

        /// <remarks/>
        public string BudbeeToken {
            get {
                return this.budbeeTokenField;
            }
            set {
                this.budbeeTokenField = value;
            }
        }

        /// <remarks/>
        public ShipmentInstruction[] ShipmentInstructions {
            get {
                return this.shipmentInstructionsField;
            }
            set {
                this.shipmentInstructionsField = value;
            }
        }
        
        /// <remarks/>
        public ShipmentAddress[] ShipmentAddresses {
            get {
                return this.shipmentAddressesField;
            }
            set {
                this.shipmentAddressesField = value;
            }
        }
        
        /// <remarks/>
        public ShipmentServiceBase[] ShipmentServices {
            get {
                return this.shipmentServicesField;
            }
            set {
                this.shipmentServicesField = value;
            }
        }
        
        /// <remarks/>
        public ShipmentFreeTextItem[] FreeTextItems {
            get {
                return this.freeTextItemsField;
            }
            set {
                this.freeTextItemsField = value;
            }
        }
        
        /// <remarks/>
        public GoodsItem[] GoodsItems {
            get {
                return this.goodsItemsField;
            }
            set {
                this.goodsItemsField = value;
            }
        }
        
        /// <remarks/>
        public Invoice[] Invoices {
            get {
                return this.invoicesField;
            }
            set {
                this.invoicesField = value;
            }
        }
        
        /// <remarks/>
        public DeliveryNote[] DeliveryNotes {
            get {
                return this.deliveryNotesField;
            }
            set {
                this.deliveryNotesField = value;
            }
        }
    }
}
