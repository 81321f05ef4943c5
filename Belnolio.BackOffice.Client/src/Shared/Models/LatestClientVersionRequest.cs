namespace Belnolio.BackOffice.Shared.Models
{
    /// <summary>
    /// The latest client version request.
    /// </summary>
    public class LatestClientVersionRequest
    {
        /// <summary>
        /// Gets or sets the application name.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public Version Version { get; set; }
    }
}
