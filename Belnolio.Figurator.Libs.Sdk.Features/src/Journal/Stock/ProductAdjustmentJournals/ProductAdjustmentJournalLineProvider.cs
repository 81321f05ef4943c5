/*
 * Lets callers page through the lines of one product adjustment journal with a GET on
 * {BaseUrl}/belnolio/product-adjustment-journals/{journalId}/lines. The constructor fills the base
 * class's EntityPath and EntityLinePath, and GetListAsync builds its address from EntityPath, so
 * it relies on that constructor having run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductAdjustmentJournals.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductAdjustmentJournals.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.ProductAdjustmentJournals
{
    public sealed class
        ProductAdjustmentJournalLineProvider : EntityLineBaseProvider<ProductAdjustmentJournalLine>,
            IProductAdjustmentJournalLineProvider
    {
        public ProductAdjustmentJournalLineProvider()
        {
            // BaseUrl is read from CustomContext once, at construction, so this instance's path is
            // built from the value present at that moment.
            EntityPath = Url.Combine(CustomContext.Get<string>("BaseUrl"),
                "belnolio",
                "product-adjustment-journals"
            );
            EntityLinePath = "lines";
        }

        public async Task<PaginatedResponse<ProductAdjustmentJournalLine>> GetListAsync(string journalId,
            int pageNumber = 1, int pageSize = 50)
        {
            Dictionary<string, object> queryParams = new()
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            // Example: journal J1 with the default paging requests
            // .../product-adjustment-journals/J1/lines?PageNumber=1&PageSize=50. An error status
            // throws from GetJsonAsync, because AllowAnyHttpStatus is not set.
            return await EntityPath
                .AppendPathSegments(journalId, "lines")
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductAdjustmentJournalLine>>();
        }
    }
}
