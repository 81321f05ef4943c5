/*
 * Requests one page of company info from the remote API with Flurl and deserializes the JSON into
 * a paginated response. The URL is the base URL from CustomContext followed by a fixed suffix.
 */
using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.CompanyInfo.Interface;
using Belnolio.Figurator.Libs.Shared.Features.CompanyInfo.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.CompanyInfo;

public class CompanyInfoProvider : ICompanyInfoProvider
{
    /// <summary>
    /// Built once per type, without the base URL, so only the base part can vary between calls.
    /// </summary>
    private static readonly string CompanyInfoUrlSuffix = Url.Combine(nameof(PathKey.belnolio),
        "company-info");

    /// <summary>
    /// skip is not used; an error status throws because AllowAnyHttpStatus is not set.
    /// </summary>
    public async Task<PaginatedResponse<BelnolioCompanyInfo>?> GetListAsync(BelnolioCompanyInfoListQuery query,
        int pageNumber = 1,
        int pageSize = 50, int skip = 0)
    {
        // The search key comes from nameof(query), so the query string uses "query" in lowercase.
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize },
            { nameof(query), query.Query }
        };
        // The base URL is read from the context on every call, so it must be set first.
        return await CustomContext.Get<string>(nameof(PathKey.BaseUrl)).AppendPathSegments(CompanyInfoUrlSuffix)
            .SetQueryParams(queryParams)
            .GetJsonAsync<PaginatedResponse<BelnolioCompanyInfo>>();
    }
}
