/*
 * Reads warehouses and the product locations within one warehouse through paged GET requests. Each
 * request is built from the current "BaseUrl" context value plus the shared "belnolio/warehouses"
 * prefix, and PageNumber and PageSize are sent as query parameters. No state is kept between calls
 * apart from that static prefix.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Common.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductLocation;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Warehouse.Interface;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.Warehouse
{
    public class WarehouseProvider : IWarehouseProvider
    {
        /// <summary>
        /// Combined once into the single string "belnolio/warehouses". It is then appended as one
        /// path value in front of any further segments.
        /// </summary>
        private static readonly string WarehouseSuffix = Url.Combine("belnolio", "warehouses");

        /// <summary>
        /// Requests {BaseUrl}/belnolio/warehouses/{warehouseId}/product-locations. Only paging
        /// values are put into the query string.
        /// </summary>
        public async Task<PaginatedResponse<ProductLocationListResponse>> GetProductLocationsAsync(string warehouseId, BelnolioBaseListQuery query, int pageNumber = 1, int pageSize = 50)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            // ResponseContentRead buffers the whole body before it is parsed into the paged
            // response.
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(WarehouseSuffix, warehouseId, "product-locations")
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<ProductLocationListResponse>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// The model type is written with its global:: qualified name because inside the namespace
        /// ending in Stock.Warehouse, the bare name Warehouse would refer to that namespace.
        /// </summary>
        public async Task<PaginatedResponse<global::Belnolio.Figurator.Libs.Shared.Features.Warehouse.Models.Warehouse>> GetWarehousesAsync(int pageNumber = 1, int pageSize = 50)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
            };

            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(WarehouseSuffix)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<global::Belnolio.Figurator.Libs.Shared.Features.Warehouse.Models.Warehouse>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }
    }
}
