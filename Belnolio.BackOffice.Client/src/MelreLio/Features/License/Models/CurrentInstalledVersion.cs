namespace MelreLio.Features.License.Models
{
    /// <summary>
    /// The currentinstalledversion.
    /// </summary>
    public class CurrentInstalledVersion
    {
        /// <summary>
        /// Gets or sets the major version.
        /// </summary>
        public int MajorVersion { get; set; }

        /// <summary>
        /// Gets or sets the minor version.
        /// </summary>
        public int MinorVersion { get; set; }

        /// <summary>
        /// Gets or sets the path version.
        /// </summary>
        public int PathVersion { get; set; }
    }
}
