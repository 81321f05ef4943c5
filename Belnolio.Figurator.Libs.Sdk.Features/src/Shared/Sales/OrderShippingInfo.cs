/*
 * Shipping info of a sales order and the provider that stores it. Every provider call names the
 * sales order it works under. GetListAsync pages the records of that order, PostAsync adds one,
 * and PutAsync replaces the record with the given Guid. Each record carries the order id, journal
 * number, track id, unit key, measures, weight and a creation date.
 */
using Belnolio.Figurator.Libs.Shared.Features.Common.Models;

namespace Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Models
{
	/// <summary>
	/// Shipping info kept under a sales order: the packages of one journal and the shipment number.
	/// Dimensions are in centimetres.
	/// </summary>
	public class BelnolioOrderShippingInfo
	{
		public Guid Id { get; set; }
		public string SalesOrderId { get; set; }
		public string JournalNumber { get; set; }
		public string TrackID { get; set; }
		public string FK_UnitId { get; set; }
		/// <summary>
		/// Width, height and length are doubles, while GrossWeight and Ldm are decimals, so
		/// arithmetic that mixes them needs an explicit cast.
		/// </summary>
		public double Width { get; set; }
		public double Height { get; set; }
		public double Length { get; set; }
		public decimal GrossWeight { get; set; }
		public decimal Ldm { get; set; }
		public int Colli { get; set; }
		/// <summary>
		/// Holds the creation date of the record.
		/// </summary>
		public BelnolioChangeTracking ChangeTracking { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Interfaces
{
	using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
	using Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Models;
	using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;

	public interface IOrderShippingInfoProvider
	{
		Task<PaginatedResponse<BelnolioOrderShippingInfo>> GetListAsync(BelnolioSalesOrder salesOrder, int pageNumber = 1, int pageSize = 50);
		Task<BelnolioOrderShippingInfo> PostAsync(BelnolioSalesOrder salesOrder, BelnolioOrderShippingInfo journal);
		Task<BelnolioOrderShippingInfo> PutAsync(BelnolioSalesOrder salesOrder, Guid id, BelnolioOrderShippingInfo journal);
	}
}
