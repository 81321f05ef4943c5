// The callers name these enums as EnumDefs.X from namespaces that only import Fraktexport.DataTypes,
// which does not bring a nested namespace into scope; this alias makes EnumDefs resolve everywhere.
global using EnumDefs = Fraktexport.DataTypes.EnumDefs;

namespace Fraktexport.DataTypes.EnumDefs
{
    /// <summary>
    /// The ERP system the orders are read from (FraktExportSettings.ErpSystemSelected).
    /// </summary>
    public enum ErpSystems
    {
        [gui.EnumDescription("Visma Administration")]
        Visma = 0,
        [gui.EnumDescription("Figurator")]
        Figurator = 1
    }

    public enum SaveGoodsItemsModes
    {
        [gui.EnumDescription("Spara aldrig godsrader")]
        Never = 0,
        [gui.EnumDescription("Spara alltid godsrader i kollitabellen")]
        Always = 1
    }

    public enum StoreKolliNumbersModes
    {
        [gui.EnumDescription("Spara aldrig kollinummer")]
        Never = 0,
        [gui.EnumDescription("Spara kollinummer i kollitabellen")]
        KolliTable = 1
    }

    public enum SaveShipmentNumbersMode
    {
        [gui.EnumDescription("Spara inte sändningsnummer")]
        Never = 0,
        [gui.EnumDescription("Lägg i urklipp")]
        ToClipBoard = 1,
        [gui.EnumDescription("Order.Lokal anmärkning")]
        LocalRemark = 2,
        [gui.EnumDescription("Kollitabellen, batchnummer")]
        KolliTableBatchno = 3,
        [gui.EnumDescription("Kollitabellen, identitet")]
        KolliTableIdentity = 4
    }

    public enum SummarizeWeightModes
    {
        [gui.EnumDescription("Summera inte vikt")]
        Never = 0,
        [gui.EnumDescription("Summera alltid artiklarnas vikt")]
        Always = 1
    }

    public enum SummarizeVolumeModes
    {
        [gui.EnumDescription("Summera inte volym")]
        Never = 0,
        [gui.EnumDescription("Summera alltid artiklarnas volym")]
        Always = 1
    }

    public enum WarnIfDelivered
    {
        [gui.EnumDescription("Varna inte")]
        Never = 0,
        [gui.EnumDescription("Fråga")]
        Warn = 1,
        [gui.EnumDescription("Avbryt alltid")]
        Always = 2
    }

    public enum WarnIfInvoice
    {
        [gui.EnumDescription("Varna inte")]
        Never = 0,
        [gui.EnumDescription("Fråga")]
        Warn = 1,
        [gui.EnumDescription("Avbryt alltid")]
        Always = 2
    }

    /// <summary>
    /// Where the giro account for cash on delivery comes from (SpeditorSetting.CodGiroSource).
    /// </summary>
    public enum CoDGiroAccountSource
    {
        [gui.EnumDescription("Inget")]
        None = 0,
        [gui.EnumDescription("PlusGiro")]
        PlusGiro = 1,
        [gui.EnumDescription("Bankgiro")]
        Bankgiro = 2
    }
}
