/*
 * Holds one order found by the search. The constructor sets all order data once, and afterwards
 * only the Export flag can change, reporting each change through PropertyChanged.
 */
using System.ComponentModel;

namespace Fraktexport.Models
{
    /// <summary>
    /// One order found by the order search, as the search grid shows it. Export marks the order
    /// for queueing and raises PropertyChanged so the grid follows "mark all".
    /// </summary>
    public class SearchResult : INotifyPropertyChanged
    {
        private bool export;

        /// <summary>
        /// The arguments go into properties with other names: printed becomes OrderAck,
        /// deliveryNotePrinted becomes DispatchNote, pickListPrinted becomes Picklist, invoiced
        /// becomes Fakturerad, custName becomes Foretag and dispatcher becomes Speditor.
        /// </summary>
        public SearchResult(double orderNo, string custNo, string custName, bool invoiced, bool printed, bool deliveryNotePrinted,
                            bool pickListPrinted, bool cancelled, bool delivered, string dispatcher, bool extraDocPrinted, bool backOrder)
        {
            Ordernr = orderNo;
            Kundnr = custNo;
            Foretag = custName;
            Fakturerad = invoiced;
            OrderAck = printed;
            DispatchNote = deliveryNotePrinted;
            Picklist = pickListPrinted;
            Cancelled = cancelled;
            Delivered = delivered;
            Speditor = dispatcher;
            ExtraDocPrinted = extraDocPrinted;
            BackOrder = backOrder;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Export
        {
            get { return export; }
            set
            {
                export = value;
                // The event is raised on every set, even when the value is the same as before.
                // When nothing subscribes, the null check skips it.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Export"));
            }
        }

        /// <summary>
        /// These setters are private and raise no event, so after construction only Export can
        /// change what a bound grid shows.
        /// </summary>
        public double Ordernr { get; private set; }
        public string Kundnr { get; private set; }
        public string Foretag { get; private set; }
        public string Speditor { get; private set; }
        public bool OrderAck { get; private set; }
        public bool Delivered { get; private set; }
        public bool Picklist { get; private set; }
        public bool BackOrder { get; private set; }
        public bool DispatchNote { get; private set; }
        public bool ExtraDocPrinted { get; private set; }
        public bool Fakturerad { get; private set; }
        public bool Cancelled { get; private set; }
    }
}
