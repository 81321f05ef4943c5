/*
 * Fetches customers over HTTP from belnolio/customers beneath the base URL that CustomContext
 * supplies at call time. GetAsync appends the id as a final path segment, while GetListAsync sends
 * the paging values and the query text as query-string parameters. Responses are deserialized by
 * Flurl, whose default handling throws on error statuses.
 */
using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Customer.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Customer.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Customer;

public class CustomerProvider : ICustomerProvider
{
    /// <summary>
    /// Holds only the relative "belnolio/customers", since nameof gives the text of the member
    /// name.
    /// </summary>
    private static readonly string CustomerUrlSuffix = Url.Combine(nameof(PathKey.belnolio),
        "customers");

    public async Task<BelnolioCustomer?> GetAsync(string id)
    {
        return await CustomContext.Get<string>(nameof(PathKey.BaseUrl))
            .AppendPathSegments(CustomerUrlSuffix, id).GetJsonAsync<BelnolioCustomer>();
    }

    public async Task<PaginatedResponse<BelnolioCustomer>?> GetListAsync(BelnolioCustomerListQuery query, int pageNumber = 1,
        int pageSize = 50, int skip = 0)
    {
        // The query key is "query", the parameter's own name; skip is taken but not sent.
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize },
            { nameof(query), query.Query }
        };

        return await CustomContext.Get<string>(nameof(PathKey.BaseUrl))
            .AppendPathSegments(CustomerUrlSuffix)
            .SetQueryParams(queryParams).GetJsonAsync<PaginatedResponse<BelnolioCustomer>>();
    }
}
