/*
 * Calls the back-office auth endpoints in two ways. The token call uses a static HttpClient shared
 * by every instance and sends no bearer header. The customer-secret call goes through the injected
 * Flurl client, which carries the headers set at registration. Both calls send JSON bodies.
 */
using Belnolio.BackOffice.Client.Updater.Models;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Flurl.Http;
using Newtonsoft.Json;
using Belnolio.BackOffice.Client.Features.Auth.Models;

namespace Belnolio.BackOffice.Client.Features.Auth.Providers;

public class AuthProvider 
{
    private static readonly HttpClient _httpClient = new HttpClient();

    private readonly IFlurlClient _client;

    public AuthProvider(IFlurlClient client)
    {
        _client = client;
    }

    public async Task<string?> GetTokenFromBackOfficeAsync(string organizationNumber, Guid secret, string basePath = "https://backoffice.example")
    {
        var request = new RequestToken
         {
            OrganizationNumber = organizationNumber,
            Secret = secret
        };

        var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");

        var response = await _httpClient.PostAsync(new Uri(new Uri(basePath), "api/v1/auth/token"), content).ConfigureAwait(false);

        if (!response.IsSuccessStatusCode)
        {
            // Any non-success status throws before the body is read.
            throw new Exception("Could not fetch token");
        }

        var resContent = response.Content != null ? await response.Content.ReadAsStringAsync() : null;

        // The JSON reply is mapped to TokenResponse, and only its Token is returned.
        var result = JsonConvert.DeserializeObject<TokenResponse>(resContent);

        return result.Token;
    }

    public async Task<string> GetCustomerSecret(CustomerSecretRequest customerSecretRequest, string organizationNumber)
    {
        // Flurl encodes organizationNumber as one path segment, and the reply body is returned as
        // a raw string.
        return await _client
            .Request("api", "v1", "customers-token", organizationNumber, "secret")
            .PostJsonAsync(customerSecretRequest).ReceiveString();
    }
}
