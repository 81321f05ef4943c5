/*
 * Holds one profile's settings as private fields behind properties, and every property writes
 * through Set, which stores the value and then raises PropertyChanged with that property's name.
 * The field initializers are the defaults a new profile starts with. XmlSerializer builds the
 * object first and then sets only the elements it finds, so a file written before a setting
 * existed still gets that setting's default. SerializeToXML and DeserializeFromXML write and read
 * a whole list of profiles as one file. Neither catches anything, so a missing file or unreadable
 * XML reaches the caller as an exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using BELNOLIO.Adk;

namespace Fraktexport.DataTypes
{
    /// <summary>
    /// The settings of one profile, saved as FraktExport.xml in the profile's data folder
    /// (Globals.Save/Load). Every setter raises PropertyChanged so bound settings controls refresh
    /// when code changes a value.
    /// </summary>
    public class FraktExportSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// XmlSerializer does not write events, so subscribers are not kept across a save and load;
        /// a freshly read instance starts with none.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Strings start empty rather than null, so a new profile does not hand callers null for
        /// these, and an element that is present but empty in the file also reads back as an empty
        /// string.
        /// </summary>
        private string adkPath = string.Empty;
        private string programPath = string.Empty;
        private string commonFiles = string.Empty;
        private string companyPath = string.Empty;
        private string companyUsername = string.Empty;
        private string companyPassword = string.Empty;
        private string companySQLUsername = string.Empty;
        private string companySQLPassword = string.Empty;
        /// <summary>
        /// Has no initializer, so it starts at the zero value of IntegrationSqlAuthModes.
        /// </summary>
        private IntegrationSqlAuthModes companySQLAuthMode;
        /// <summary>
        /// A new profile falls back to "SE" until the user picks another country.
        /// </summary>
        private string defaultCountryCode = "SE";
        private string deliveryText1 = string.Empty;
        private string deliveryText2 = string.Empty;
        private string deliveryText3 = string.Empty;
        private string figuratorEndpoint = string.Empty;
        private string logtradeURL = string.Empty;
        private string organizationNumber = string.Empty;
        private string organizationSecret = string.Empty;
        private string logTradeDistrUserID = string.Empty;
        private string logTradeDistrPassword = string.Empty;
        private string logTradeDistrLicenceNumber = string.Empty;
        private bool logPinned;
        private bool errorQueuePinned;
        private bool orderProcessedPinned;
        private bool queuePinned;
        private bool logtradeMessagesPinned;
        private bool extraFeatureCargo;
        private bool fraktExportSetDeliveredFlagOnExport;
        private bool fraktExportSetStockVerDate;
        private bool fraktExportSkrivLokalAnm;
        /// <summary>
        /// These three hold enum values cast to int. A new profile starts with the price-quote
        /// field and the old shipment-number field at Disabled, and the dispatcher field at
        /// DispatcherFields.Dispatcher.
        /// </summary>
        private int fraktExportPriceEstimationField = (int)gui.PriceQuoteField.Disabled;
        private int fraktExportUseDispatcherField = (int)DispatcherFields.Dispatcher;
        private int fraktExportShipmentField = (int)gui.ShipmentNumberField.Disabled;
        /// <summary>
        /// Null until an update check has been recorded.
        /// </summary>
        private DateTime? lastWebUpdateCheck;
        /// <summary>
        /// By the enum descriptions, a new profile reads from Visma and saves no goods rows,
        /// package numbers or shipment numbers. It sums article weight and volume, and asks before
        /// going on with an order that is already delivered or invoiced.
        /// </summary>
        private EnumDefs.ErpSystems erpSystemSelected = EnumDefs.ErpSystems.Visma;
        private EnumDefs.SaveGoodsItemsModes storeGoodsItems = EnumDefs.SaveGoodsItemsModes.Never;
        private EnumDefs.StoreKolliNumbersModes storePackageNumbers = EnumDefs.StoreKolliNumbersModes.Never;
        private EnumDefs.SaveShipmentNumbersMode storeShipmentNumber = EnumDefs.SaveShipmentNumbersMode.Never;
        private EnumDefs.SummarizeWeightModes summarizeWeightMode = EnumDefs.SummarizeWeightModes.Always;
        private EnumDefs.SummarizeVolumeModes summarizeVolumeMode = EnumDefs.SummarizeVolumeModes.Always;
        private EnumDefs.WarnIfDelivered warnIfDelivered = EnumDefs.WarnIfDelivered.Warn;
        private EnumDefs.WarnIfInvoice warnIfInvoice = EnumDefs.WarnIfInvoice.Warn;
        private ShouldOpenLogtradeMode shouldOpenLogtrade = ShouldOpenLogtradeMode.Never;
        /// <summary>
        /// The lists and SenderAddressPrefs are created up front, so a new profile can be
        /// enumerated or read without a null check.
        /// </summary>
        private List<DangerousArticleSettings> dangerousArticles = new List<DangerousArticleSettings>();
        private List<PackageTranslationItem> packageTranslations = new List<PackageTranslationItem>();
        private SenderAddressPrefs senderAddressPrefs = new SenderAddressPrefs();

        /// <summary>Folder of Visma's integration (ADK) dll, used when it is not found otherwise.</summary>
        public string AdkPath { get => adkPath; set => Set(ref adkPath, value, nameof(AdkPath)); }
        /// <summary>Visma Administration's program folder.</summary>
        public string ProgramPath { get => programPath; set => Set(ref programPath, value, nameof(ProgramPath)); }
        /// <summary>Visma Administration's folder for common files.</summary>
        public string CommonFiles { get => commonFiles; set => Set(ref commonFiles, value, nameof(CommonFiles)); }
        /// <summary>
        /// MultiCompaniesController.CreateDefaultModel copies this folder and the two login fields
        /// below into the default company of the multi-company list. Changing them later does not
        /// update a list that was already built.
        /// </summary>
        public string CompanyPath { get => companyPath; set => Set(ref companyPath, value, nameof(CompanyPath)); }
        public string CompanyUsername { get => companyUsername; set => Set(ref companyUsername, value, nameof(CompanyUsername)); }
        public string CompanyPassword { get => companyPassword; set => Set(ref companyPassword, value, nameof(CompanyPassword)); }
        public string CompanySQLUsername { get => companySQLUsername; set => Set(ref companySQLUsername, value, nameof(CompanySQLUsername)); }
        public string CompanySQLPassword { get => companySQLPassword; set => Set(ref companySQLPassword, value, nameof(CompanySQLPassword)); }
        public IntegrationSqlAuthModes CompanySQLAuthMode { get => companySQLAuthMode; set => Set(ref companySQLAuthMode, value, nameof(CompanySQLAuthMode)); }

        /// <summary>Country code used when an order's delivery address has none.</summary>
        public string DefaultCountryCode { get => defaultCountryCode; set => Set(ref defaultCountryCode, value, nameof(DefaultCountryCode)); }
        public string DeliveryText1 { get => deliveryText1; set => Set(ref deliveryText1, value, nameof(DeliveryText1)); }
        public string DeliveryText2 { get => deliveryText2; set => Set(ref deliveryText2, value, nameof(DeliveryText2)); }
        public string DeliveryText3 { get => deliveryText3; set => Set(ref deliveryText3, value, nameof(DeliveryText3)); }
        /// <summary>Address of the Figurator server.</summary>
        public string FiguratorEndpoint { get => figuratorEndpoint; set => Set(ref figuratorEndpoint, value, nameof(FiguratorEndpoint)); }
        /// <summary>LogTrade's web site opened after sending; empty gives the built-in address.</summary>
        public string LogtradeURL { get => logtradeURL; set => Set(ref logtradeURL, value, nameof(LogtradeURL)); }
        public string OrganizationNumber { get => organizationNumber; set => Set(ref organizationNumber, value, nameof(OrganizationNumber)); }
        public string OrganizationSecret { get => organizationSecret; set => Set(ref organizationSecret, value, nameof(OrganizationSecret)); }
        public string LogTradeDistrUserID { get => logTradeDistrUserID; set => Set(ref logTradeDistrUserID, value, nameof(LogTradeDistrUserID)); }
        public string LogTradeDistrPassword { get => logTradeDistrPassword; set => Set(ref logTradeDistrPassword, value, nameof(LogTradeDistrPassword)); }
        public string LogTradeDistrLicenceNumber { get => logTradeDistrLicenceNumber; set => Set(ref logTradeDistrLicenceNumber, value, nameof(LogTradeDistrLicenceNumber)); }

        public bool LogPinned { get => logPinned; set => Set(ref logPinned, value, nameof(LogPinned)); }
        public bool ErrorQueuePinned { get => errorQueuePinned; set => Set(ref errorQueuePinned, value, nameof(ErrorQueuePinned)); }
        public bool OrderProcessedPinned { get => orderProcessedPinned; set => Set(ref orderProcessedPinned, value, nameof(OrderProcessedPinned)); }
        public bool QueuePinned { get => queuePinned; set => Set(ref queuePinned, value, nameof(QueuePinned)); }
        public bool LogtradeMessagesPinned { get => logtradeMessagesPinned; set => Set(ref logtradeMessagesPinned, value, nameof(LogtradeMessagesPinned)); }

        /// <summary>With this on, the order's own cargo field picks how a price quote becomes the cargo charge.</summary>
        public bool ExtraFeatureCargo { get => extraFeatureCargo; set => Set(ref extraFeatureCargo, value, nameof(ExtraFeatureCargo)); }
        public bool FraktExportSetDeliveredFlagOnExport { get => fraktExportSetDeliveredFlagOnExport; set => Set(ref fraktExportSetDeliveredFlagOnExport, value, nameof(FraktExportSetDeliveredFlagOnExport)); }
        public bool FraktExportSetStockVerDate { get => fraktExportSetStockVerDate; set => Set(ref fraktExportSetStockVerDate, value, nameof(FraktExportSetStockVerDate)); }
        public bool FraktExportSkrivLokalAnm { get => fraktExportSkrivLokalAnm; set => Set(ref fraktExportSkrivLokalAnm, value, nameof(FraktExportSkrivLokalAnm)); }

        /// <summary>A gui.PriceQuoteField value: where a price quote is written.</summary>
        public int FraktExportPriceEstimationField { get => fraktExportPriceEstimationField; set => Set(ref fraktExportPriceEstimationField, value, nameof(FraktExportPriceEstimationField)); }
        /// <summary>A DispatcherFields value: the order field that names the carrier mapping.</summary>
        public int FraktExportUseDispatcherField { get => fraktExportUseDispatcherField; set => Set(ref fraktExportUseDispatcherField, value, nameof(FraktExportUseDispatcherField)); }
        /// <summary>The old shipment-number field (-1, 0 or 105); Globals.ConvertSettings turns it into StoreShipmentNumber.</summary>
        public int FraktExportShipmentField { get => fraktExportShipmentField; set => Set(ref fraktExportShipmentField, value, nameof(FraktExportShipmentField)); }

        public DateTime? LastWebUpdateCheck { get => lastWebUpdateCheck; set => Set(ref lastWebUpdateCheck, value, nameof(LastWebUpdateCheck)); }

        public EnumDefs.ErpSystems ErpSystemSelected { get => erpSystemSelected; set => Set(ref erpSystemSelected, value, nameof(ErpSystemSelected)); }
        public EnumDefs.SaveGoodsItemsModes StoreGoodsItems { get => storeGoodsItems; set => Set(ref storeGoodsItems, value, nameof(StoreGoodsItems)); }
        public EnumDefs.StoreKolliNumbersModes StorePackageNumbers { get => storePackageNumbers; set => Set(ref storePackageNumbers, value, nameof(StorePackageNumbers)); }
        /// <summary>
        /// Globals.ConvertSettings fills this from the int FraktExportShipmentField of older files.
        /// </summary>
        public EnumDefs.SaveShipmentNumbersMode StoreShipmentNumber { get => storeShipmentNumber; set => Set(ref storeShipmentNumber, value, nameof(StoreShipmentNumber)); }
        public EnumDefs.SummarizeWeightModes SummarizeWeightMode { get => summarizeWeightMode; set => Set(ref summarizeWeightMode, value, nameof(SummarizeWeightMode)); }
        public EnumDefs.SummarizeVolumeModes SummarizeVolumeMode { get => summarizeVolumeMode; set => Set(ref summarizeVolumeMode, value, nameof(SummarizeVolumeMode)); }
        public EnumDefs.WarnIfDelivered WarnIfDelivered { get => warnIfDelivered; set => Set(ref warnIfDelivered, value, nameof(WarnIfDelivered)); }
        public EnumDefs.WarnIfInvoice WarnIfInvoice { get => warnIfInvoice; set => Set(ref warnIfInvoice, value, nameof(WarnIfInvoice)); }
        public ShouldOpenLogtradeMode ShouldOpenLogtrade { get => shouldOpenLogtrade; set => Set(ref shouldOpenLogtrade, value, nameof(ShouldOpenLogtrade)); }

        /// <summary>
        /// Only assigning a new list raises PropertyChanged; adding to or removing from the
        /// existing list notifies nobody. AppSettingsProfile takes this list by reference when it
        /// is constructed. Edits made through the profile therefore change these settings, but a
        /// list assigned here afterwards is not seen by a profile built earlier.
        /// </summary>
        public List<DangerousArticleSettings> DangerousArticles { get => dangerousArticles; set => Set(ref dangerousArticles, value, nameof(DangerousArticles)); }
        public List<PackageTranslationItem> PackageTranslations { get => packageTranslations; set => Set(ref packageTranslations, value, nameof(PackageTranslations)); }
        public SenderAddressPrefs SenderAddressPrefs { get => senderAddressPrefs; set => Set(ref senderAddressPrefs, value, nameof(SenderAddressPrefs)); }

        /// <summary>
        /// Every property calls this with its own name from nameof, so a rename keeps the event
        /// name in step. A new property must pass its own name here, or listeners refresh the wrong
        /// binding.
        /// </summary>
        private void Set<T>(ref T field, T value, string propertyName)
        {
            // Assigns and notifies every time, even when the new value equals the old one. The ?.
            // call skips the event when nobody has subscribed, which is the case for an instance
            // XmlSerializer is still filling.
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public static void SerializeToXML(List<FraktExportSettings> items, String filename)
        {
            // The root element for List<FraktExportSettings> is ArrayOfFraktExportSettings, so the
            // file holds a list even for a single profile, and DeserializeFromXML expects that
            // same shape.
            XmlSerializer xs = new XmlSerializer(typeof(List<FraktExportSettings>));
            // StreamWriter creates the file or truncates an existing one as soon as it opens,
            // before anything is serialized. If Serialize throws, the file is left holding only
            // what was written up to that point.
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, items);
            }
        }

        public static List<FraktExportSettings> DeserializeFromXML(String filename)
        {
            // Reading a single profile saved without the list wrapper fails, because the root
            // element does not match.
            XmlSerializer xs = new XmlSerializer(typeof(List<FraktExportSettings>));
            // A missing file throws FileNotFoundException from the StreamReader, and malformed XML
            // throws InvalidOperationException from Deserialize. Both go to the caller.
            using (TextReader tr = new StreamReader(filename))
            {
                return (List<FraktExportSettings>)xs.Deserialize(tr);
            }
        }
    }
}
