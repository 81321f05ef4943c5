/*
 * Lists purchase orders and posts a single purchase order against the purchase-orders root, which
 * is fixed at construction from the context base URL. Further operations come from
 * LockableEntitiesBaseProvider. PostingAsync lets Flurl accept any HTTP status and passes the
 * response through HandleFlurlResponseExceptions before it reads the JSON body. GetListAsync
 * instead relies on Flurl's default handling of error statuses.
 */
using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Sdk.Features.Journal.Sales.SalesOrders;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Purchase.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Purchase.Models;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Sales.PurchaseOrders;

public class PurchaseOrderProvider : LockableEntitiesBaseProvider<BelnolioPurchaseOrder>, IPurchaseOrderProvider
{
    public PurchaseOrderProvider()
    {
        EntityPath = Url.Combine(CustomContext.Get<string>(nameof(PathKey.BaseUrl)), nameof(PathKey.belnolio),
            "purchase-orders");
    }

    #region Public members

    public async Task<PaginatedResponse<BelnolioPurchaseOrder>?> GetListAsync(BelnolioPurchaseOrderListQuery query,
        int pageNumber = 1, int pageSize = 50)
    {
        // Each filter of the query goes out under a fixed key next to the paging values; the list
        // call adds no path segment after purchase-orders.
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize },
            { "Status", query.Status },
            { "SearchProperty", query.SearchProperty },
            { "Query", query.Query },
            { "WaitingForDelivery", query.WaitingForDelivery }
        };

        return await EntityPath.SetQueryParams(queryParams).GetJsonAsync<PaginatedResponse<BelnolioPurchaseOrder>>();
    }

    public async Task<BelnolioPurchaseOrderPosting?> PostingAsync(BelnolioPurchaseOrderPosting? order,
        string purchaseOrderId)
    {
        // AllowAnyHttpStatus stops Flurl from throwing on error statuses, so the helper sees the
        // response first; the body goes to {EntityPath}/{purchaseOrderId}/posting.
        var flurlRes = await (await EntityPath.AppendPathSegments(purchaseOrderId, "posting")
            .AllowAnyHttpStatus()
            .PostJsonAsync(order)).HandleFlurlResponseExceptions();
        // The response body is read as the posting result that the method returns.
        return await flurlRes.GetJsonAsync<BelnolioPurchaseOrderPosting>();
    }

    #endregion
}
