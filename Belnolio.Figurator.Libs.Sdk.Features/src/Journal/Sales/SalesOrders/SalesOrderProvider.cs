/*
 * Reads and acts on sales orders at the sales-orders root, which is set once at construction. On
 * top of what LockableEntitiesBaseProvider offers, it adds list filtering, posting, a
 * latest-journal lookup and two further order calls. Each call except GetListAsync allows any HTTP
 * status and sends the response through HandleFlurlResponseExceptions before reading it.
 * FraktExport and DeliveryNote read no response body and return only completion.
 */
using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Entities;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Common;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Sales.SalesOrders;

public sealed class SalesOrderProvider : LockableEntitiesBaseProvider<BelnolioSalesOrder>, ISalesOrderProvider
{
    public SalesOrderProvider()
    {
        EntityPath = Url.Combine(CustomContext.Get<string>(nameof(PathKey.BaseUrl)),
            nameof(PathKey.belnolio), "sales-orders");
    }

    public async Task<PaginatedResponse<BelnolioSalesOrderListItem>?> GetListAsync(SalesOrderListQuery query,
        int pageNumber = 1, int pageSize = 50)
    {
        // The status filter goes out as SalesOrderStatus rather than Status, and the items come
        // back as BelnolioSalesOrderListItem rather than full orders.
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize },
            { "SalesOrderStatus", query.Status },
            { "SearchProperty", query.SearchProperty },
            { "ReadyToBePicked", query.ReadyToBePicked },
            { "Query", query.Query }
        };

        return await EntityPath.SetQueryParams(queryParams).GetJsonAsync<PaginatedResponse<BelnolioSalesOrderListItem>>();
    }

    public async Task<BelnolioSalesOrderPosting?> PostingAsync(BelnolioSalesOrderPosting? posting,
        string id)
    {
        // Posts the payload to {EntityPath}/{id}/posting and returns the body that the server
        // sends back.
        var flurlRes = await (await EntityPath.AppendPathSegments(id, "posting")
            .AllowAnyHttpStatus()
            .PostJsonAsync(posting)).HandleFlurlResponseExceptions();
        return await flurlRes.GetJsonAsync<BelnolioSalesOrderPosting>();
    }

    public async Task<string?> LatestJournal(string id, BelnolioOrderJournalType journalType)
    {
        // The key is "journalType", taken from nameof of the parameter, and the enum value becomes
        // its query value.
        var queryParams = new Dictionary<string, object?>
        {
            { nameof(journalType), journalType }
        };
        var flurlRes = await (await EntityPath.AppendPathSegments(id, "latest-journal")
            .SetQueryParams(queryParams)
            .AllowAnyHttpStatus()
            .GetAsync()).HandleFlurlResponseExceptions();

        // The body is returned as a raw string, not deserialized.
        return await flurlRes.GetStringAsync();
    }

    public async Task FraktExport(string id)
    {
        // Calls {EntityPath}/{id}/frakt-export; the helper handles the response, but its content
        // is never read.
        await (await EntityPath.AppendPathSegments(id, "frakt-export")
            .AllowAnyHttpStatus()
            .GetAsync()).HandleFlurlResponseExceptions();
    }

    public async Task DeliveryNote(string id)
    {
        // Here the order id comes last: the path is {EntityPath}/{lowercased
        // EntityMainPath.Print}/deliveryNote/{id}.
        await (await EntityPath.AppendPathSegments(EntityMainPath.Print.ToString().ToLower(),
                "deliveryNote", id)
            .AllowAnyHttpStatus()
            .GetAsync()).HandleFlurlResponseExceptions();
    }
}
