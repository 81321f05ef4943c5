/*
 * Reads the lines of one product transfer journal page by page over HTTP with Flurl. The base
 * address is built from the "BaseUrl" context value when the provider is constructed, and each
 * call appends the journal id and "lines".
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductTransferJournals.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductTransferJournals.Models;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.ProductTransferJournals
{
    public sealed class ProductTransferJournalLineProvider : EntityLineBaseProvider<ProductTransferJournalLine>, IProductTransferJournalLineProvider
    {
        public ProductTransferJournalLineProvider()
        {
            // The base URL is captured here once. Instances created before the context value
            // changes keep the old address.
            EntityPath = Url.Combine(CustomContext.Get<string>("BaseUrl"), "belnolio", "product-transfer-journals");
            EntityLinePath = "lines";
        }

        public async Task<PaginatedResponse<ProductTransferJournalLine>> GetListAsync(string journalId, int pageNumber = 1, int pageSize = 50)
        {
            var queryParam = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            // The resulting URL is {EntityPath}/{journalId}/lines with PageNumber and PageSize in
            // the query string. Both are ints and are never null, so neither is dropped.
            return await EntityPath.AppendPathSegments(journalId, "lines")
                .SetQueryParams(queryParam, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductTransferJournalLine>>();
        }
    }
}
