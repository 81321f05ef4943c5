namespace Belnolio.BackOffice.Shared.Models
{
    /// <summary>
    /// The version.
    /// </summary>
    public class Version
    {
        /// <summary>
        /// Gets or sets the major.
        /// </summary>
        public int Major { get; set; }

        /// <summary>
        /// Gets or sets the minor.
        /// </summary>
        public int Minor { get; set; }

        /// <summary>
        /// Gets or sets the patch.
        /// </summary>
        public int Patch { get; set; }
    }
}
