/*
 * Plain data models for order searching, article weight and volume totals, packages, dangerous
 * goods editing and forwarder and product lists. CreateFromSearchSettings copies stored search
 * settings into an OrderSearchModel. GetPresentableList flattens web-service forwarder data into
 * sorted ProductItem rows for display. CreateFromAdkHelper builds an AdkDispatcherModel from
 * AdkHelper columns read by position. Apart from these, the types hold no logic beyond derived
 * totals and display strings.
 */
using FELib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Fraktexport.Models
{
    public class OrderSearchModel
    {
        public enum SearchType
        {
            NotDelivered,
            OrderNumber,
            Specific
        }

        public enum SpecificSortOrder
        {
            Order,
            NotDelivered
        }


        public bool? Delivered { get; set; }
        public bool? Cancelled { get; set; }
        public bool? Invoiced { get; set; }
        public bool? NotDone { get; set; }
        public bool? BackOrder { get; set; }

        public bool? OrderPrinted { get; set; }
        public bool? PicklistPrinted { get; set; }
        public bool? PurchaseOrderPrinted { get; set; }
        public bool? ExtraOrderPrinted { get; set; }

        public string SearchValue { get; set; }
        public int MaxSearchResultSize { get; set; }

        public SpecificSortOrder SpecificSortOrderVal { get; set; }
        public string Dispatcher { get; set; }

        /// <summary>
        /// Settings names differ from model names: Invoice maps to Invoiced, DeliveryNote to
        /// PurchaseOrderPrinted, OrderAck to OrderPrinted, PickList to PicklistPrinted and ExtraDoc
        /// to ExtraOrderPrinted. SearchValue, Dispatcher and SpecificSortOrderVal are not set here,
        /// so they keep their defaults: null, null and Order, the first enum value.
        /// </summary>
        public static OrderSearchModel CreateFromSearchSettings(SearchOrderSettings settings)
        {
            OrderSearchModel result = new OrderSearchModel()
            {
                Invoiced = settings.Invoice,
                NotDone = settings.NotDone,
                BackOrder = settings.BackOrder,
                Cancelled = settings.Cancelled,
                Delivered = settings.Delivered,
                PurchaseOrderPrinted = settings.DeliveryNote,
                OrderPrinted = settings.OrderAck,
                PicklistPrinted = settings.PickList,
                ExtraOrderPrinted = settings.ExtraDoc,
            };
            // A null MaxSearchNumber gives a limit of 20. Any other value goes through
            // Convert.ToInt32, which throws if the value cannot be converted to an int.
            result.MaxSearchResultSize = settings.MaxSearchNumber != null ? Convert.ToInt32(settings.MaxSearchNumber) : 20;
            return result;
        }
    }

    public class ArticleQuantity
    {
        public string ArtNo { get; set; }
        public double Delivered { get; set; }
        public double Ordered { get; set; }
    }

    public class ProductItem
    {
        public string ProductCode { get; set; }
        public string ProductDescription { get; set; }
        public string ForwarderCode { get; set; }
        public string ForwarderDescription { get; set; }

        /// <summary>
        /// Text returns the same string as ToString, and GetPresentableList sorts by it. It reads
        /// as "forwarder description - product description".
        /// </summary>
        public string Text => ToString();
        public override string ToString()
        {
            return $"{ForwarderDescription} - {ProductDescription}";
        }
    }

    public class KolliModel
    {
        public DateTime BestBefore { get; set; }
        public long OrderNo { get; set; }

        public int KolliNo { get; set; }

        public double GrossWeight { get; set; }

        public double NetWeight { get; set; }

        public double GrossVolume { get; set; }

        public double NetVolume { get; set; }

        public double Area { get; set; }

        public string PackageType { get; set; }

        public double Qty { get; set; }

        public string Identity { get; set; }

        public string Package_reference { get; set; }

        public string BatchNumber { get; set; }
    }

    public class ArticleDataModel
    {
        public string ArticleNo { get; set; }
        public IEnumerable<ArticleQuantity> Lines { get; set; }
        public decimal? Weight { get; set; }
        public decimal? Volume { get; set; }
        /// <summary>
        /// Multiplies each line's Ordered quantity, not its Delivered quantity, by the per-unit
        /// Weight and sums the results, with a null Weight counted as zero. For example, lines
        /// ordered 2 and 3 with Weight 1.5 give 7.5. Lines is enumerated twice, once by Count and
        /// once by Sum, and Convert.ToDecimal throws for NaN or out-of-range doubles.
        /// </summary>
        public decimal TotalWeight
        {
            get
            {
                if (Lines == null || Lines.Count() == 0) { return decimal.Zero; }
                return Lines.Sum(w => Convert.ToDecimal(w.Ordered) * (Weight ?? decimal.Zero));
            }
        }
        /// <summary>
        /// Uses the same formula as TotalWeight, but with the per-unit Volume: the sum of Ordered
        /// times Volume, with a null Volume counted as zero.
        /// </summary>
        public decimal TotalVolume
        {
            get
            {
                if (Lines == null || Lines.Count() == 0) { return decimal.Zero; }
                return Lines.Sum(w => Convert.ToDecimal(w.Ordered) * (Volume ?? decimal.Zero));
            }
        }
    }

    public class ArticleModel
    {
        public string Artno { get; set; }
        public decimal? Weight { get; set; }
        public decimal? Volume { get; set; }
    }

    public class DangerousGoodsItemsEditModel
    {
        public DangerousGoodsItemsEditModel()
        {
            Items = new BindingList<DangerousGoodsItemModel>();
        }
        public BindingList<DangerousGoodsItemModel> Items { get; set; }
        /// <summary>
        /// Refills the existing BindingList instead of assigning a new one, so controls already
        /// bound to Items keep the same instance and receive its change notifications. The items
        /// argument must not be null, since foreach would throw.
        /// </summary>
        public void SetItems(DangerousGoodsItemModel[] items)
        {
            Items.Clear();
            foreach (var item in items)
            {
                Items.Add(item);
            }
        }
    }

    public class DispatcherModels
    {
        /// <summary>
        /// The same array backs both GetDispatchers and the Items property.
        /// </summary>
        private info.logtrade.webservices.LicensedForwardersAndProducts[] items;

        public DateTime LastUpdated { get; set; }

        public info.logtrade.webservices.LicensedForwardersAndProducts[] GetDispatchers()
        {
            return items;
        }

        public info.logtrade.webservices.LicensedForwardersAndProducts[] Items { get => items; set => items = value; }

        /// <summary>
        /// Produces one ProductItem for each product of each forwarder, paired with that
        /// forwarder's code and description, sorted by Text with the default string comparer. A
        /// null array gives an empty result.
        /// </summary>
        internal ProductItem[] GetPresentableList()
        {
            if (items == null) return new ProductItem[0];
            else
            {
                return items.SelectMany(
                    x => x.Products, (x, y) => new ProductItem
                    {
                        ProductCode = y.ProductCode,
                        ProductDescription = y.Description,
                        ForwarderCode = x.ForwarderCode,
                        ForwarderDescription = x.ForwarderDescription
                    }).OrderBy(x => x.Text).ToArray();
            }
        }
    }

    public class AdkDispatcherModel
    {
        private string adk_dispatcher_id = string.Empty;
        private string adk_dispatcher_our_customer_number = string.Empty;
        private string adk_dispatcher_text = string.Empty;

        public string ADK_DISPATCHER_ID { get => adk_dispatcher_id; set => adk_dispatcher_id = value; }
        /// <summary>
        /// Read-only from outside the class; CreateFromAdkHelper is the only place that sets it.
        /// </summary>
        public string ADK_DISPATCHER_OUR_CUSTOMER_NUMBER => adk_dispatcher_our_customer_number;
        public string ADK_DISPATCHER_TEXT { get => adk_dispatcher_text; set => adk_dispatcher_text = value; }

        /// <summary>
        /// Strings ignore the "s" format specifier, so the result is "id,text - customer number".
        /// For example, A, B and C give "A,B - C".
        /// </summary>
        public string Presentable
        {
            get
            {
                return string.Format("{0:s},{1:s} - {2:s}",
                    adk_dispatcher_id, adk_dispatcher_text, adk_dispatcher_our_customer_number);
            }
        }



        /// <summary>
        /// Columns are read by position: 0 is the id, 1 is the text and 2 is the customer number,
        /// an order that differs from the field declarations. The initializer can set the private
        /// fields because it runs inside the class.
        /// </summary>
        public static AdkDispatcherModel CreateFromAdkHelper(BELNOLIO.Adk.AdkHelper helper)
        {
            return new AdkDispatcherModel()
            {
                adk_dispatcher_id = helper.AsString(0),
                adk_dispatcher_our_customer_number = helper.AsString(2),
                adk_dispatcher_text = helper.AsString(1)
            };
        }
    }

    public class OrderRowCacheItem
    {
        public string Artno { get; set; }
        public decimal Qty { get; set; }
    }
}
