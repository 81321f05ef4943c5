/*
 * Sales order models and the two providers that serve them. GetListAsync pages
 * BelnolioSalesOrderListItem values filtered by a SalesOrderListQuery. GetAsync and PutAsync work
 * on the full BelnolioSalesOrder, which adds a total. The journal provider pages
 * BelnolioSalesOrderJournal records, each a sales order id with lines that name a product, a
 * quantity and a picked quantity.
 */
using Belnolio.Figurator.Libs.Shared.Features.Common.Models;
using Belnolio.Figurator.Libs.Shared.Features.Common.Models.Order;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Common;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models.OrderData;

namespace Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models.OrderData
{
	/// <summary>
	/// The list query holds this status as nullable, so a query may carry no status at all.
	/// </summary>
	public enum BelnolioSalesOrderStatus
	{
		Registered,
		Delivered,
		Invoiced,
		Cancelled
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models
{
	/// <summary>
	/// A sales order as the list call returns it.
	/// </summary>
	public class BelnolioSalesOrderListItem
	{
		public string SalesOrderId { get; set; }
		public string CustomerId { get; set; }
		public string InvoiceCustomerId { get; set; }
		public string CurrencyId { get; set; }
		public string EntityId { get; set; }
		public string OrderType { get; set; }
		public string ParentSalesOrderId { get; set; }
		public string PurchaseOrderId { get; set; }
		public string Requisition { get; set; }
		public string SaleRef { get; set; }
		public string SummaryinvoiceChangeText { get; set; }
		public BelnolioSalesOrderStatus BelnolioSalesOrderStatus { get; set; }
		public BelnolioChangeTracking ChangeTracking { get; set; }
		public BelnolioOrderHeader Header { get; set; }
	}

	/// <summary>
	/// Inherits every list field and adds only Total, so a full order can stand wherever a list
	/// item is expected.
	/// </summary>
	public class BelnolioSalesOrder : BelnolioSalesOrderListItem
	{
		public decimal Total { get; set; }
	}

	/// <summary>
	/// Body and answer of the posting call.
	/// </summary>
	public class BelnolioSalesOrderPosting
	{
	}

	public class SalesOrderListQuery
	{
		/// <summary>
		/// Status and ReadyToBePicked are nullable, so a query can leave either one unset;
		/// SearchProperty and Query are free strings.
		/// </summary>
		public BelnolioSalesOrderStatus? Status { get; set; }
		public string SearchProperty { get; set; }
		public bool? ReadyToBePicked { get; set; }
		public string Query { get; set; }
	}

	public class SalesOrderJournalListQuery
	{
		public BelnolioOrderJournalType? JournalType { get; set; }
		public string Query { get; set; }
	}

	public class BelnolioSalesOrderJournal
	{
		public string SalesOrderId { get; set; }
		/// <summary>
		/// Starts as an empty list, so a new journal has no null line list unless a caller sets
		/// one.
		/// </summary>
		public List<BelnolioSalesOrderJournalLine> SalesOrderLines { get; set; } = new List<BelnolioSalesOrderJournalLine>();
	}

	public class BelnolioSalesOrderJournalLine
	{
		public BelnolioOrderLine OrderLine { get; set; }
	}

	public class BelnolioOrderLine
	{
		public string FK_ProductId { get; set; }
		public decimal Quantity { get; set; }
		/// <summary>
		/// Both quantities are decimals, so fractional amounts are kept.
		/// </summary>
		public decimal PickedRegisteredQuantity { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Interfaces
{
	using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
	using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;

	public interface ISalesOrderProvider
	{
		Task<BelnolioSalesOrder> GetAsync(string id);
		Task<BelnolioSalesOrder> PutAsync(string id, BelnolioSalesOrder entity);
		Task<PaginatedResponse<BelnolioSalesOrderListItem>> GetListAsync(SalesOrderListQuery query, int pageNumber = 1, int pageSize = 50);
		/// <summary>
		/// The id comes after the posting body here, while PutAsync takes the id first.
		/// </summary>
		Task<BelnolioSalesOrderPosting> PostingAsync(BelnolioSalesOrderPosting posting, string id);
		/// <summary>
		/// Answers a plain string for the newest journal of the given kind on the order.
		/// </summary>
		Task<string> LatestJournal(string id, BelnolioOrderJournalType journalType);
		/// <summary>
		/// Returns a bare Task, so the call gives no result back to the caller.
		/// </summary>
		Task DeliveryNote(string id);
	}

	public interface ISalesOrderJournalProvider
	{
		Task<PaginatedResponse<BelnolioSalesOrderJournal>> GetListAsync(SalesOrderJournalListQuery query, int pageNumber = 1, int pageSize = 50);
	}
}
