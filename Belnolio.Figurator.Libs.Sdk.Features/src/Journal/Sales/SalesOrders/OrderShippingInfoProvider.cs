/*
 * Manages the shipping-info records nested under one sales order at
 * sales-orders/{SalesOrderId}/order-shipping-info, with list, get, create, update and delete
 * calls. EntityPath is built once from the context base URL in the constructor but is a public
 * settable property, so a caller can change the root that every call uses. Each call except the
 * list allows any HTTP status and passes the raw response through HandleFlurlResponseExceptions.
 * GetListAsync keeps Flurl's default status handling instead.
 */
using System;
using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Models;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Sales.SalesOrders;

public class OrderShippingInfoProvider : IOrderShippingInfoProvider
{
    #region Constructors

    public OrderShippingInfoProvider()
    {
        EntityPath = Url.Combine(CustomContext.Get<string>(nameof(PathKey.BaseUrl)), nameof(PathKey.belnolio),
            "sales-orders");
    }

    #endregion


    /// <summary>
    /// Root URL ending in sales-orders; each method appends the order id and the shipping-info
    /// segments to it.
    /// </summary>
    public string EntityPath { get; set; }

    public async Task<PaginatedResponse<BelnolioOrderShippingInfo>> GetListAsync(BelnolioSalesOrder salesOrder,
        int pageNumber = 1, int pageSize = 50)
    {
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize },
        };

        // Only SalesOrderId is read from the passed order, and it becomes the segment after
        // sales-orders.
        return await EntityPath.AppendPathSegments(salesOrder.SalesOrderId, "order-shipping-info")
            .SetQueryParams(queryParams)
            .GetJsonAsync<PaginatedResponse<BelnolioOrderShippingInfo>>();
    }

    public async Task<BelnolioOrderShippingInfo?> GetAsync(BelnolioSalesOrder salesOrder, Guid id)
    {
        // The Guid id is the last path segment, for example
        // {EntityPath}/{SalesOrderId}/order-shipping-info/{id}.
        var flurlRes = await (await EntityPath.AppendPathSegments(salesOrder.SalesOrderId, "order-shipping-info", id)
            .AllowAnyHttpStatus().GetAsync()).HandleFlurlResponseExceptions();
        return await flurlRes.GetJsonAsync<BelnolioOrderShippingInfo>();
    }

    public async Task<BelnolioOrderShippingInfo?> PostAsync(BelnolioSalesOrder salesOrder, BelnolioOrderShippingInfo journal)
    {
        // Creation posts to the collection path with no id; the server's JSON reply is returned as
        // the created record.
        var flurlRes = await (await EntityPath
            .AppendPathSegments(salesOrder.SalesOrderId, "order-shipping-info")
            .AllowAnyHttpStatus()
            .PostJsonAsync(journal)).HandleFlurlResponseExceptions();
        return await flurlRes.GetJsonAsync<BelnolioOrderShippingInfo>();
    }

    public async Task<BelnolioOrderShippingInfo?> PutAsync(BelnolioSalesOrder salesOrder, Guid id,
        BelnolioOrderShippingInfo journal)
    {
        // Update targets the single-record path that ends in the id and returns the body the
        // server sends back.
        var flurlRes = await (await EntityPath.AppendPathSegments(salesOrder.SalesOrderId, "order-shipping-info", id)
            .AllowAnyHttpStatus()
            .PutJsonAsync(journal)).HandleFlurlResponseExceptions();
        return await flurlRes.GetJsonAsync<BelnolioOrderShippingInfo>();
    }

    public async Task DeleteAsync(BelnolioSalesOrder salesOrder, Guid id)
    {
        // No body is read after the delete; the call completes once the helper has handled the
        // response.
        await (await EntityPath.AppendPathSegments(salesOrder.SalesOrderId, "order-shipping-info", id)
            .AllowAnyHttpStatus()
            .DeleteAsync()).HandleFlurlResponseExceptions();
    }
}
