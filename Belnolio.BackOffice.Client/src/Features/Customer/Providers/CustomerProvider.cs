namespace Belnolio.BackOffice.Client.Features.Customer.Providers
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Belnolio.BackOffice.Client.Features.Customer.Models;
    using Belnolio.BackOffice.Shared.Models.Api;
    using Belnolio.BackOffice.Shared.Models.Customer;
    using Flurl;
    using Flurl.Http;

    /// <summary>
    /// The back office customer provider.
    /// </summary>
    public class CustomerProvider : ICustomerProvider
    {
        /// <summary>
        /// The http client.
        /// </summary>
        private readonly IFlurlClient _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerProvider"/> class.
        /// </summary>
        /// <param name="client">
        /// The client.
        /// </param>
        public CustomerProvider(IFlurlClient client)
        {
            _client = client;
        }

        /// <summary>
        /// The get async.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<BackOfficeCustomer> GetAsync(int id)
        {
            // Requests api/v1/customers/{id}. ResponseContentRead means the call completes only
            // after the whole body has been buffered, before it is deserialized.
            return await _client
                .Request("api", "v1", "customers")
                .AppendPathSegment(id)
                .GetJsonAsync<BackOfficeCustomer>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// The get all async.
        /// </summary>
        /// <param name="currentPage">
        /// The current page.
        /// </param>
        /// <param name="pageSize">
        /// The page size.
        /// </param>
        /// <param name="query">
        /// The query.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<PagedResponse<List<BackOfficeCustomer>>> GetAllAsync(int currentPage = 1, int pageSize = 50, GetAllCustomersQuery query = null)
        {
            // Paging parameters are always sent, even with no filter. The defaults ask for page 1
            // with 50 customers.
            var request = _client
                .Request("api", "v1", "customers")
                .SetQueryParam("currentPage", currentPage)
                .SetQueryParam("pageSize", pageSize);

            // A null query sends only the paging parameters.
            if (query == null)
            {
                return await request.GetJsonAsync<PagedResponse<List<BackOfficeCustomer>>>(completionOption: HttpCompletionOption.ResponseContentRead);
            }

            // Null and empty strings both count as "no filter", so the parameter is left off
            // rather than sent blank. SetQueryParam changes the request in place, so its return
            // value need not be kept.
            if (!string.IsNullOrEmpty(query.OrganizationNumber))
            {
                request.SetQueryParam("organizationNumber", query.OrganizationNumber);
            }

            if (!string.IsNullOrEmpty(query.VatNumber))
            {
                request.SetQueryParam("vatNumber", query.VatNumber);
            }

            if (!string.IsNullOrEmpty(query.Name))
            {
                request.SetQueryParam("name", query.Name);
            }

            // The date is added only when it has a value.
            if (query.LastModifiedDate.HasValue)
            {
                request.SetQueryParam("lastModifiedDate", query.LastModifiedDate);
            }

            return await request.GetJsonAsync<PagedResponse<List<BackOfficeCustomer>>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// The create async.
        /// </summary>
        /// <param name="customer">
        /// The customer.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<BackOfficeCustomer> CreateAsync(BackOfficeCustomer customer)
        {
            // POSTs to the collection and deserializes the response body as the customer the
            // server returns.
            return await _client
                .Request("api", "v1", "customers")
                .PostJsonAsync(customer, completionOption: HttpCompletionOption.ResponseContentRead)
                .ReceiveJson<BackOfficeCustomer>();
        }

        /// <summary>
        /// The update async.
        /// </summary>
        /// <param name="customer">
        /// The customer.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<BackOfficeCustomer> UpdateAsync(BackOfficeCustomer customer)
        {
            // PUTs to api/v1/customers/{customer.Id}. The id in the path is read from the body
            // object, so Id must be set before calling.
            return await _client
                .Request("api", "v1", "customers")
                .AppendPathSegment(customer.Id)
                .PutJsonAsync(customer, completionOption: HttpCompletionOption.ResponseContentRead)
                .ReceiveJson<BackOfficeCustomer>();
        }
    }
}
