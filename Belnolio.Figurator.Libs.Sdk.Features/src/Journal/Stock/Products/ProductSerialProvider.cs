/*
 * Reads and creates serial numbers of one product under
 * belnolio/products/{productId}/serial-numbers, reading BaseUrl from CustomContext on every call.
 * The two reads call GetJsonAsync directly, so an error status surfaces as Flurl's own exception.
 * PostProductSerialAsync allows any status and passes the response through
 * HandleFlurlResponseExceptions before reading the created serial.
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
    public class ProductSerialProvider : IProductSerialProvider
    {
        public async Task<ProductSerial?> GetAsync(string productId, string serialId)
        {
            Dictionary<string, object> queryParams = new()
            {
            };
            // Fetches one serial by product id and serial id. The nullable type argument lets a
            // JSON null body come back as null.
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, productId, "serial-numbers", serialId)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<ProductSerial?>();
        }

        public async Task<PaginatedResponse<ProductSerial>> GetProductSerialAsync(string id, int pageNumber = 1,
            int pageSize = 50)
        {
            Dictionary<string, object> queryParams = new()
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            // Example: product P1, page 3, default size gives
            // belnolio/products/P1/serial-numbers?PageNumber=3&PageSize=50.
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, id, "serial-numbers")
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductSerial>>();
        }

        public async Task<ProductSerial> PostProductSerialAsync(string id, CreateProductSerial createProductSerial)
        {
            // Posts createProductSerial as JSON. Because AllowAnyHttpStatus is set, an error
            // status is left to HandleFlurlResponseExceptions, and the serial is read from the
            // response that helper returns.
            var response = await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, id, "serial-numbers")
                .AllowAnyHttpStatus()
                .PostJsonAsync(createProductSerial);
            var handledResponse = await response.HandleFlurlResponseExceptions();
            return await handledResponse.GetJsonAsync<ProductSerial>();
        }

        /// <summary>
        /// Declared after the methods, but as a static readonly field it is set before its first
        /// use.
        /// </summary>
        private static readonly string ProductsUrlSuffix = Url.Combine("belnolio", "products");
    }
}
