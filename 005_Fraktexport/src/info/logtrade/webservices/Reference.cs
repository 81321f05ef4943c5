#pragma warning disable 1591

namespace Fraktexport.info.logtrade.webservices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class PrintShipmentsSelectionCriteria {
        
        private string[] shipmentNumbersField;
        
        private string[] consignmentIdsField;
        
        private string[] manifestKeysField;
        
        private string[] manifestNumbersField;

        private string[] packageNumbersField;
        
        private string[] packageIdsField;

        public string[] ShipmentNumbers {
            get {
                return this.shipmentNumbersField;
            }
            set {
                this.shipmentNumbersField = value;
            }
        }
        
        public string[] ConsignmentIds {
            get {
                return this.consignmentIdsField;
            }
            set {
                this.consignmentIdsField = value;
            }
        }
        
        public string[] ManifestKeys {
            get {
                return this.manifestKeysField;
            }
            set {
                this.manifestKeysField = value;
            }
        }
        
        public string[] ManifestNumbers {
            get {
                return this.manifestNumbersField;
            }
            set {
                this.manifestNumbersField = value;
            }
        }

        public string[] PackageNumbers {
            get {
                return this.packageNumbersField;
            }
            set {
                this.packageNumbersField = value;
            }
        }
        
        public string[] PackageIds {
            get {
                return this.packageIdsField;
            }
            set {
                this.packageIdsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class PrintSettings {
        
        private string printQueueIdField;
        
        private int numberOfDocumentCopiesField;
        
        private int numberOfLabelCopiesField;
        
        private int labelStartPageField;
        
        private int labelEndPageField;

        public string PrintQueueId {
            get {
                return this.printQueueIdField;
            }
            set {
                this.printQueueIdField = value;
            }
        }
        
        public int NumberOfDocumentCopies {
            get {
                return this.numberOfDocumentCopiesField;
            }
            set {
                this.numberOfDocumentCopiesField = value;
            }
        }
        
        public int NumberOfLabelCopies {
            get {
                return this.numberOfLabelCopiesField;
            }
            set {
                this.numberOfLabelCopiesField = value;
            }
        }
        
        public int LabelStartPage {
            get {
                return this.labelStartPageField;
            }
            set {
                this.labelStartPageField = value;
            }
        }
        
        public int LabelEndPage {
            get {
                return this.labelEndPageField;
            }
            set {
                this.labelEndPageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentEvent {
        
        private System.DateTime timeStampField;
        
        private string userIdField;
        
        private string descriptionField;

        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentStatusExResult {
        
        private bool successField;
        
        private string consignmentIdField;
        
        private string shipmentNumberField;
        
        private string manifestNumberField;
        
        private string productCodeField;
        
        private ShipmentStatusEnum currentStatusField;
        
        private string shipmentDocumentsPdfUrlField;
        
        private string shipmentStatusUrlField;
        
        private ResponseMessage[] messagesField;
        
        private PackageDetail[] packageDetailsField;
        
        private DocumentPdfItem[] documentPdfUrlsField;

        private ShipmentEvent[] shipmentEventsField;

        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        public string ConsignmentId {
            get {
                return this.consignmentIdField;
            }
            set {
                this.consignmentIdField = value;
            }
        }
        
        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
            }
        }
        
        public string ManifestNumber {
            get {
                return this.manifestNumberField;
            }
            set {
                this.manifestNumberField = value;
            }
        }
        
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        public ShipmentStatusEnum CurrentStatus {
            get {
                return this.currentStatusField;
            }
            set {
                this.currentStatusField = value;
            }
        }
        
        public string ShipmentDocumentsPdfUrl {
            get {
                return this.shipmentDocumentsPdfUrlField;
            }
            set {
                this.shipmentDocumentsPdfUrlField = value;
            }
        }
        
        public string ShipmentStatusUrl {
            get {
                return this.shipmentStatusUrlField;
            }
            set {
                this.shipmentStatusUrlField = value;
            }
        }
        
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public PackageDetail[] PackageDetails {
            get {
                return this.packageDetailsField;
            }
            set {
                this.packageDetailsField = value;
            }
        }
        
        public DocumentPdfItem[] DocumentPdfUrls {
            get {
                return this.documentPdfUrlsField;
            }
            set {
                this.documentPdfUrlsField = value;
            }
        }

        public ShipmentEvent[] ShipmentEvents {
            get {
                return this.shipmentEventsField;
            }
            set {
                this.shipmentEventsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class PackageDetail {
        
        private string packageNumberField;
        
        private string packageIdField;

        public string PackageNumber {
            get {
                return this.packageNumberField;
            }
            set {
                this.packageNumberField = value;
            }
        }
        
        public string PackageId {
            get {
                return this.packageIdField;
            }
            set {
                this.packageIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class DocumentPdfItem {
        
        private string documentFunctionField;
        
        private string descriptionField;
        
        private string documentPdfUrlField;

        public string DocumentFunction {
            get {
                return this.documentFunctionField;
            }
            set {
                this.documentFunctionField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string DocumentPdfUrl {
            get {
                return this.documentPdfUrlField;
            }
            set {
                this.documentPdfUrlField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentStatusExResponse {
        
        private bool successField;
        
        private ResponseMessage[] messagesField;
        
        private ShipmentStatusExResult[] shipmentDetailsField;

        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public ShipmentStatusExResult[] ShipmentDetails {
            get {
                return this.shipmentDetailsField;
            }
            set {
                this.shipmentDetailsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class BookingResult {
        
        private string consignmentIdField;
        
        private string shipmentNumberField;
        
        private BookingResultEnum resultField;
        
        private string messageField;

        public string ConsignmentId {
            get {
                return this.consignmentIdField;
            }
            set {
                this.consignmentIdField = value;
            }
        }
        
        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
            }
        }
        
        public BookingResultEnum Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class BookShipmentResponse {
        
        private bool successField;
        
        private ResponseMessage[] messagesField;
        
        private BookingResult[] bookingResultField;

        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public BookingResult[] BookingResult {
            get {
                return this.bookingResultField;
            }
            set {
                this.bookingResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentStatusResult {
        
        private bool successField;
        
        private string consignmentIdField;
        
        private string shipmentNumberField;
        
        private string productCodeField;
        
        private ShipmentStatusEnum currentStatusField;
        
        private ResponseMessage[] messagesField;
        
        private PackageDetail[] packageDetailsField;

        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        public string ConsignmentId {
            get {
                return this.consignmentIdField;
            }
            set {
                this.consignmentIdField = value;
            }
        }
        
        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
            }
        }
        
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        public ShipmentStatusEnum CurrentStatus {
            get {
                return this.currentStatusField;
            }
            set {
                this.currentStatusField = value;
            }
        }
        
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public PackageDetail[] PackageDetails {
            get {
                return this.packageDetailsField;
            }
            set {
                this.packageDetailsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentStatusResponse {
        
        private bool successField;
        
        private ResponseMessage[] messagesField;
        
        private ShipmentStatusResult[] shipmentDetailsField;

        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public ShipmentStatusResult[] ShipmentDetails {
            get {
                return this.shipmentDetailsField;
            }
            set {
                this.shipmentDetailsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentsSelectionCriteria {

        private System.DateTime shipmentDateField;
        
        private string forwarderCodeField;

        private string productCodeField;

        private string tourIdField;

        private string manifestKeyField;

        private string[] shipmentNumbersField;

        private string[] consignmentIdsField;

        private string[] manifestNumbersField;

        public System.DateTime ShipmentDate {
            get {
                return this.shipmentDateField;
            }
            set {
                this.shipmentDateField = value;
            }
        }
        
        public string ForwarderCode {
            get {
                return this.forwarderCodeField;
            }
            set {
                this.forwarderCodeField = value;
            }
        }
        
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        public string TourId {
            get {
                return this.tourIdField;
            }
            set {
                this.tourIdField = value;
            }
        }
        
        public string ManifestKey {
            get {
                return this.manifestKeyField;
            }
            set {
                this.manifestKeyField = value;
            }
        }
        
        public string[] ShipmentNumbers {
            get {
                return this.shipmentNumbersField;
            }
            set {
                this.shipmentNumbersField = value;
            }
        }
        
        public string[] ConsignmentIds {
            get {
                return this.consignmentIdsField;
            }
            set {
                this.consignmentIdsField = value;
            }
        }
        
        public string[] ManifestNumbers {
            get {
                return this.manifestNumbersField;
            }
            set {
                this.manifestNumbersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class CreateShipmentTestResponse {
        
        private CreateShipmentResultEnum resultField;
        
        private string shipmentNumberField;
        
        private string consignmentIdField;
        
        private string manifestNumberField;
        
        private string productCodeField;
        
        private string shipmentDocumentsPdfUrlField;
        
        private string shipmentManifestPdfUrlField;
        
        private string shipmentStatusUrlField;
        
        private string shipmentEditUrlField;
        
        private string shipmentXmlField;
        
        private string returnShipmentXmlField;
        
        private ReturnShipmentDetail returnShipmentField;
        
        private ResponseMessage[] messagesField;
        
        private PackageDetail[] packageDetailsField;

        private DocumentPdfItem[] documentPdfUrlsField;

        public CreateShipmentResultEnum Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
            }
        }
        
        public string ConsignmentId {
            get {
                return this.consignmentIdField;
            }
            set {
                this.consignmentIdField = value;
            }
        }
        
        public string ManifestNumber {
            get {
                return this.manifestNumberField;
            }
            set {
                this.manifestNumberField = value;
            }
        }
        
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        public string ShipmentDocumentsPdfUrl {
            get {
                return this.shipmentDocumentsPdfUrlField;
            }
            set {
                this.shipmentDocumentsPdfUrlField = value;
            }
        }
        
        public string ShipmentManifestPdfUrl {
            get {
                return this.shipmentManifestPdfUrlField;
            }
            set {
                this.shipmentManifestPdfUrlField = value;
            }
        }
        
        public string ShipmentStatusUrl {
            get {
                return this.shipmentStatusUrlField;
            }
            set {
                this.shipmentStatusUrlField = value;
            }
        }
        
        public string ShipmentEditUrl {
            get {
                return this.shipmentEditUrlField;
            }
            set {
                this.shipmentEditUrlField = value;
            }
        }
        
        public string ShipmentXml {
            get {
                return this.shipmentXmlField;
            }
            set {
                this.shipmentXmlField = value;
            }
        }
        
        public string ReturnShipmentXml {
            get {
                return this.returnShipmentXmlField;
            }
            set {
                this.returnShipmentXmlField = value;
            }
        }
        
        public ReturnShipmentDetail ReturnShipment {
            get {
                return this.returnShipmentField;
            }
            set {
                this.returnShipmentField = value;
            }
        }
        
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public PackageDetail[] PackageDetails {
            get {
                return this.packageDetailsField;
            }
            set {
                this.packageDetailsField = value;
            }
        }
        
        public DocumentPdfItem[] DocumentPdfUrls {
            get {
                return this.documentPdfUrlsField;
            }
            set {
                this.documentPdfUrlsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ReturnShipmentDetail {
        
        private string shipmentNumberField;
        
        private string productCodeField;
        
        private string shipmentDocumentsPdfUrlField;
        
        private PackageDetail[] packageDetailsField;

        private DocumentPdfItem[] documentPdfUrlsField;

        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
            }
        }
        
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        public string ShipmentDocumentsPdfUrl {
            get {
                return this.shipmentDocumentsPdfUrlField;
            }
            set {
                this.shipmentDocumentsPdfUrlField = value;
            }
        }
        
        public PackageDetail[] PackageDetails {
            get {
                return this.packageDetailsField;
            }
            set {
                this.packageDetailsField = value;
            }
        }
        
        public DocumentPdfItem[] DocumentPdfUrls {
            get {
                return this.documentPdfUrlsField;
            }
            set {
                this.documentPdfUrlsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class CreateShipmentExResponse {
        
        private CreateShipmentResultEnum resultField;
        
        private string shipmentNumberField;
        
        private string consignmentIdField;
        
        private string productCodeField;
        
        private string shipmentDocumentsPdfUrlField;
        
        private string shipmentManifestPdfUrlField;
        
        private string shipmentStatusUrlField;
        
        private string shipmentEditUrlField;
        
        private ReturnShipmentDetail returnShipmentField;
        
        private ResponseMessage[] messagesField;
        
        private PackageDetail[] packageDetailsField;

        private DocumentPdfItem[] documentPdfUrlsField;

        public CreateShipmentResultEnum Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
            }
        }
        
        public string ConsignmentId {
            get {
                return this.consignmentIdField;
            }
            set {
                this.consignmentIdField = value;
            }
        }
        
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        public string ShipmentDocumentsPdfUrl {
            get {
                return this.shipmentDocumentsPdfUrlField;
            }
            set {
                this.shipmentDocumentsPdfUrlField = value;
            }
        }
        
        public string ShipmentManifestPdfUrl {
            get {
                return this.shipmentManifestPdfUrlField;
            }
            set {
                this.shipmentManifestPdfUrlField = value;
            }
        }
        
        public string ShipmentStatusUrl {
            get {
                return this.shipmentStatusUrlField;
            }
            set {
                this.shipmentStatusUrlField = value;
            }
        }
        
        public string ShipmentEditUrl {
            get {
                return this.shipmentEditUrlField;
            }
            set {
                this.shipmentEditUrlField = value;
            }
        }
        
        public ReturnShipmentDetail ReturnShipment {
            get {
                return this.returnShipmentField;
            }
            set {
                this.returnShipmentField = value;
            }
        }
        
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public PackageDetail[] PackageDetails {
            get {
                return this.packageDetailsField;
            }
            set {
                this.packageDetailsField = value;
            }
        }
        
        public DocumentPdfItem[] DocumentPdfUrls {
            get {
                return this.documentPdfUrlsField;
            }
            set {
                this.documentPdfUrlsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class CreateShipmentResponse {
        
        private CreateShipmentResultEnum resultField;
        
        private string shipmentNumberField;
        
        private string consignmentIdField;
        
        private string productCodeField;
        
        private ResponseMessage[] messagesField;
        
        private PackageDetail[] packageDetailsField;

        public CreateShipmentResultEnum Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
            }
        }
        
        public string ConsignmentId {
            get {
                return this.consignmentIdField;
            }
            set {
                this.consignmentIdField = value;
            }
        }
        
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        public PackageDetail[] PackageDetails {
            get {
                return this.packageDetailsField;
            }
            set {
                this.packageDetailsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class DeliveryNoteArticleItem {
        
        private string articleIdField;
        
        private string descriptionField;

        private decimal deliveredQuantityField;
        
        private decimal orderedQuantityField;
        
        private string quantityUnitField;
        
        private decimal unitValueField;
        
        private int discountPercentageField;
        
        private decimal totalValueField;
        
        private string customData1Field;
        
        private string customData2Field;
        
        private string customData3Field;
        
        private string customData4Field;

        private string customData5Field;

        public string ArticleId {
            get {
                return this.articleIdField;
            }
            set {
                this.articleIdField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public decimal DeliveredQuantity {
            get {
                return this.deliveredQuantityField;
            }
            set {
                this.deliveredQuantityField = value;
            }
        }
        
        public decimal OrderedQuantity {
            get {
                return this.orderedQuantityField;
            }
            set {
                this.orderedQuantityField = value;
            }
        }
        
        public string QuantityUnit {
            get {
                return this.quantityUnitField;
            }
            set {
                this.quantityUnitField = value;
            }
        }
        
        public decimal UnitValue {
            get {
                return this.unitValueField;
            }
            set {
                this.unitValueField = value;
            }
        }
        
        public int DiscountPercentage {
            get {
                return this.discountPercentageField;
            }
            set {
                this.discountPercentageField = value;
            }
        }
        
        public decimal TotalValue {
            get {
                return this.totalValueField;
            }
            set {
                this.totalValueField = value;
            }
        }
        
        public string CustomData1 {
            get {
                return this.customData1Field;
            }
            set {
                this.customData1Field = value;
            }
        }
        
        public string CustomData2 {
            get {
                return this.customData2Field;
            }
            set {
                this.customData2Field = value;
            }
        }
        
        public string CustomData3 {
            get {
                return this.customData3Field;
            }
            set {
                this.customData3Field = value;
            }
        }
        
        public string CustomData4 {
            get {
                return this.customData4Field;
            }
            set {
                this.customData4Field = value;
            }
        }
        
        public string CustomData5 {
            get {
                return this.customData5Field;
            }
            set {
                this.customData5Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class DeliveryNoteFreeTextItem {
        
        private string freeTextField;

        public string FreeText {
            get {
                return this.freeTextField;
            }
            set {
                this.freeTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class DeliveryNote {
        
        private string documentNumberField;
        
        private System.DateTime documentDateField;
        
        private string documentNameField;
        
        private string customerCodeField;
        
        private string senderReferenceField;
        
        private string recipientReferenceField;
        
        private string senderOrderNumberField;
        
        private string recipientOrderNumberField;
        
        private string termsOfPaymentField;
        
        private string customData1Field;
        
        private string customData2Field;
        
        private string customData3Field;
        
        private string customData4Field;
        
        private string customData5Field;
        
        private decimal totalTaxableAmountField;
        
        private decimal totalTaxAmountField;
        
        private decimal totalAmountField;
        
        private string currencyCodeField;
        
        private DeliveryNoteFreeTextItem[] freeTextItemsField;

        private DeliveryNoteArticleItem[] articleItemsField;

        public string DocumentNumber {
            get {
                return this.documentNumberField;
            }
            set {
                this.documentNumberField = value;
            }
        }
        
        public System.DateTime DocumentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }
        
        public string DocumentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        public string CustomerCode {
            get {
                return this.customerCodeField;
            }
            set {
                this.customerCodeField = value;
            }
        }
        
        public string SenderReference {
            get {
                return this.senderReferenceField;
            }
            set {
                this.senderReferenceField = value;
            }
        }
        
        public string RecipientReference {
            get {
                return this.recipientReferenceField;
            }
            set {
                this.recipientReferenceField = value;
            }
        }
        
        public string SenderOrderNumber {
            get {
                return this.senderOrderNumberField;
            }
            set {
                this.senderOrderNumberField = value;
            }
        }
        
        public string RecipientOrderNumber {
            get {
                return this.recipientOrderNumberField;
            }
            set {
                this.recipientOrderNumberField = value;
            }
        }
        
        public string TermsOfPayment {
            get {
                return this.termsOfPaymentField;
            }
            set {
                this.termsOfPaymentField = value;
            }
        }
        
        public string CustomData1 {
            get {
                return this.customData1Field;
            }
            set {
                this.customData1Field = value;
            }
        }
        
        public string CustomData2 {
            get {
                return this.customData2Field;
            }
            set {
                this.customData2Field = value;
            }
        }
        
        public string CustomData3 {
            get {
                return this.customData3Field;
            }
            set {
                this.customData3Field = value;
            }
        }
        
        public string CustomData4 {
            get {
                return this.customData4Field;
            }
            set {
                this.customData4Field = value;
            }
        }
        
        public string CustomData5 {
            get {
                return this.customData5Field;
            }
            set {
                this.customData5Field = value;
            }
        }
        
        public decimal TotalTaxableAmount {
            get {
                return this.totalTaxableAmountField;
            }
            set {
                this.totalTaxableAmountField = value;
            }
        }
        
        public decimal TotalTaxAmount {
            get {
                return this.totalTaxAmountField;
            }
            set {
                this.totalTaxAmountField = value;
            }
        }
        
        public decimal TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
        
        public string CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        public DeliveryNoteFreeTextItem[] FreeTextItems {
            get {
                return this.freeTextItemsField;
            }
            set {
                this.freeTextItemsField = value;
            }
        }
        
        public DeliveryNoteArticleItem[] ArticleItems {
            get {
                return this.articleItemsField;
            }
            set {
                this.articleItemsField = value;
            }
        }
    }
}

#pragma warning restore 1591
