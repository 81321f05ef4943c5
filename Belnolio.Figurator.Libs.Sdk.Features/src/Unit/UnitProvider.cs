/*
 * Lists units of measure from the HTTP API as a paged, optionally text-filtered result. The URL is
 * built on each call from the current "BaseUrl" context value.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Unit.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Unit.Models;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Unit
{
    public class UnitProvider : IUnitProvider
    {
        private static readonly string UnitsSuffix = Url.Combine("belnolio", "units");

        /// <summary>
        /// Sends PageNumber, PageSize and query to belnolio/units. The query parameter is left out
        /// when query.Query is null, and the body is buffered before parsing.
        /// </summary>
        public async Task<PaginatedResponse<BelnolioUnit>> GetUnitListAsync(BelnolioUnitQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "query", query.Query }
            };

            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(UnitsSuffix)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<BelnolioUnit>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }
    }
}
