/*
 * Fetches the work orders offered for picking from a service path, passing paging values and an
 * optional search text as query parameters.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.WorkOrders.Interface;
using Belnolio.Figurator.Libs.Shared.Features.WorkOrders.Models;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.WorkOrders
{
    public class WorkOrderProvider : IWorkOrderProvider
    {
        /// <summary>
        /// This prefix is under services/workorder instead of the belnolio prefix that the other
        /// providers use.
        /// </summary>
        private static readonly string PickableWorkOrdersSuffix = Url.Combine("services", "workorder", "pickableworkorders");

        /// <summary>
        /// Returns a plain list rather than a paged response, so no total count comes back. A null
        /// query.Query is omitted from the URL.
        /// </summary>
        public async Task<List<BelnolioPickableWorkOrders>> GetPickableWorkOrdersAsync(BelnolioPickableWorkOrdersQuery query, int pageNumber = 1, int pageSize = 50)
        {
            var pickableWorkOrderQuery = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "query", query.Query }
            };

            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(PickableWorkOrdersSuffix)
                .SetQueryParams(pickableWorkOrderQuery, NullValueHandling.Ignore)
                .GetJsonAsync<List<BelnolioPickableWorkOrders>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }
    }
}
