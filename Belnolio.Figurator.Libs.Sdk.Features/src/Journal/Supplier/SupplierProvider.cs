/*
 * Fetches suppliers from the HTTP API, either one by id or as a filtered paged list. Each call
 * builds its URL from the current "BaseUrl" context value and the static "belnolio/suppliers"
 * prefix.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Supplier.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Supplier.Models;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Supplier
{
    public class SupplierProvider : ISupplierProvider
    {
        private static readonly string SupplierUrlSuffix = Url.Combine("belnolio", "suppliers");

        /// <summary>
        /// GET {BaseUrl}/belnolio/suppliers/{id}, with the response body fully buffered and then
        /// deserialized into one supplier.
        /// </summary>
        public async Task<BelnolioSupplier> GetAsync(string id)
        {
            return await CustomContext.Get<string>("BaseUrl")
               .AppendPathSegments(SupplierUrlSuffix, id)
               .GetJsonAsync<BelnolioSupplier>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// Sends PageNumber, PageSize and query. A null query.Query is omitted from the URL by
        /// NullValueHandling.Ignore, so the full list is paged.
        /// </summary>
        public async Task<PaginatedResponse<BelnolioSupplier>> GetListAsync(BelnolioSupplierListQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "query", query.Query }
            };

            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(SupplierUrlSuffix)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<BelnolioSupplier>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }
    }
}
