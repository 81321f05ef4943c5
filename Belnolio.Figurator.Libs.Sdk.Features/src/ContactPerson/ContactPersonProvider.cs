/*
 * Reads contact persons from the belnolio/contacts path beneath the base URL that CustomContext
 * supplies, which is looked up again on every request. GetAsync fetches one contact by id, and
 * GetListAsync fetches one page filtered by the query text. Flurl deserializes each JSON body, and
 * its default handling throws on error statuses.
 */
using System.Collections.Generic;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;
using Belnolio.Figurator.Libs.Shared.Features.ContactPerson.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.ContactPerson.Models;
using Flurl;
using Flurl.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.ContactPerson;

public class ContactPersonProvider : IContactPersonProvider
{
    /// <summary>
    /// nameof yields the literal member name, so this holds only the relative "belnolio/contacts";
    /// the base URL is added inside each method.
    /// </summary>
    private static readonly string ContactsUrlSuffix = Url.Combine(nameof(PathKey.belnolio),
        "contacts");

    public async Task<BelnolioContactPerson?> GetAsync(string id)
    {
        // Example: id "42" gives {BaseUrl}/belnolio/contacts/42.
        return await CustomContext.Get<string>(nameof(PathKey.BaseUrl))
            .AppendPathSegments(ContactsUrlSuffix, id).GetJsonAsync<BelnolioContactPerson>();
    }

    public async Task<PaginatedResponse<BelnolioContactPerson>?> GetListAsync(BelnolioContactPersonListQuery query,
        int pageNumber = 1,
        int pageSize = 50, int skip = 0)
    {
        // The filter key is "query", taken from nameof of the argument; skip is accepted but never
        // added to the request.
        var queryParams = new Dictionary<string, object>
        {
            { "PageNumber", pageNumber },
            { "PageSize", pageSize },
            { nameof(query), query.Query }
        };

        return await CustomContext.Get<string>(nameof(PathKey.BaseUrl)).AppendPathSegments(ContactsUrlSuffix)
            .SetQueryParams(queryParams)
            .GetJsonAsync<PaginatedResponse<BelnolioContactPerson>>();
    }
}
