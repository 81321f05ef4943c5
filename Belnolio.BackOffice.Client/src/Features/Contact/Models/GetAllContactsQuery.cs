/*
 * Optional filters for listing contacts. ContactProvider.GetAllAsync sends only the ones that are
 * set.
 */
using System;

namespace Belnolio.BackOffice.Client.Features.Contact.Models;

public class GetAllContactsQuery 
{
    public string? VismaCustomerNumber { get; set; }
    public long? FreshworksId { get; set; }
    public int? VismaId { get; set; }
    public string? Email { get; set; }
    public DateTime? LastModifiedDate { get; set; }
}
