namespace Belnolio.Figurator.Libs.Shared.Features.Customer.Models
{
	/// <summary>
	/// A customer of a sales order. The program only passes it on, so no field is mapped.
	/// </summary>
	public class BelnolioCustomer
	{
	}

	public class BelnolioCustomerListQuery
	{
		public string Query { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Customer.Interface
{
	using Belnolio.Figurator.Libs.Shared.Features.Customer.Models;

	public interface ICustomerProvider
	{
		Task<BelnolioCustomer> GetAsync(string id);
	}
}
