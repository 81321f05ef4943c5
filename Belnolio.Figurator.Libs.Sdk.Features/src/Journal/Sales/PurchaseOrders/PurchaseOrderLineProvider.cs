/*
 * Lists the lines of one purchase order. The constructor sets the EntityPath and EntityLinePath
 * members inherited from EntityLineBaseProvider to the purchase-orders root and the "lines"
 * segment.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Purchase.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Purchase.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Sales.PurchaseOrders;

public class PurchaseOrderLineProvider : EntityLineBaseProvider<BelnolioPurchaseOrderLine>, IPurchaseOrderLineProvider
{
    public PurchaseOrderLineProvider()
    {
        // The base URL is read once at construction and kept as a string, so later changes to
        // CustomContext do not reach this instance.
        EntityPath = Url.Combine(CustomContext.Get<string>(nameof(PathKey.BaseUrl)), nameof(PathKey.belnolio), "purchase-orders");
        EntityLinePath = "lines";
    }

    public async Task<PaginatedResponse<BelnolioPurchaseOrderLine>?> GetListAsync(string purchaseOrderId, int pageNumber = 1, int pageSize = 50)
    {
        // With the defaults this builds
        // {EntityPath}/{purchaseOrderId}/lines?PageNumber=1&PageSize=50; the property names of the
        // anonymous object become the query keys.
        return await EntityPath.AppendPathSegments(purchaseOrderId, EntityLinePath).SetQueryParams(new { PageNumber = pageNumber, PageSize = pageSize })
            .GetJsonAsync<PaginatedResponse<BelnolioPurchaseOrderLine>>();
    }
}
