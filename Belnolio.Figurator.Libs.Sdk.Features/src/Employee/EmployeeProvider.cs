/*
 * Retrieves employees, one by id or a page at a time, from belnolio/employees appended to the base
 * URL that CustomContext supplies on each request. Both methods return the JSON body as Flurl
 * deserializes it.
 */
using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Employee.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Employee.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Employee;

public class EmployeeProvider : IEmployeeProvider
{
    /// <summary>
    /// Relative path built once for the type; the base URL stays out of it, so each call picks up
    /// the current context value.
    /// </summary>
    private static readonly string EmployeeUrlSuffix = Url.Combine(nameof(PathKey.belnolio),
        "employees");

    public async Task<BelnolioEmployee?> GetAsync(string id)
    {
        return await CustomContext.Get<string>(nameof(PathKey.BaseUrl))
            .AppendPathSegments(EmployeeUrlSuffix, id).GetJsonAsync<BelnolioEmployee>();
    }

    public async Task<PaginatedResponse<BelnolioEmployee>?> GetListAsync(BelnolioEmployeeListQuery query, int pageNumber = 1,
        int pageSize = 50, int skip = 0)
    {
        // Example with the defaults:
        // {BaseUrl}/belnolio/employees?PageNumber=1&PageSize=50&query=<query.Query>; skip does not
        // appear in the request.
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize },
            { nameof(query), query.Query }
        };

        return await CustomContext.Get<string>(nameof(PathKey.BaseUrl)).AppendPathSegments(EmployeeUrlSuffix)
            .SetQueryParams(queryParams).GetJsonAsync<PaginatedResponse<BelnolioEmployee>>();
    }
}
