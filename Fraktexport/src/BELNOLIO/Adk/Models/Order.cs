/*
 * Wraps an order head record, reading its fields and writing back four of them: printed,
 * delivered, ship date and local remark. GetRows reads the rows lazily from the row list of the
 * current order, and IsBackOrder compares ordered and delivered quantities across those rows.
 * SetDelivered and SetPrinted look the order up by number, change one flag, store the record and
 * dispose the model.
 */
namespace BELNOLIO.Adk.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AdkNet4Wrapper;
    using BELNOLIO.Helpers.AdkDataDefines;

    /// <summary>
    /// The order head (table 2) with its rows.
    /// </summary>
    public class Order : AdkModel
    {
        public Order()
            : base(AdkTable.OrderHead)
        {
        }

        public double Document_number => AsDouble(OrderField.DocumentNumber);
        public string Customer_number => AsString(OrderField.CustomerNumber);
        public string Customer_name => AsString(OrderField.CustomerName);
        public string Dispatcher => AsString(OrderField.Dispatcher);
        public string Code_of_way_of_delivery => AsString(OrderField.CodeOfWayOfDelivery);
        public string Code_of_terms_of_delivery => AsString(OrderField.CodeOfTermsOfDelivery);
        public bool Document_cancelled => AsBoolean(OrderField.DocumentCancelled);
        public bool Document_not_done => AsBoolean(OrderField.DocumentNotDone);
        public bool Extra_document_printed => AsBoolean(OrderField.ExtraDocumentPrinted);
        public bool Order_pick_printed => AsBoolean(OrderField.OrderPickPrinted);
        public bool Order_delivery_note_printed => AsBoolean(OrderField.OrderDeliveryNotePrinted);

        public bool Document_printed
        {
            get { return AsBoolean(OrderField.DocumentPrinted); }
            set { SetAsBoolean(OrderField.DocumentPrinted, value); }
        }

        public bool Order_delivered
        {
            get { return AsBoolean(OrderField.OrderDelivered); }
            set { SetAsBoolean(OrderField.OrderDelivered, value); }
        }

        public DateTime Stock_ship_ver_date
        {
            get { return AsDate(OrderField.StockShipVerDate); }
            set { SetAsDate(OrderField.StockShipVerDate, value); }
        }

        public string Local_remark
        {
            get { return AsString(OrderField.LocalRemark); }
            set { SetAsString(OrderField.LocalRemark, value); }
        }

        /// <summary>
        /// An order is invoiced once it carries an invoice number.
        /// </summary>
        public bool IsOrderInvoiced()
        {
            // An invoice number of 0 means not invoiced. For example, 0 gives false and 10234
            // gives true.
            return AsDouble(OrderField.InvoiceNumber) != 0;
        }

        /// <summary>
        /// A back order has a row delivered short of what was ordered; null for an order without rows.
        /// </summary>
        public bool? IsBackOrder()
        {
            // The rows are collected once because GetRows is lazy, and each enumeration goes back
            // to the ADK and creates and frees a row struct per row.
            var rows = GetRows().ToList();
            if (rows.Count == 0)
                return null;
            // A row with ordered 5 and delivered 3 makes the order a back order. A row that is
            // over-delivered (ordered 2, delivered 4) does not.
            return rows.Any(r => r.Delivered < r.Ordered);
        }

        /// <summary>
        /// The rows of the order the buffer stands on.
        /// </summary>
        public IEnumerable<OrderRow> GetRows()
        {
            int rows;
            // Field Rows gives a handle to the order's row list. A nonzero return code is treated
            // as no rows, so the sequence is empty rather than an error.
            var error = Api.AdkGetRowData(Buffer, OrderField.Rows, out rows);
            if (error.lRc != 0)
                yield break;

            // There is no upper bound; the walk ends when AdkGetDataRow returns 0 for index i.
            for (int i = 0; ; i++)
            {
                int row = Api.AdkGetDataRow(rows, i);
                if (row == 0)
                    yield break;
                try
                {
                    // The row struct is read through a helper set up with the order head table
                    // number.
                    var helper = new AdkHelper(AdkTable.OrderHead, row);
                    yield return new OrderRow
                    {
                        ArticleNumber = helper.AsString(OrderRowField.ArticleNumber),
                        Text = helper.AsString(OrderRowField.Text),
                        Ordered = helper.AsDouble(OrderRowField.Ordered),
                        Delivered = helper.AsDouble(OrderRowField.Delivered),
                    };
                }
                finally
                {
                    // The row struct is freed once the caller moves on. Disposing the iterator
                    // early, as foreach does on break, also runs this finally.
                    Api.AdkDeleteStruct(row);
                }
            }
        }

        public static void SetDelivered(long orderNo, bool delivered)
        {
            // Find throws when there is no such order; otherwise the model is disposed after the
            // update.
            using (var order = Find(orderNo))
            {
                order.Order_delivered = delivered;
                // The setter only changes the model's field; UpdateRecord is what stores the
                // record.
                order.UpdateRecord();
            }
        }

        public static void SetPrinted(long orderNo, bool printed)
        {
            using (var order = Find(orderNo))
            {
                order.Document_printed = printed;
                order.UpdateRecord();
            }
        }

        /// <summary>
        /// The key is matched as the order number's text. On no match the model is disposed before
        /// throwing. On success the caller owns the returned model and must dispose it.
        /// </summary>
        private static Order Find(long orderNo)
        {
            var order = new Order();
            if (!order.MatchOnKeyField(orderNo.ToString()))
            {
                order.Dispose();
                throw new Exception(string.Format("Hittade inte order {0}", orderNo));
            }
            return order;
        }
    }

    /// <summary>
    /// One row of an order.
    /// </summary>
    public class OrderRow
    {
        /// <summary>
        /// A plain copy of one row's values filled by GetRows, so it stays usable after the row
        /// struct is freed.
        /// </summary>
        public string ArticleNumber { get; set; }
        public string Text { get; set; }
        public double Ordered { get; set; }
        public double Delivered { get; set; }
    }
}
