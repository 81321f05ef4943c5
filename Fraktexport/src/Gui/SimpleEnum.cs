/*
 * Lists carriers, each tagged with an EnumDescription giving its display name.
 */
using System;

namespace Fraktexport.gui
{
    /// <summary>
    /// Any reference to this enum is reported as obsolete when the code is built.
    /// </summary>
    [Obsolete]
    public enum SimpleEnum
    {
        [EnumDescription("DHL Sverige")]
        DhlSweden,
        [EnumDescription("DSV Road Sverige")]
        DsvRoadSweden,
        [EnumDescription("Generic Sverige")]
        GenericSweden,
        [EnumDescription("PNL Sverige")]
        PnlSweden,
        [EnumDescription("Posten Sverige")]
        PostenSweden, 
        [EnumDescription("On Road Sweden")]
        OnRoadSweden,
        [EnumDescription("Schenker")]
        SchenkerSweden
    }
}
