/*
 * Product models: a product with its id and physical dimensions, the options and list query used
 * to fetch products, and location models that carry no fields. IProductProvider fetches one
 * product by its string id. The dimensions come back as decimals in the product's physical
 * dimensions.
 */
namespace Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product
{
	public class BelnolioProduct
	{
		public string Id { get; set; }
		public BelnolioPhysicalDimensions PhysicalDimensions { get; set; }
	}

	/// <summary>
	/// Weight in kilograms; length, width and height as the register keeps them.
	/// </summary>
	public class BelnolioPhysicalDimensions
	{
		public decimal Weight { get; set; }
		public decimal Length { get; set; }
		public decimal Width { get; set; }
		public decimal Height { get; set; }
	}

	/// <summary>
	/// Each With flag is a plain bool that defaults to false, so a new GetProductOptions asks for
	/// none of the extras until a caller sets them.
	/// </summary>
	public class GetProductOptions
	{
		public bool WithStockInformation { get; set; }
		public bool WithStandardLocations { get; set; }
		public bool WithActiveDimensions { get; set; }
		public bool WithDefaultCostPrice { get; set; }
		public string Warehouse { get; set; }
	}

	/// <summary>
	/// SearchField and Query are both free strings; nothing in this model limits their values.
	/// </summary>
	public class ProductListQuery
	{
		public string SearchField { get; set; }
		public string Query { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductLocation
{
	public class ProductLocationListResponse
	{
	}

	public class ProductStandardLocation
	{
	}

	public class BelnolioChangeProductStandardLocation
	{
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product.Interfaces
{
	using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product;

	public interface IProductProvider
	{
		Task<BelnolioProduct> GetProductAsync(string id);
	}
}
