namespace Belnolio.BackOffice.Client.Features.TeamsNotification.Provider
{
    using System.Net.Http;
    using System.Threading.Tasks;

    using Belnolio.BackOffice.Shared.Models.TeamsNotification;

    using Flurl.Http;

    /// <summary>
    /// The teams notification provider.
    /// </summary>
    public class TeamsNotification : ITeamsNotification
    {
        /// <summary>
        /// The http client.
        /// </summary>
        private readonly IFlurlClient _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="TeamsNotification"/> class.
        /// Constructor base.
        /// </summary>
        /// <param name="client">
        /// The client.
        /// </param>
        public TeamsNotification(IFlurlClient client)
        {
            _client = client;
        }

        /// <summary>
        /// The create async.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task CreateAsync(MessageRequest request)
        {
            // Posts the message and ignores the response body. Flurl throws FlurlHttpException on
            // a non-success status by default, so failures surface to the caller and not as a
            // return value.
            await _client
                .Request("api", "v1", "teams-message")
                .PostJsonAsync(request, completionOption: HttpCompletionOption.ResponseContentRead);
        }
    }
}
