/*
 * Lists and commits product transfer journals through the HTTP API. The constructor sets the
 * entity path for the inherited members. The two methods here read "BaseUrl" again on each call,
 * so they always use the context's current value. Listing is paginated and filtered. Committing is
 * a single PUT that returns the updated journal.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.JournalCommons.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductTransferJournals.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductTransferJournals.Models;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.ProductTransferJournals
{
    public class ProductTransferJournalProvider : LockableEntitiesBaseProvider<ProductTransferJournal>, IProductTransferJournalProvider
    {
        public ProductTransferJournalProvider()
        {
            EntityPath = Url.Combine(CustomContext.Get<string>("BaseUrl"), "belnolio", "product-transfer-journals");
        }

        /// <summary>
        /// PUT without a body to product-transfer-journals/{id}/commit, and the response body is
        /// read as the committed journal. An error status throws under Flurl's default behaviour.
        /// </summary>
        public async Task<ProductTransferJournal> CommitJournalAsync(string id)
        {
            return await CustomContext.Get<string>("BaseUrl")
                    .AppendPathSegments("belnolio", "product-transfer-journals", id, "commit")
                    .PutAsync()
                    .ReceiveJson<ProductTransferJournal>();
        }

        /// <summary>
        /// The posted, search_field and query parameters are sent only when they are not null.
        /// PageNumber and PageSize are always sent.
        /// </summary>
        public async Task<PaginatedResponse<ProductTransferJournalListItem>> GetListAsync(ProductJournalListQuery query, int pageNumber = 1, int pageSize = 50)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "posted", query.Posted },
                { "search_field", query.SearchField },
                { "query", query.Query }
            };

            // The body is fully buffered before JSON deserialization because of
            // ResponseContentRead.
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments("belnolio", "product-transfer-journals")
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductTransferJournalListItem>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }
    }
}
