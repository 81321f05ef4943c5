/*
 * Reads and updates products and their locations over HTTP against the BaseUrl held in
 * CustomContext, in two parallel styles. The Flurl-based methods build addresses with
 * AppendPathSegments, turn off Flurl's status exceptions with AllowAnyHttpStatus, and pass every
 * response through HandleFlurlResponseExceptions before reading JSON. The overloads taking an
 * HttpClient build matching routes by string concatenation with HttpUtility.UrlEncode. They send
 * through the caller's client, throw HttpRequestException on any non-success status, and
 * deserialize with Newtonsoft.Json. Both GetProductAsync families map GetProductOptions onto the
 * same query flags, and their shorter forms delegate with a new options object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.ProductLocation;
using Flurl;
using Flurl.Http;
using Newtonsoft.Json;
using NullValueHandling = Flurl.NullValueHandling;

namespace Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.Products
{
    public class ProductProvider : IProductProvider
    {
        /// <summary>
        /// Holds the shared "belnolio/products" prefix. The Flurl methods append it as a path
        /// segment, while the HttpClient overloads concatenate it directly after BaseUrl, so for
        /// those any separator must already end the BaseUrl value.
        /// </summary>
        private static readonly string ProductsUrlSuffix = Url.Combine("belnolio", "products");

        public async Task<PaginatedResponse<ProductLocationListResponse>> GetProductLocationsAsync(string productId,
            int pageNumber = 1, int pageSize = 50)
        {
            Dictionary<string, object> queryParams = new()
            {
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            // Example: product P1 with the default paging requests
            // belnolio/products/P1/product-locations?PageNumber=1&PageSize=50. The response from
            // HandleFlurlResponseExceptions is the one deserialized.
            var response = await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, productId, "product-locations")
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .AllowAnyHttpStatus()
                .GetAsync();
            var handledResponse = await response.HandleFlurlResponseExceptions();
            return await handledResponse.GetJsonAsync<PaginatedResponse<ProductLocationListResponse>>();
        }

        public async Task<PaginatedResponse<BelnolioProduct>> GetProductsAsync(ProductListQuery query, int pageNumber = 1,
            int pageSize = 50)
        {
            // search_field and query are left out of the URL when null, through
            // NullValueHandling.Ignore. The int page values are always sent. query itself must not
            // be null, or reading SearchField throws.
            Dictionary<string, object> queryParams = new()
            {
                { "search_field", query.SearchField },
                { "query", query.Query },
                { "PageNumber", pageNumber },
                { "PageSize", pageSize }
            };

            var response = await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegment(ProductsUrlSuffix)
                .SetQueryParams(queryParams, NullValueHandling.Ignore)
                .AllowAnyHttpStatus()
                .GetAsync();
            var handledResponse = await response.HandleFlurlResponseExceptions();
            return await handledResponse.GetJsonAsync<PaginatedResponse<BelnolioProduct>>();
        }

        public async Task<BelnolioProduct?> GetProductAsync(string id)
        {
            // Delegates with a freshly constructed GetProductOptions, so which flags are sent
            // depends on that type's defaults.
            return await GetProductAsync(id, new GetProductOptions());
        }

        public async Task<BelnolioProduct?> GetProductAsync(string id, GetProductOptions options)
        {
            // Options are checked before any URL is built. A null value is rejected with a
            // NullReferenceException whose message is the parameter name.
            if (options == null)
            {
                throw new NullReferenceException(nameof(options));
            }

            var url = CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, id);
            // Each flag adds its parameter only when true. A false flag is omitted rather than
            // sent as false.
            if (options.WithStockInformation)
            {
                url = url.SetQueryParam("withStockInformation", true, NullValueHandling.Ignore);
            }

            if (options.WithStandardLocations)
            {
                url = url.SetQueryParam("withStandardLocations", true, NullValueHandling.Ignore);
            }
            
            if (options.WithActiveDimensions)
            {
                url = url.SetQueryParam("withActiveDimensions", true, NullValueHandling.Ignore);
            }

            if (!string.IsNullOrEmpty(options.Warehouse))
            {
                // The false argument marks the value as not yet encoded, so Flurl encodes it. An
                // empty or null Warehouse adds nothing.
                url = url.SetQueryParam("warehouse", options.Warehouse, false, NullValueHandling.Ignore);
            }
            
            if (options.WithDefaultCostPrice)
            {
                url = url.SetQueryParam("withDefaultCostPrice", true, NullValueHandling.Ignore);
            }
            // Example: id P1 with WithStockInformation set and Warehouse W1 gives
            // belnolio/products/P1 with withStockInformation and then warehouse=W1 in the query.
            // The response then goes through HandleFlurlResponseExceptions before being read as
            // JSON.
            var response = await url
                .AllowAnyHttpStatus()
                .GetAsync();
            var handledResponse = await response.HandleFlurlResponseExceptions();
            return await handledResponse.GetJsonAsync<BelnolioProduct>();
        }

        public async Task<BelnolioProduct?> GetProductAsync(HttpClient client, string id)
        {
            // Same delegation as the Flurl overload, but the request goes through the supplied
            // client.
            return await GetProductAsync(client, id, new GetProductOptions());
        }

        public async Task<BelnolioProduct?> GetProductAsync(HttpClient client, string id, GetProductOptions options)
        {
            if (options == null)
            {
                throw new NullReferenceException(nameof(options));
            }

            // HttpUtility.UrlEncode form-encodes the id, so a space becomes '+'. The route is
            // joined by concatenation rather than Url.Combine.
            string baseUrl = CustomContext.Get<string>("BaseUrl");
            string encodedId = HttpUtility.UrlEncode(id);
            string requestUrl = baseUrl + ProductsUrlSuffix + "/" + encodedId;

            // Flags are collected as ready-made name=value strings, with warehouse last. They are
            // joined with '&' after a single '?' only if at least one was added. Example:
            // WithActiveDimensions and Warehouse "W 1" give
            // ?withActiveDimensions=true&warehouse=W+1. With no flag set and no warehouse, the URL
            // ends at the encoded id.
            var queryParameters = new List<string>();

            if (options.WithStockInformation)
            {
                queryParameters.Add("withStockInformation=true");
            }

            if (options.WithStandardLocations)
            {
                queryParameters.Add("withStandardLocations=true");
            }

            if (options.WithActiveDimensions)
            {
                queryParameters.Add("withActiveDimensions=true");
            }

            if (options.WithDefaultCostPrice)
            {
                queryParameters.Add("withDefaultCostPrice=true");
            }

            if (!string.IsNullOrEmpty(options.Warehouse))
            {
                queryParameters.Add($"warehouse={HttpUtility.UrlEncode(options.Warehouse)}");
            }

            if (queryParameters.Any())
            {
                requestUrl += "?" + string.Join("&", queryParameters);
            }

            // The caller's client is used as given; this method neither configures nor disposes
            // it.
            var httpResponse = await client.GetAsync(requestUrl);

            // Any non-success status becomes an HttpRequestException naming the status code, and
            // the body is not read in that case.
            if (!httpResponse.IsSuccessStatusCode)
            {
                throw new HttpRequestException(
                    $"Request failed with status code {httpResponse.StatusCode}");
            }

            var responseString = await httpResponse.Content.ReadAsStringAsync();
            // JsonConvert returns null for a JSON null body, which is how the nullable result can
            // be null.
            return JsonConvert.DeserializeObject<BelnolioProduct>(responseString);
        }

        public async Task<BelnolioProduct> UpdateProductAsync(string id, BelnolioProduct belnolioProduct)
        {
            // Sends the whole product as the JSON body of a PUT to belnolio/products/{id} and
            // returns the product read back after HandleFlurlResponseExceptions.
            var response = await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, id)
                .AllowAnyHttpStatus()
                .PutJsonAsync(belnolioProduct);
            var handledResponse = await response.HandleFlurlResponseExceptions();
            return await handledResponse.GetJsonAsync<BelnolioProduct>();
        }

        public async Task<ProductStandardLocation?> UpdateProductStandardLocationAsync(string id,
            BelnolioChangeProductStandardLocation belnolioChangeProductStandardLocation)
        {
            // Sends a PUT to the change-standard-location sub-route. The result is read as a
            // ProductStandardLocation, not as a product.
            var response = await CustomContext.Get<string>("BaseUrl")
                .AppendPathSegments(ProductsUrlSuffix, id, "change-standard-location")
                .AllowAnyHttpStatus()
                .PutJsonAsync(belnolioChangeProductStandardLocation);
            var handledResponse = await response.HandleFlurlResponseExceptions();
            return await handledResponse.GetJsonAsync<ProductStandardLocation>();
        }

        public async Task<BelnolioProduct?> UpdateProductAsync(HttpClient client, string id, BelnolioProduct belnolioProduct)
        {
            string baseUrl = CustomContext.Get<string>("BaseUrl");
            string encodedId = HttpUtility.UrlEncode(id);
            string requestUrl = baseUrl + ProductsUrlSuffix + "/" + encodedId;

            // The product is serialized with JsonConvert and sent as UTF-8 application/json. A
            // non-success status throws before the body is read.
            StringContent content = new StringContent(JsonConvert.SerializeObject(belnolioProduct), Encoding.UTF8,
                "application/json");
            var httpResponse = await client.PutAsync(requestUrl, content);

            if (!httpResponse.IsSuccessStatusCode)
            {
                throw new HttpRequestException(
                    $"Request failed with status code {httpResponse.StatusCode}");
            }

            var responseString = await httpResponse.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<BelnolioProduct>(responseString);
        }

        public async Task<ProductStandardLocation?> UpdateProductStandardLocationAsync(HttpClient client, string id,
            BelnolioChangeProductStandardLocation belnolioChangeProductStandardLocation)
        {
            string baseUrl = CustomContext.Get<string>("BaseUrl");
            var encodedId = HttpUtility.UrlEncode(id);
            // Example: id P1 gives BaseUrl + "belnolio/products/P1/change-standard-location".
            var requestUrl = baseUrl + ProductsUrlSuffix + "/" + encodedId + "/" + "change-standard-location";

            var content = new StringContent(
                JsonConvert.SerializeObject(belnolioChangeProductStandardLocation), Encoding.UTF8,
                "application/json");
            var httpResponse = await client.PutAsync(requestUrl, content);

            if (!httpResponse.IsSuccessStatusCode)
            {
                throw new HttpRequestException(
                    $"Request failed with status code {httpResponse.StatusCode}");
            }

            var responseString = await httpResponse.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<ProductStandardLocation>(responseString);
        }

        public async Task<PaginatedResponse<ProductLocationListResponse>> GetProductLocationsAsync(HttpClient client,
            string productId, int pageNumber = 1,
            int pageSize = 50)
        {
            string baseUrl = CustomContext.Get<string>("BaseUrl");
            string encodedId = HttpUtility.UrlEncode(productId);
            string requestUrl = baseUrl + ProductsUrlSuffix + "/" + encodedId + "/" + "product-locations";

            // Both page values are always present. Example: page 2 of size 25 gives
            // ...P1/product-locations?PageNumber=2&PageSize=25.
            var queryParameters = new List<string>
            {
                $"PageNumber={pageNumber}",
                $"PageSize={pageSize}"
            };
            if (queryParameters.Any())
            {
                requestUrl += "?" + string.Join("&", queryParameters);
            }

            var httpResponse = await client.GetAsync(requestUrl);

            if (!httpResponse.IsSuccessStatusCode)
            {
                throw new HttpRequestException(
                    $"Request failed with status code {httpResponse.StatusCode}");
            }

            var responseString = await httpResponse.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<PaginatedResponse<ProductLocationListResponse>>(responseString);
        }
    }
}
