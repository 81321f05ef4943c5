namespace Belnolio.BackOffice.Client.Features.Usage.Providers
{
    using System.Net.Http;
    using System.Threading.Tasks;
    using Belnolio.BackOffice.Client.Features.License.Models;
    using Belnolio.BackOffice.Client.Features.Usage.Models;

    using Flurl.Http;

    /// <summary>
    /// The usage provider.
    /// </summary>
    public class UsageProvider
    {
        /// <summary>
        /// The http client.
        /// </summary>
        private readonly IFlurlClient _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="UsageProvider"/> class.
        /// Constructor base.
        /// </summary>
        /// <param name="client">
        /// The client.
        /// </param>
        public UsageProvider(IFlurlClient client)
        {
            _client = client;
        }

        /// <summary>
        /// The create async.
        /// </summary>
        /// <param name="usage">
        /// The usage.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task CreateAsync(BelnolioApplicationUsage usage)
        {
            await _client
                .Request("api", "v1", "application-usages")
                .PostJsonAsync(usage, completionOption: HttpCompletionOption.ResponseContentRead);
        }
    }
}
