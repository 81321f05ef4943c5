namespace Belnolio.BackOffice.Client.Features.ErpArticle.Models
{
    using System;

    /// <summary>
    /// The get all erp articles query.
    /// </summary>
    public class GetAllErpArticlesQuery
    {
        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets the freshworksId.
        /// </summary>
        public long? FreshworksId { get; set; }

        /// <summary>
        /// Gets or sets the lastModifiedDate.
        /// </summary>
        public DateTime? LastModifiedDate { get; set; }
    }
}
