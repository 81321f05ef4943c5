/*
 * Contract for customer operations on BackOfficeCustomer: get by int id, and a paged list with an
 * optional GetAllCustomersQuery filter (page 1 and 50 per page by default). It also covers create
 * and update, which return a customer.
 */
using Belnolio.BackOffice.Client.Features.Customer.Models;
using Belnolio.BackOffice.Shared.Models.Api;
using Belnolio.BackOffice.Shared.Models.Customer;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Belnolio.BackOffice.Client.Features.Customer.Providers;

public interface ICustomerProvider
{
    Task<BackOfficeCustomer> GetAsync(int id);
    Task<PagedResponse<List<BackOfficeCustomer>>> GetAllAsync(int currentPage = 1, int pageSize = 50, GetAllCustomersQuery? query = null);
    Task<BackOfficeCustomer> CreateAsync(BackOfficeCustomer customer);
    Task<BackOfficeCustomer> UpdateAsync(BackOfficeCustomer customer);
}
