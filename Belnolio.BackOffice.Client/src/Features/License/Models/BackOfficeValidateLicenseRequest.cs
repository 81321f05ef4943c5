namespace Belnolio.BackOffice.Client.Features.License.Models
{
    using MelreLio.Features.License.Models;

    /// <summary>
    /// The backoffice license request.
    /// </summary>
    public class BackOfficeValidateLicenseRequest
    {
        /// <summary>
        /// Gets or sets the organization number.
        /// </summary>
        public string OrganizationNumber { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the application name.
        /// </summary>
        public string ApplicationName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the domain.
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the device identifier.
        /// </summary>
        public string DeviceIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the instances on device.
        /// </summary>
        public int InstancesOnDevice { get; set; }

        /// <summary>
        /// Gets or sets the type of operating system.
        /// </summary>
        public TypeOfOperatingSystem TypeOfOperatingSystem { get; set; }

        /// <summary>
        /// Gets or sets the operating system.
        /// </summary>
        public string OperatingSystem { get; set; }

        /// <summary>
        /// Gets or sets the CurrentInstalledVersion.
        /// </summary>
        public CurrentInstalledVersion CurrentInstalledVersion { get; set; }

        /// <summary>
        /// Gets or sets the ErpSystem.
        /// </summary>
        public ErpSystem ErpSystem { get; set; }

        /// <summary>
        /// Gets or sets the Version.
        /// </summary>
        public string Version { get; set; }
    }
}
