/*
 * Reads the lines of one product stock-take journal page by page over HTTP with Flurl. The base
 * address is built from the "BaseUrl" context value when the provider is constructed.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductStockTakeJournals.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductStockTakeJournals.Models;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.ProductStockTakeJournals
{
    public sealed class ProductStockTakeJournalLineProvider : EntityLineBaseProvider<ProductStockTakeJournalLine>, IProductStockTakeJournalLineProvider
    {
        public ProductStockTakeJournalLineProvider()
        {
            // The base URL is read once here, so a later change to the context value does not
            // affect an existing instance.
            EntityPath = Url.Combine(CustomContext.Get<string>("BaseUrl"), "belnolio", "product-stock-take-journals");
            EntityLinePath = "lines";
        }
        public async Task<PaginatedResponse<ProductStockTakeJournalLine>> GetListAsync(string journalId, int pageNumber = 1, int pageSize = 50)
        {
            var queryParam = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            // Requests {EntityPath}/{journalId}/lines?PageNumber=n&PageSize=m. AppendPathSegments
            // builds a new Url, so EntityPath itself stays unchanged for later calls.
            return await EntityPath.AppendPathSegments(journalId, "lines")
                .SetQueryParams(queryParam, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductStockTakeJournalLine>>();
        }
    }
}
