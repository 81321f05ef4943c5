/*
 * Contract for the contact operations that ContactProvider implements: get by id, a paged list
 * (page 1 with 50 per page unless given) with optional filters, create and update. Each operation
 * returns a contact.
 */
using Belnolio.BackOffice.Client.Features.Contact.Models;
using Belnolio.BackOffice.Shared.Models.Api;
using Belnolio.BackOffice.Shared.Models.Contact;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Belnolio.BackOffice.Client.Features.Contact.Provider;

public interface IContactProvider
{
    Task<BackOfficeContact> GetAsync(int id);
    Task<PagedResponse<List<BackOfficeContact>>> GetAllAsync(int currentPage = 1, int pageSize = 50, GetAllContactsQuery? query = null);
    Task<BackOfficeContact> CreateAsync(BackOfficeContact contact);
    Task<BackOfficeContact> UpdateAsync(BackOfficeContact contact);
}
