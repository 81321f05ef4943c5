namespace Belnolio.BackOffice.Client.Features.Customer.Models
{
    using System;

    /// <summary>
    /// The get all customers query.
    /// </summary>
    public class GetAllCustomersQuery
    {
        /// <summary>
        /// Gets or sets the visma customer number.
        /// </summary>
        public string VismaCustomerNumber { get; set; }

        /// <summary>
        /// Gets or sets the organization number.
        /// </summary>
        public string OrganizationNumber { get; set; }

        /// <summary>
        /// Gets or sets the vat number.
        /// </summary>
        public string VatNumber { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the last modified date.
        /// </summary>
        public DateTime? LastModifiedDate { get; set; }
    }
}
