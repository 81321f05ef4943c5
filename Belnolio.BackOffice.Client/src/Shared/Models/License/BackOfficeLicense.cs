namespace Belnolio.BackOffice.Shared.Models.License
{
    using System.Collections.Generic;

    /// <summary>
    /// The license the back office returns when a license is validated; the client also keeps it
    /// as its local license file.
    /// </summary>
    public class BackOfficeLicense
    {
        /// <summary>
        /// Gets or sets the organization number.
        /// </summary>
        public string OrganizationNumber { get; set; }

        /// <summary>
        /// Gets or sets the secret.
        /// </summary>
        public string Secret { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the license is valid.
        /// </summary>
        public bool Valid { get; set; }

        /// <summary>
        /// Gets or sets the reason why the license is not valid.
        /// </summary>
        public string ReasonForInvalid { get; set; }

        /// <summary>
        /// Gets or sets the features.
        /// </summary>
        public List<BackOfficeLicenseFeature> Features { get; set; }
    }
}
