/*
 * Builds one paged GET against BaseUrl plus the product-causes route and returns the deserialized
 * page, throwing Flurl's exception on an error status.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductCauses.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductCauses.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.ProductCauses
{
    /// <summary>
    /// Lists stock adjustment reasons from the belnolio/product-causes route.
    /// </summary>
    public class ProductCauseProvider : IProductCauseProvider
    {
        /// <summary>
        /// Combined once into "belnolio/product-causes" and appended after the base address as a
        /// single path value.
        /// </summary>
        private static readonly string ProductCauseSuffix = Url.Combine("belnolio", "product-causes");

        public async Task<PaginatedResponse<BelnolioProductCause>> GetProductCauses(ProductCauseQuery query,
            int pageNumber = 1,
            int pageSize = 50)
        {
            // Only paging is sent. With the defaults this is page 1 with 50 entries, for example
            // ...product-causes?PageNumber=1&PageSize=50.
            Dictionary<string, object> queryParams = new()
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductCauseSuffix)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<BelnolioProductCause>>();
        }
    }
}
