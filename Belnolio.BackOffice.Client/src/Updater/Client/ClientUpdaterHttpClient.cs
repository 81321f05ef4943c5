namespace Belnolio.BackOffice.Client.Updater.Client
{
    using System;
    using System.IO;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Belnolio.BackOffice.Client.Token;
    using Belnolio.BackOffice.Shared.Models;
    using Newtonsoft.Json;

    /// <summary>
    /// The client updater http client.
    /// </summary>
    public class ClientUpdaterHttpClient
    {
        /// <summary>
        /// The get latest client version.
        /// </summary>
        /// <param name="applicationName">
        /// The application name.
        /// </param>
        /// <param name="basePath">
        /// The base path.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<LatestClientVersionResponse> GetLatestClientVersion(string applicationName, string basePath = "https://external.backoffice.example")
        {
            var httpClient = new HttpClient();
            var baseUri = new Uri(basePath);
            var uri = new Uri(baseUri, $"api/v1/application/{applicationName}/latest-version");

            var response = await httpClient.GetAsync(uri).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Could not fetch latest version");
            }

            return JsonConvert.DeserializeObject<LatestClientVersionResponse>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// The update client version in back office.
        /// </summary>
        /// <param name="latestClientVersionRequest">
        /// The latest client version request.
        /// </param>
        /// <param name="organizationNumber">
        /// The organization number.
        /// </param>
        /// <param name="secret">
        /// The secret.
        /// </param>
        /// <param name="basePath">
        /// The base path.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task UpdateClientVersionInBackOffice(LatestClientVersionRequest latestClientVersionRequest, string organizationNumber, Guid secret, string basePath = "https://external.backoffice.example")
        {
            var httpClient = new HttpClient();
            var json = JsonConvert.SerializeObject(latestClientVersionRequest);

            var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

            var tokenService = new TokenService();

            // Gets token from backoffice
            var token = await tokenService.GetTokenFromBackOfficeAsync(organizationNumber, secret, basePath);

            // Sets the token in the authorization header
            httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);

            var baseUri = new Uri(basePath);
            var uri = new Uri(baseUri, "api/v1/customer-application/update-client-version");
            var response = await httpClient.PostAsync(uri, content).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode)
            {
                throw new Exception("Could not fetch latest version");
            }
        }

        /// <summary>
        /// The download file.
        /// </summary>
        /// <param name="uri">
        /// The uri.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<Stream> DownloadFile(string uri)
        {
            var httpClient = new HttpClient();
            HttpResponseMessage response = await httpClient.GetAsync(new Uri(uri)).ConfigureAwait(false);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
            }
            else
            {
                return null;
            }
        }
    }
}
