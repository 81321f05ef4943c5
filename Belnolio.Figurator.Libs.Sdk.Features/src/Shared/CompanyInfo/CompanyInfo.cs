/*
 * Models of the own company and the provider that lists them. GetListAsync takes a free-text
 * query, a page number, a page size and a skip. It answers one PaginatedResponse page of
 * BelnolioCompanyInfo, each joining name and organisation number, a main address with zip code
 * data, and contact numbers.
 */
using Belnolio.Figurator.Libs.Shared.Features.Common.Models;

namespace Belnolio.Figurator.Libs.Shared.Features.CompanyInfo.Models
{
	/// <summary>
	/// The own company: name, main address and contact numbers.
	/// </summary>
	public class BelnolioCompanyInfo
	{
		public BelnolioCompany Company { get; set; }
		public BelnolioCompanyAddress MainAddress { get; set; }
		public BelnolioCompanyContact Contact { get; set; }
	}

	public class BelnolioCompany
	{
		public string Name { get; set; }
		public string OrganisationNo { get; set; }
	}

	public class BelnolioCompanyAddress
	{
		public string Street { get; set; }
		public BelnolioZipCodeData ZipCodeData { get; set; }
	}

	public class BelnolioCompanyContact
	{
		public string Phone { get; set; }
		public string Email { get; set; }
		public string Telefax { get; set; }
	}

	public class BelnolioCompanyInfoListQuery
	{
		public string Query { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.CompanyInfo.Interface
{
	using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
	using Belnolio.Figurator.Libs.Shared.Features.CompanyInfo.Models;

	public interface ICompanyInfoProvider
	{
		/// <summary>
		/// The defaults give the first page of 50; skip is passed beside the page number.
		/// </summary>
		Task<PaginatedResponse<BelnolioCompanyInfo>> GetListAsync(BelnolioCompanyInfoListQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0);
	}
}
