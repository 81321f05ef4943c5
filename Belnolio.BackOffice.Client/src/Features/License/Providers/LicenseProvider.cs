namespace Belnolio.BackOffice.Client.Features.License.Providers
{
    using System.Net.Http;
    using System.Threading.Tasks;
    using Belnolio.BackOffice.Client.Features.License.Models;
    using Belnolio.BackOffice.Shared.Models.License;

    using Flurl.Http;

    /// <summary>
    /// The license provider.
    /// </summary>
    public class LicenseProvider
    {
        /// <summary>
        /// The http client.
        /// </summary>
        private readonly IFlurlClient _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseProvider"/> class.
        /// Constructor base.
        /// </summary>
        /// <param name="client">
        /// The client.
        /// </param>
        public LicenseProvider(IFlurlClient client)
        {
            _client = client;
        }

        /// <summary>
        /// The validate.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<BackOfficeLicense> CreateAsync(BackOfficeValidateLicenseRequest request)
        {
            // The organization number travels twice, as a path segment in
            // api/v1/licenses/{OrganizationNumber}/validate and inside the JSON body. Both come
            // from the same request object.
            return await _client
                .Request("api", "v1", "licenses", request.OrganizationNumber, "validate")
                .PostJsonAsync(request, completionOption: HttpCompletionOption.ResponseContentRead)
                .ReceiveJson<BackOfficeLicense>();
        }
    }
}
