/*
 * Lookup models for shipping: freight forwarders, delivery methods and delivery terms, each an id
 * with a name or description. Each kind also has its own free-text query. IShippingProvider lists
 * each kind in pages through a separate method, and all three take the same paging parameters.
 */
namespace Belnolio.Figurator.Libs.Shared.Features.Shipping.Models
{
	public class BelnolioFreightForwarder
	{
		public string FreightForwarderID { get; set; }
		public string Description { get; set; }
	}

	public class BelnolioDeliveryMethod
	{
		public string DeliveryMethodId { get; set; }
		public string Name { get; set; }
	}

	public class BelnolioDeliveryTerm
	{
		public string DeliveryTermId { get; set; }
		public string Name { get; set; }
	}

	public class BelnolioFreightForwarderQuery
	{
		public string Query { get; set; }
	}

	public class BelnolioDeliveryMethodQuery
	{
		public string Query { get; set; }
	}

	public class BelnolioDeliveryTermQuery
	{
		public string Query { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Shipping.Interface
{
	using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
	using Belnolio.Figurator.Libs.Shared.Features.Shipping.Models;

	public interface IShippingProvider
	{
		/// <summary>
		/// All three list methods default to page 1 with 50 items and no skip; skip is a separate
		/// count passed beside the page number.
		/// </summary>
		Task<PaginatedResponse<BelnolioFreightForwarder>> GetFreightForwarderListAsync(BelnolioFreightForwarderQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0);
		Task<PaginatedResponse<BelnolioDeliveryMethod>> GetDeliveryMethodListAsync(BelnolioDeliveryMethodQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0);
		Task<PaginatedResponse<BelnolioDeliveryTerm>> GetDeliveryTermListAsync(BelnolioDeliveryTermQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0);
	}
}
