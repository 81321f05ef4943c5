/*
 * Plain data class for one order, with no logic. It holds customer and order number, status flags
 * for invoicing, printing, delivery and cancellation, and codes for delivery method, delivery
 * terms and dispatcher.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace Fraktexport.Models {
    public class VismaOrderModel { 
        public string CustomerNumber {get; set; }
        /// <summary>
        /// OrderNumber is a double here, while VismaOrderSearchModel takes it as a string and
        /// TraceOrderModel as a decimal.
        /// </summary>
        public double OrderNumber {get; set; }
        public string CustomerName {get; set; }
        public bool Invoiced {get; set; }
        public bool Printed {get; set; }
        public bool DeliveryNotePrinted {get; set; }
        public bool Delivered {get; set; }
        public bool Cancelled {get; set; }
        public bool PickListPrinted {get; set; }
        public bool ExtraDocPrinted {get; set; }
        public bool OrderAckPrinted {get; set; }
        public bool BackOrder {get; set; }
        public bool NotDone { get; set; }
        public string CodeOfWayOfDelivery { get; set; }
        public string CodeOfTermsOfDelivery { get; set; }
        public string Dispatcher { get; set; }
    }
}
