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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class Authorization {
        
        private string userIdField;
        
        private string passwordField;
        
        private string licenseNumberField;
        
        private string applicationIdField;
        
        private LocaleEnum localeField;
        
        /// <remarks/>
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string LicenseNumber {
            get {
                return this.licenseNumberField;
            }
            set {
                this.licenseNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ApplicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        /// <remarks/>
        public LocaleEnum Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum LocaleEnum {
        
        /// <remarks/>
        sv,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum ShipmentCommandEnum {
        
        /// <remarks/>
        ValidateOnly,
        
        /// <remarks/>
        Create,
        
        /// <remarks/>
        Replace,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum ShipmentActionEnum {
        
        /// <remarks/>
        Prepare,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum CreateShipmentResultEnum {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Failed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum ShipmentStatusEnum {
        
        /// <remarks/>
        Prepared,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum BookingResultEnum {
        
        /// <remarks/>
        Failed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum PaymentType {
        
        /// <remarks/>
        Sender,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum ShipmentType {
        
        /// <remarks/>
        Normal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum NonDeliveryHandling {
        
        /// <remarks/>
        Return,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum ChangeShipmentStatusEnum {
        
        /// <remarks/>
        Cancel,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum PrintCommandEnum {
        
        /// <remarks/>
        Print,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ResponseMessage {
        
        private string messageField;
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class PriceQuoteResponse {
        
        private bool successField;
        
        private ResponseMessage[] messagesField;
        
        private decimal priceQuoteField;
        
        private string priceQuoteCurrencyField;
        
        /// <remarks/>
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        /// <remarks/>
        public decimal PriceQuote {
            get {
                return this.priceQuoteField;
            }
            set {
                this.priceQuoteField = value;
            }
        }
        
        /// <remarks/>
        public string PriceQuoteCurrency {
            get {
                return this.priceQuoteCurrencyField;
            }
            set {
                this.priceQuoteCurrencyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentAddress {
        
        private AddressType addressTypeField;
        
        private string forwarderCustomerCodeField;
        
        private string nameField;
        
        private string address1Field;
        
        private string zipCodeField;
        
        private string cityField;
        
        private string provinceField;
        
        private string countryCodeField;
        
        private string contactPersonField;
        
        private string phoneNumberField;
        
        private string smsNumberField;
        
        private string emailField;
        
        /// <remarks/>
        public AddressType AddressType {
            get {
                return this.addressTypeField;
            }
            set {
                this.addressTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ForwarderCustomerCode {
            get {
                return this.forwarderCustomerCodeField;
            }
            set {
                this.forwarderCustomerCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string Province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
            }
        }
        
        /// <remarks/>
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
        
        /// <remarks/>
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string SmsNumber {
            get {
                return this.smsNumberField;
            }
            set {
                this.smsNumberField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum AddressType {
        
        /// <remarks/>
        Sender,
        
        /// <remarks/>
        Recipient,
        
        /// <remarks/>
        FreightPayer,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentInstruction {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentFreeTextItem {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class Invoice {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericForwarderAdviceService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericForwarderLogtradeEmailAdviceService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericForwarderLogtradeSmsAdviceService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericForwarderCashOnDeliveryService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericForwarderDangerousGoodsService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericForwarderColdService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericForwarderFreezeService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericForwarderHotService))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ShipmentServiceBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GenericForwarderAdviceService : ShipmentServiceBase {
        
        private NotifyType notifyTypeField;
        
        /// <remarks/>
        public NotifyType NotifyType {
            get {
                return this.notifyTypeField;
            }
            set {
                this.notifyTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum NotifyType {
        
        /// <remarks/>
        Email,
        
        /// <remarks/>
        Fax,
        
        /// <remarks/>
        Letter,
        
        /// <remarks/>
        Phone,
        
        /// <remarks/>
        SMS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GenericForwarderLogtradeEmailAdviceService : ShipmentServiceBase {
        
        private string adviceTemplateIdField;
        
        /// <remarks/>
        public string AdviceTemplateId {
            get {
                return this.adviceTemplateIdField;
            }
            set {
                this.adviceTemplateIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GenericForwarderLogtradeSmsAdviceService : ShipmentServiceBase {
        
        private string adviceTemplateIdField;
        
        /// <remarks/>
        public string AdviceTemplateId {
            get {
                return this.adviceTemplateIdField;
            }
            set {
                this.adviceTemplateIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GenericForwarderCashOnDeliveryService : ShipmentServiceBase {
        
        private decimal amountField;
        
        private string currencyCodeField;
        
        private string accountNumberField;
        
        private GiroAccountType accountTypeField;
        
        private string referenceField;
        
        private GiroReferenceType referenceTypeField;
        
        /// <remarks/>
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public string CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        /// <remarks/>
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <remarks/>
        public GiroAccountType AccountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        public GiroReferenceType ReferenceType {
            get {
                return this.referenceTypeField;
            }
            set {
                this.referenceTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum GiroAccountType {
        
        /// <remarks/>
        PostalGiro,
        
        /// <remarks/>
        BankGiro,
        
        /// <remarks/>
        AnyGiroType,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public enum GiroReferenceType {
        
        /// <remarks/>
        Text,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GenericForwarderDangerousGoodsService : ShipmentServiceBase {
        
        private bool seaTransportField;
        
        /// <remarks/>
        public bool SeaTransport {
            get {
                return this.seaTransportField;
            }
            set {
                this.seaTransportField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GenericForwarderColdService : ShipmentServiceBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GenericForwarderFreezeService : ShipmentServiceBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GenericForwarderHotService : ShipmentServiceBase {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GoodsItem {
        
        private string goodsDescriptionField;
        
        private string shippingMarksField;
        
        private int numberOfPackagesField;
        
        private string typeOfPackageCodeField;
        
        private string typeOfPackagesField;
        
        private decimal grossWeightField;
        
        private decimal volumeField;
        
        private decimal loadingMetersField;
        
        private decimal palletSpaceField;
        
        private PackageItem[] packageItemsField;
        
        private DangerousGoodsItem[] dangerousGoodsItemsField;
        
        /// <remarks/>
        public string GoodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string ShippingMarks {
            get {
                return this.shippingMarksField;
            }
            set {
                this.shippingMarksField = value;
            }
        }
        
        /// <remarks/>
        public int NumberOfPackages {
            get {
                return this.numberOfPackagesField;
            }
            set {
                this.numberOfPackagesField = value;
            }
        }
        
        /// <remarks/>
        public string TypeOfPackageCode {
            get {
                return this.typeOfPackageCodeField;
            }
            set {
                this.typeOfPackageCodeField = value;
            }
        }
        
        /// <remarks/>
        public string TypeOfPackages {
            get {
                return this.typeOfPackagesField;
            }
            set {
                this.typeOfPackagesField = value;
            }
        }
        
        /// <remarks/>
        public decimal GrossWeight {
            get {
                return this.grossWeightField;
            }
            set {
                this.grossWeightField = value;
            }
        }
        
        /// <remarks/>
        public decimal Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        /// <remarks/>
        public decimal LoadingMeters {
            get {
                return this.loadingMetersField;
            }
            set {
                this.loadingMetersField = value;
            }
        }
        
        /// <remarks/>
        public decimal PalletSpace {
            get {
                return this.palletSpaceField;
            }
            set {
                this.palletSpaceField = value;
            }
        }
        
        /// <remarks/>
        public PackageItem[] PackageItems {
            get {
                return this.packageItemsField;
            }
            set {
                this.packageItemsField = value;
            }
        }
        
        /// <remarks/>
        public DangerousGoodsItem[] DangerousGoodsItems {
            get {
                return this.dangerousGoodsItemsField;
            }
            set {
                this.dangerousGoodsItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class PackageItem {
        
        private decimal lengthField;
        
        private decimal widthField;
        
        private decimal heightField;
        
        /// <remarks/>
        public decimal Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public decimal Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        public decimal Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class DangerousGoodsItem {
        
        private string uNNumberField;
        
        private string classificationCodeField;
        
        private string packingGroupField;
        
        private string tunnelRestrictionsField;
        
        private string identificationNameField;
        
        private string identificationNameAltField;
        
        private int numberOfPackagesField;
        
        private string typeOfPackageNameField;
        
        private string typeOfPackageNameAltField;
        
        private decimal grossWeightField;
        
        private decimal netWeightField;
        
        private decimal netVolumeField;
        
        private string flamingPointField;
        
        private bool marinePollutantField;
        
        private string customData1Field;
        
        /// <remarks/>
        public string UNNumber {
            get {
                return this.uNNumberField;
            }
            set {
                this.uNNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ClassificationCode {
            get {
                return this.classificationCodeField;
            }
            set {
                this.classificationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PackingGroup {
            get {
                return this.packingGroupField;
            }
            set {
                this.packingGroupField = value;
            }
        }
        
        /// <remarks/>
        public string TunnelRestrictions {
            get {
                return this.tunnelRestrictionsField;
            }
            set {
                this.tunnelRestrictionsField = value;
            }
        }
        
        /// <remarks/>
        public string IdentificationName {
            get {
                return this.identificationNameField;
            }
            set {
                this.identificationNameField = value;
            }
        }
        
        /// <remarks/>
        public string IdentificationNameAlt {
            get {
                return this.identificationNameAltField;
            }
            set {
                this.identificationNameAltField = value;
            }
        }
        
        /// <remarks/>
        public int NumberOfPackages {
            get {
                return this.numberOfPackagesField;
            }
            set {
                this.numberOfPackagesField = value;
            }
        }
        
        /// <remarks/>
        public string TypeOfPackageName {
            get {
                return this.typeOfPackageNameField;
            }
            set {
                this.typeOfPackageNameField = value;
            }
        }
        
        /// <remarks/>
        public string TypeOfPackageNameAlt {
            get {
                return this.typeOfPackageNameAltField;
            }
            set {
                this.typeOfPackageNameAltField = value;
            }
        }
        
        /// <remarks/>
        public decimal GrossWeight {
            get {
                return this.grossWeightField;
            }
            set {
                this.grossWeightField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetWeight {
            get {
                return this.netWeightField;
            }
            set {
                this.netWeightField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetVolume {
            get {
                return this.netVolumeField;
            }
            set {
                this.netVolumeField = value;
            }
        }
        
        /// <remarks/>
        public string FlamingPoint {
            get {
                return this.flamingPointField;
            }
            set {
                this.flamingPointField = value;
            }
        }
        
        /// <remarks/>
        public bool MarinePollutant {
            get {
                return this.marinePollutantField;
            }
            set {
                this.marinePollutantField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class LicensedForwardersAndProducts {
        
        private string forwarderCodeField;
        
        private string forwarderDescriptionField;
        
        private ForwarderProduct[] productsField;
        
        /// <remarks/>
        public string ForwarderCode {
            get {
                return this.forwarderCodeField;
            }
            set {
                this.forwarderCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ForwarderDescription {
            get {
                return this.forwarderDescriptionField;
            }
            set {
                this.forwarderDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public ForwarderProduct[] Products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class ForwarderProduct {
        
        private string productCodeField;
        
        private string descriptionField;
        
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
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GetLicensedForwardersAndProductsResponse {
        
        private bool successField;
        
        private ResponseMessage[] messagesField;
        
        private LicensedForwardersAndProducts[] licensedForwardersAndProductsField;
        
        /// <remarks/>
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public ResponseMessage[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        /// <remarks/>
        public LicensedForwardersAndProducts[] LicensedForwardersAndProducts {
            get {
                return this.licensedForwardersAndProductsField;
            }
            set {
                this.licensedForwardersAndProductsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class TimeTableResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class AgentAddressResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class PrintShipmentResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GetAllowableShipmentServicesResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GetAllowablePackageTypesResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GetAllowableTermsOfDeliveryCodesResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GetPrintQueueIdsResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GetShipmentTemplatesResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GetSenderAddressTemplatesResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class GetRecipientAddressTemplatesResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class CreateOrUpdateUserResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class LogtradeAdviceResponse {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class User {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.logtrade.info/Logtrade.Distribution.v3")]
    public partial class LogtradeAdviceItem {
    }
}

#pragma warning restore 1591
