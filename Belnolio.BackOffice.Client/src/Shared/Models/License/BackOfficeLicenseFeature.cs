namespace Belnolio.BackOffice.Shared.Models.License
{
    /// <summary>
    /// A feature of a license, as a name and a value.
    /// </summary>
    public class BackOfficeLicenseFeature
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }
    }
}
