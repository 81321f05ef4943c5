/*
 * Lists and commits product adjustment journals at {BaseUrl}/belnolio/product-adjustment-journals,
 * on top of a lock-capable base provider that gets the same route through EntityPath. The two
 * methods here rebuild the route from CustomContext on each call instead of reading EntityPath.
 * Error statuses reach the caller as Flurl exceptions, since neither call sets AllowAnyHttpStatus.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.JournalCommons.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductAdjustmentJournals.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductAdjustmentJournals.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.ProductAdjustmentJournals
{
    public sealed class
        ProductAdjustmentJournalProvider : LockableEntitiesBaseProvider<ProductAdjustmentJournal>,
            IProductAdjustmentJournalProvider
    {
        public ProductAdjustmentJournalProvider()
        {
            EntityPath = Url.Combine(
                CustomContext.Get<string>("BaseUrl"),
                "belnolio",
                "product-adjustment-journals"
            );
        }

        public async Task<PaginatedResponse<ProductAdjustmentJournalListItem>> GetListAsync(
            ProductJournalListQuery query,
            int pageNumber = 1, int pageSize = 50)
        {
            // NullValueHandling.Ignore drops null filters, so an unset SearchField or Query never
            // appears in the URL, while the int page values are always sent. The query object
            // itself must not be null, or reading Posted throws.
            Dictionary<string, object> queryParams = new()
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "posted", query.Posted },
                { "search_field", query.SearchField },
                { "query", query.Query }
            };
            return await CustomContext.Get<string>("BaseUrl").AppendPathSegments("belnolio", "product-adjustment-journals")
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductAdjustmentJournalListItem>>();
        }

        public async Task<ProductAdjustmentJournal> CommitJournalAsync(string id)
        {
            // Commits with a bodyless PUT to .../product-adjustment-journals/{id}/commit and
            // returns the journal deserialized from the response body.
            return await CustomContext.Get<string>("BaseUrl").AppendPathSegments("belnolio", "product-adjustment-journals", id, "commit")
                .PutAsync(null)
                .ReceiveJson<ProductAdjustmentJournal>();
        }
    }
}
