/*
 * Declares shared enums and delegates for several namespaces of the export program: dispatcher
 * fields, sender-address and recipient contact modes, mapping tables and target fields, and
 * callback signatures. Many members carry explicit, non-contiguous numbers and -1 sentinels, so
 * stored or cast integers must match these exact values.
 */
using System;
using System.ComponentModel;

namespace Fraktexport.DataTypes
{
    public enum DispatcherFields
    {
        Dispatcher = 0,
        WayOfDelivery = 1,
        TermsOfDelivery = 2
    }

    public enum SenderAddressPrefsModes
    {
        /// <summary>
        /// Parent is -1, below the zero-based range of the other modes.
        /// </summary>
        Parent = -1,
        Address = 0,
        DeliveryAddress = 1,
        Specific = 2,
        Empty = 3,
    }
}
namespace Fraktexport
{
    public enum RecipientSmsModes
    {
        /// <summary>
        /// Default takes the implicit value 0, and the Prefer modes start at 10, so a cast of 1 to
        /// 9 names no member.
        /// </summary>
        [gui.EnumDescription("Kollar direkt på andra hand mot mappningen.")]
        Default,
        [gui.EnumDescription("Mappa mot kontakt mobilnr.")]
        PreferContactMobile = 10,
        [gui.EnumDescription("Mappa mot avvikande leveransadress telefon1.")]
        PreferDeliveryAdressTel1 = 11,
        [gui.EnumDescription("Mappa mot avvikande leveransadress telefon2.")]
        PreferDeliveryAdressTel2 = 12,
        [gui.EnumDescription("Mappa mot avvikande leveransadress telefon3.")]
        PreferDeliveryAdressTel3 = 13
    }
    public enum RecipientEmailModes
    {
        [gui.EnumDescription("Gissa")]
        Guess=0,
        [gui.EnumDescription("Mappa mot specifikt fält")]
        Map=10,
    }
    /// <summary>
    /// This enum uses the standard Description attribute, with GenericEnumConverter as its type
    /// converter, not EnumDescription.
    /// </summary>
    [TypeConverter(typeof(BELNOLIO.Utils.GenericEnumConverter)),]
    public enum ShouldOpenLogtradeMode
    {
        [Description("Aldrig")]
        Never = 0,
        [Description("Alltid")]
        Always = 1,
        [Description("Fråga")]
        Ask = 2,
    }
}
namespace Fraktexport.gui
{
    public enum AllowedTablesForMapping
    {
        Kunder = 0,

        Artikel = 1,

        Order = 2,

        /// <summary>
        /// Values are explicit and sparse (31, 57), so reordering members keeps their numbers
        /// unchanged.
        /// </summary>
        Speditor = 31,

        Leveransadresser = 57,

        None = -1,
    }
    public enum GoodsItemWeightField
    {
        [gui.EnumDescription("Artikel.Vikt")]
        ArticleWeight = 17,

        [gui.EnumDescription("Artikel.Volym")]
        ArticleVolume = 18,
    }
    public enum ShipmentNumberField
    {
        /// <summary>
        /// Disabled (-1) and CopyToClipBoard (0) sit below the field-numbered members.
        /// </summary>
        [EnumDescription("Används ej.")]
        Disabled = -1,
        [EnumDescription("Lägg i urklipp.")]
        CopyToClipBoard = 0,
        [EnumDescription("Order.Lokal anmäkrning")]
        OrderLocalRemark = 105
    }
    public enum PriceQuoteField
    {
        [EnumDescription("Används ej.")]
        Disabled = -1,
        [EnumDescription("Lägg i urklipp.")]
        CopyToClipBoard = 0,
        [EnumDescription("Order.Frakt")]
        OrderCargo = 56,
        [EnumDescription("Order.Lokal anmäkrning")]
        OrderLocalRemark = 105
    }
}
namespace Fraktexport.UserControls
{
    public delegate void SelectAllHandler(object sender, EventArgs e);
}
namespace Fraktexport.Controllers
{
    /// <summary>
    /// Handlers receive the CommandLineParams of the next item.
    /// </summary>
    public delegate void OnNextItemFired(CommandLineParams param);
    public delegate void OnExecutingStart();
    public delegate void OnExecutingEnd();
}
