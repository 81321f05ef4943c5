/*
 * Holds one set of order-search options, where each nullable flag, the search text and the maximum
 * number start as null, meaning unset, while both indexes start at zero.
 */
namespace FELib
{
    public class SearchOrderSettings
    {
        public SearchOrderSettings()
        {
            Invoice = null;
            ExtraDoc = null;
            DeliveryNote = null;
            Delivered = null;
            Cancelled = null;
            BackOrder = null;
            NotDone = null;
            OrderAck = null;
            PickList = null;
            SearchVal = null;
            // These two indexes are the only members given a value, so a new instance carries
            // index 0 rather than null.
            DispatcherIdx = 0;
            SortIdx = 0;
            MaxSearchNumber = null;
        }

        public bool? Invoice { get; set; }

        public bool? NotDone { get; set; }

        public bool? PickList { get; set; }

        public bool? Delivered { get; set; }

        public bool? Cancelled { get; set; }

        public bool? DeliveryNote { get; set; }

        public bool? BackOrder { get; set; }

        public bool? OrderAck { get; set; }

        public bool? ExtraDoc { get; set; }

        public string SearchVal { get; set; }

        /// <summary>
        /// Null here arises only when a caller assigns it, since the constructor sets 0.
        /// </summary>
        public int? SortIdx { get; set; }

        public int? DispatcherIdx { get; set; }

        public decimal? MaxSearchNumber { get; set; }
    }
}
