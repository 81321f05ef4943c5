/*
 * Lists the lines of a sales order, one page at a time, under sales-orders/{salesOrderId}/lines.
 * The constructor supplies the EntityPath and EntityLinePath members inherited from
 * EntityLineBaseProvider.
 */
using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Sales.SalesOrders;

public sealed class SalesOrderLineProvider : EntityLineBaseProvider<BelnolioSalesOrderLine>, ISalesOrderLineProvider
{
    public SalesOrderLineProvider()
    {
        EntityPath = Url.Combine(CustomContext.Get<string>(nameof(PathKey.BaseUrl)),
            nameof(PathKey.belnolio), "sales-orders");
        // The line segment is the lowercased name of EntityMainPath.Lines, which gives "lines".
        EntityLinePath = nameof(EntityMainPath.Lines).ToLower();
    }

    public async Task<PaginatedResponse<BelnolioSalesOrderLine>?> GetListAsync(string salesOrderId, int pageNumber = 1,
        int pageSize = 50)
    {
        // Only paging values are sent; page 3 of 20 requests
        // {EntityPath}/{salesOrderId}/lines?PageNumber=3&PageSize=20.
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize }
        };
        return await EntityPath.AppendPathSegments(salesOrderId, EntityLinePath)
            .SetQueryParams(queryParams).GetJsonAsync<PaginatedResponse<BelnolioSalesOrderLine>>();
    }
}
