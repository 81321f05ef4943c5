using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Sales.SalesOrders;

public sealed class SalesOrderJournalProvider : ISalesOrderJournalProvider
{
    #region Constructors

    public SalesOrderJournalProvider()
    {
        // The base URL is captured at construction; create the provider only after the context
        // holds BaseUrl.
        EntityPath = Url.Combine(CustomContext.Get<string>(nameof(PathKey.BaseUrl)),
            nameof(PathKey.belnolio), "sales-order-journals");
    }

    #endregion

    public string EntityPath { get; set; }

    /// <summary>
    /// Sends a get call to fetch a sales order journal based on its Id
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public async Task<BelnolioSalesOrderJournal?> GetAsync(Guid id)
    {
        var flurlRes = await (await EntityPath
            .AppendPathSegments(id)
            .AllowAnyHttpStatus()
            .GetAsync()).HandleFlurlResponseExceptions();
        return await flurlRes.GetJsonAsync<BelnolioSalesOrderJournal>();
    }

    /// <summary>
    /// Gets a paginated response of sales order journals based on the provided page number and page size.
    /// </summary>
    /// <param name="query"></param>
    /// <param name="pageNumber"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    public async Task<PaginatedResponse<BelnolioSalesOrderJournal>?> GetListAsync(SalesOrderJournalListQuery query,
        int pageNumber = 1, int pageSize = 50)
    {
        // JournalType and Query are sent as they are, even when null; Flurl leaves out query
        // parameters whose value is null.
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize },
            { "JournalType", query.JournalType },
            { "Query", query.Query }
        };

        // This call has no AllowAnyHttpStatus, so an error status throws a Flurl exception rather
        // than going through the shared handler.
        return await EntityPath.SetQueryParams(queryParams).GetJsonAsync<PaginatedResponse<BelnolioSalesOrderJournal>>();
    }
}
