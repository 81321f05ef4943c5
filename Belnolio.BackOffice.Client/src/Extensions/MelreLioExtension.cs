/*
 * Sets up the back-office client services. It first asks TokenService for a token, blocking until
 * the token arrives. It then registers a Flurl client factory that keeps one client per base URL,
 * and a scoped IFlurlClient that carries that token as a bearer header. The auth, license and
 * usage providers are registered as scoped services. The token is captured once, so every scope
 * reuses the same string.
 */
using Belnolio.BackOffice.Client.Features.Auth.Providers;
using Belnolio.BackOffice.Client.Features.Customer.Models;
using Belnolio.BackOffice.Client.Features.License.Providers;
using Belnolio.BackOffice.Client.Features.Usage.Providers;
using Belnolio.BackOffice.Client.Token;
using Flurl.Http;
using Flurl.Http.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using IFlurlClient = Flurl.Http.IFlurlClient;

namespace Belnolio.BackOffice.Client.Extensions;
public static class MelreLioExtension
{
    public static IServiceCollection AddMelreLio(this IServiceCollection services, string baseUrl, Guid secret, string organizationNumber)
    {
        var tokenService = new TokenService();
        // Task.Run puts the async call on the thread pool, so the blocking wait does not resume on
        // the caller's synchronization context. Any failure surfaces here, during registration.
        var token = Task.Run(() => tokenService.GetTokenFromBackOfficeAsync(organizationNumber, secret, baseUrl)).GetAwaiter().GetResult();

        services.AddSingleton<IFlurlClientFactory, PerBaseUrlFlurlClientFactory>();

        // Each scope asks the factory for the client tied to baseUrl and adds the Authorization
        // header from the captured token.
        services.AddScoped<IFlurlClient>(serviceProvider =>
        {
            return serviceProvider
                .GetService<IFlurlClientFactory>()
                .Get(baseUrl)
                .WithHeader("Authorization", "Bearer " + token);
        });


        services.AddScoped<AuthProvider>();
        services.AddScoped<LicenseProvider>();
        services.AddScoped<UsageProvider>();

        return services;
    }
}
