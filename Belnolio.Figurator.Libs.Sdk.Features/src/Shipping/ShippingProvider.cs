using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Shipping.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Shipping.Models;
using Flurl;
using Flurl.Http;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Shipping
{
    /// <summary>
    /// Reads three shipping reference lists, delivery methods, delivery terms and freight
    /// forwarders, from the HTTP API. Each list has a paged, searchable list call and a single-item
    /// call by id, and both build their URL from the current "BaseUrl" context value plus one of
    /// three static path prefixes. The list calls send the same PageNumber, PageSize and query
    /// parameters and drop a null query. Every response body is fully buffered before it is
    /// deserialized.
    /// </summary>
    public class ShippingProvider : IShippingProvider
    {
        /// <summary>
        /// Each prefix is combined once into one string such as "belnolio/freight-forwarders". The
        /// single-item calls append the id after it.
        /// </summary>
        private static readonly string FreightForwardersUrlSuffix = Url.Combine("belnolio", "freight-forwarders");
        private static readonly string DeliveryTermsUrlSuffix = Url.Combine("belnolio", "delivery-terms");
        private static readonly string DeliveryMethodsUrlSuffix = Url.Combine("belnolio", "delivery-methods");

        /// <summary>
        /// GET {BaseUrl}/belnolio/delivery-methods with paging and the optional query text. When
        /// query.Query is null, the query parameter is not sent.
        /// </summary>
        public async Task<PaginatedResponse<BelnolioDeliveryMethod>> GetDeliveryMethodListAsync(BelnolioDeliveryMethodQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "query", query.Query }
            };

            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(DeliveryMethodsUrlSuffix)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<BelnolioDeliveryMethod>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// Fetches one delivery method from delivery-methods/{id}. A failing status surfaces as
        /// Flurl's default exception.
        /// </summary>
        public async Task<BelnolioDeliveryMethod> GetDeliveryMethodAsync(string id)
        {
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(DeliveryMethodsUrlSuffix, id)
                .GetJsonAsync<BelnolioDeliveryMethod>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// Delivery terms are listed the same way as methods, under the delivery-terms prefix. The
        /// request with pageNumber 2 and pageSize 50 yields ?PageNumber=2&amp;PageSize=50, plus
        /// query only when it is set.
        /// </summary>
        public async Task<PaginatedResponse<BelnolioDeliveryTerm>> GetDeliveryTermListAsync(BelnolioDeliveryTermQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "query", query.Query }
            };

            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(DeliveryTermsUrlSuffix)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<BelnolioDeliveryTerm>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// Single delivery term by id from delivery-terms/{id}, read after the full body is
        /// buffered.
        /// </summary>
        public async Task<BelnolioDeliveryTerm> GetDeliveryTermAsync(string id)
        {
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(DeliveryTermsUrlSuffix, id)
                .GetJsonAsync<BelnolioDeliveryTerm>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// Freight forwarders are paged and searched with the same three parameters, and a null
        /// query text is omitted from the URL.
        /// </summary>
        public async Task<PaginatedResponse<BelnolioFreightForwarder>> GetFreightForwarderListAsync(BelnolioFreightForwarderQuery query, int pageNumber = 1, int pageSize = 50, int skip = 0)
        {
            var queryParams = new Dictionary<string, object>
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize },
                { "query", query.Query }
            };

            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(FreightForwardersUrlSuffix)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .GetJsonAsync<PaginatedResponse<BelnolioFreightForwarder>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// GET freight-forwarders/{id}, deserialized into a single forwarder.
        /// </summary>
        public async Task<BelnolioFreightForwarder> GetFreightForwarderAsync(string id)
        {
            return await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(FreightForwardersUrlSuffix, id)
                .GetJsonAsync<BelnolioFreightForwarder>(completionOption: HttpCompletionOption.ResponseContentRead);
        }
    }
}
