namespace Belnolio.BackOffice.Shared.Models
{
    /// <summary>
    /// The latest client version response.
    /// </summary>
    public class LatestClientVersionResponse
    {
        /// <summary>
        /// Gets or sets the version, as major.minor.patch.build.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the download url.
        /// </summary>
        public string DownloadUrl { get; set; }
    }
}
