/*
 * Carries the criteria for an order search. Each status and print flag is a nullable bool, so it
 * can be left unset as well as true or false.
 */
using static AdkNet4Wrapper.Api;

namespace Fraktexport.Models
{

    public class VismaOrderSearchModel {
        public bool? Delivered { get; set; }
        public bool? Cancelled { get; set; }
        public bool? Invoiced { get; set; }
        public bool? NotDone { get; set; }
        public bool? BackOrder { get; set; }

        public bool? OrderPrinted { get; set; }
        public bool? PicklistPrinted { get; set; }
        public bool? DeliveryNotePrinted { get; set; }
        public bool? ExtraOrderPrinted { get; set; }


        public string OrderNumber { get; set; }
        public string Dispatcher { get; set; }
        /// <summary>
        /// Defaults to 0, and SortOrder to the enum's zero value, unless set.
        /// </summary>
        public int MaxSearchResultSize { get; set; }
        public ADK_SORT_ORDER SortOrder { get; set; }
    }
}
