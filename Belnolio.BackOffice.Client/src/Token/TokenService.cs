namespace Belnolio.BackOffice.Client.Token
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Belnolio.BackOffice.Client.Updater.Models;
    using Newtonsoft.Json;
    using JsonSerializer = Newtonsoft.Json.JsonSerializer;

    /// <summary>
    /// The token service.
    /// </summary>
    public class TokenService
    {
        /// <summary>
        /// The http client.
        /// </summary>
        private static HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// The get token async.
        /// </summary>
        /// <param name="organizationNumber">
        /// The organization number.
        /// </param>
        /// <param name="secret">
        /// The api secret.
        /// </param>
        /// <param name="basePath">
        /// The base path.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<string> GetTokenFromBackOfficeAsync(string organizationNumber, Guid secret, string basePath = "https://external.backoffice.example")
        {
            // Serialized with default Newtonsoft settings, so the property names go out as
            // declared and the Guid as its string form.
            var json = JsonConvert.SerializeObject(new RequestToken
            {
                OrganizationNumber = organizationNumber,
                Secret = secret,
            });

            var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

            var baseUri = new Uri(basePath);
            var uri = new Uri(baseUri, "api/v1/auth/token");
            // One static HttpClient is shared by every instance and call.
            HttpResponseMessage response = await _httpClient.PostAsync(uri, content).ConfigureAwait(false);

            string res = await response.Content?.ReadAsStringAsync();
            var token = JsonConvert.DeserializeObject<TokenResponse>(res);

            return token.Token;
        }
    }
}
