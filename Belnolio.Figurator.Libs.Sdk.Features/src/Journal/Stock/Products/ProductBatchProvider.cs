/*
 * Each method reads BaseUrl from CustomContext at call time and addresses
 * belnolio/products/{id}/batches, sometimes followed by a batch id. The two reads rely on
 * GetJsonAsync, which throws Flurl's exception on an error status. The post turns that off with
 * AllowAnyHttpStatus and passes the response through HandleFlurlResponseExceptions before it
 * deserializes the created batch.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.Products
{
    /// <summary>
    /// Reads and creates batches of one product under the belnolio/products route of the configured
    /// base address.
    /// </summary>
    public class ProductBatchProvider : IProductBatchProvider
    {
        public async Task<PaginatedResponse<ProductBatch>> GetProductBatchAsync(string id, int pageNumber = 1,
            int pageSize = 50)
        {
            Dictionary<string, object> queryParams = new()
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            // Example: product P1, page 2, default size gives
            // belnolio/products/P1/batches?PageNumber=2&PageSize=50.
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, id, "batches")
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductBatch>>();
        }

        public async Task<ProductBatch> GetProductBatchByIdAsync(string productId, string batchId)
        {
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, productId, "batches", batchId)
                .GetJsonAsync<ProductBatch>();
        }

        public async Task<ProductBatch> PostProductBatchAsync(string id, CreateProductBatch createProductBatch)
        {
            // With AllowAnyHttpStatus, Flurl does not throw on an error status. The status is left
            // to HandleFlurlResponseExceptions, and JSON is read from the response that helper
            // returns.
            var response = await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, id, "batches")
                .AllowAnyHttpStatus()
                .PostJsonAsync(createProductBatch);
            var handledResponse = await response.HandleFlurlResponseExceptions();
            return await handledResponse.GetJsonAsync<ProductBatch>();
        }

        /// <summary>
        /// Declared after the methods, but as a static readonly field it is set before its first
        /// use.
        /// </summary>
        private static readonly string ProductsUrlSuffix = Url.Combine("belnolio", "products");
    }
}
