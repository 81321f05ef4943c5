/*
 * Wraps the api/v1/contacts endpoints with the injected Flurl client: get one by id, page through
 * a filtered list, create, and update. Each call starts a new request from the client, so the base
 * URL and headers come from registration. By default Flurl throws on a non-success reply instead
 * of returning null.
 */
using Belnolio.BackOffice.Client.Features.Contact.Models;
using Belnolio.BackOffice.Shared.Models.Api;
using Belnolio.BackOffice.Shared.Models.Contact;
using Flurl.Http;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Belnolio.BackOffice.Client.Features.Contact.Provider;

public class ContactProvider : IContactProvider
{
    private readonly IFlurlClient _client;

    public ContactProvider(IFlurlClient client)
    {
        _client = client;
    }

    public async Task<BackOfficeContact> GetAsync(int id)
    {
        return await _client
            .Request("api", "v1", "contacts")
            .AppendPathSegment(id)
            .GetJsonAsync<BackOfficeContact>();
    }

    public async Task<PagedResponse<List<BackOfficeContact>>> GetAllAsync(int currentPage = 1, int pageSize = 50, GetAllContactsQuery? query = null)
    {
        var req = _client
            .Request("api", "v1", "contacts")
            .SetQueryParam(nameof(currentPage), currentPage)
            .SetQueryParam(nameof(pageSize), pageSize);

        // With no query, only paging is sent: GetAllAsync() requests ?currentPage=1&pageSize=50,
        // the names coming from nameof.
        if (query is null)
            return await req.GetJsonAsync<PagedResponse<List<BackOfficeContact>>>();

        // SetQueryParam changes req in place, so its return value can be ignored. Each filter is
        // added only when it has a value.
        if (query.VismaId is not null)
            req.SetQueryParam("vismaId", query.VismaId);

        if (query.VismaCustomerNumber is not null)
            req.SetQueryParam("vismaCustomerNumber", query.VismaCustomerNumber);

        if (query.FreshworksId.HasValue)
            req.SetQueryParam("freshworksId", query.FreshworksId);

        // Email alone is skipped when empty. An empty VismaCustomerNumber is still sent, because
        // that check is only for null.
        if (!string.IsNullOrEmpty(query.Email))
            req.SetQueryParam("email", query.Email);

        if (query.LastModifiedDate.HasValue)
            req.SetQueryParam("lastModifiedDate", query.LastModifiedDate);

        return await req.GetJsonAsync<PagedResponse<List<BackOfficeContact>>>();
    }

    public async Task<BackOfficeContact> CreateAsync(BackOfficeContact contact)
    {
        return await _client
            .Request("api", "v1", "contacts")
            .PostJsonAsync(contact)
            .ReceiveJson<BackOfficeContact>();
    }

    /// <summary>
    /// The contact's Id goes into the path as api/v1/contacts/{Id}, and the whole contact is sent
    /// as the PUT body.
    /// </summary>
    public async Task<BackOfficeContact> UpdateAsync(BackOfficeContact contact)
    {
        return await _client
            .Request("api", "v1", "contacts")
            .AppendPathSegment(contact.Id)
            .PutJsonAsync(contact)
            .ReceiveJson<BackOfficeContact>();
    }
}
