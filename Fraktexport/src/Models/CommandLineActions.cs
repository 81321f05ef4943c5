/*
 * Two enums with explicit numeric values; None is zero, so it is what any unassigned field of
 * either type holds.
 */
namespace Fraktexport.Models
{
    public enum CommandLineActionTypes
    {
        None = 0,
        Send = 1,
        SendAll = 2,
        ListOrders = 3,
        SearchAndQueue = 4,
        GrabFirstInQueue = 5
    }

    public enum CustomTables
    {
        None = 0,

        FixedValue = 1,
    }
}
