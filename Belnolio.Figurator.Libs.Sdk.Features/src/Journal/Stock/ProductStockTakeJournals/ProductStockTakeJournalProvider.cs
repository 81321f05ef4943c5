/*
 * Lists and commits product stock-take journals through the HTTP API. The constructor stores the
 * journal base path for the inherited members. GetListAsync and CommitJournalAsync rebuild the
 * same path from "BaseUrl" on every call, so they follow the current context value rather than the
 * value captured at construction.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.JournalCommons.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductStockTakeJournals.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductStockTakeJournals.Models;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.ProductStockTakeJournals
{
    public sealed class ProductStockTakeJournalProvider : LockableEntitiesBaseProvider<ProductStockTakeJournal>, IProductStockTakeJournalProvider
    {
        public ProductStockTakeJournalProvider()
        {
            EntityPath = Url.Combine(CustomContext.Get<string>("BaseUrl"), "belnolio", "product-stock-take-journals");
        }

        /// <summary>
        /// Maps the query's Posted, SearchField and Query values to the posted, search_field and
        /// query parameters. Any of them that is null is left out of the URL by
        /// NullValueHandling.Ignore, so the server applies no filter for it.
        /// </summary>
        public async Task<PaginatedResponse<ProductStockTakeJournalListItem>> GetListAsync(ProductJournalListQuery query, int pageNumber = 1, int pageSize = 50)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "posted", query.Posted },
                { "search_field", query.SearchField },
                { "query", query.Query }
            };

            // ResponseContentRead makes the client buffer the whole response body before
            // deserializing it.
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments("belnolio", "product-stock-take-journals")
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductStockTakeJournalListItem>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// Sends a PUT with no body to {journal}/{id}/commit and deserializes the journal that the
        /// server returns. With Flurl's default settings, a non-success status raises a
        /// FlurlHttpException instead of returning.
        /// </summary>
        public async Task<ProductStockTakeJournal> CommitJournalAsync(string id)
        {
            return await CustomContext.Get<string>("BaseUrl")
                    .AppendPathSegments("belnolio", "product-stock-take-journals", id, "commit")
                    .PutAsync()
                    .ReceiveJson<ProductStockTakeJournal>();
        }
    }
}
