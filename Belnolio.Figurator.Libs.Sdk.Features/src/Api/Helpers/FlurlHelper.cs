/*
 * Configures Flurl globally and supplies two hooks the API clients rely on: a before-call handler
 * that attaches an auth token, and a status check that turns error responses into exceptions. The
 * token is cached under AUTH_{username}. On a miss, the handler logs in with the credentials held
 * in CustomContext and caches the result, so later calls reuse it.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Api.Exceptions;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Polly;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Cache.Interfaces;
using Flurl.Http;
using Polly.Retry;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers
{
	public static class FlurlHelper
	{
		public static void SetupFlurl(AsyncRetryPolicy<HttpResponseMessage> retryPolicy)
		{
			// Applies to every Flurl call in the process; a per-call WithTimeout, as in
			// ApplicationProvider.PingAsync, replaces it.
			FlurlHttp.GlobalSettings.Timeout = TimeSpan.FromSeconds(50);
			FlurlHttp.GlobalSettings.BeforeCallAsync = BeforeCallHandlerAsync;
			FlurlHttp.GlobalSettings.HttpClientFactory = new PollyFactory(retryPolicy);
		}

		private static async Task BeforeCallHandlerAsync(FlurlCall call)
		{
			// The login and ping calls go out without a token. Skipping the login path also stops
			// the login request made below from running this handler again for itself.
			if (call.Request.Url.Path.EndsWith("authenticate") || call.Request.Url.Path.EndsWith("ping"))
			{
				return;
			}

			var cacheProvider = CustomContext.Resolve<ICacheProvider>();
			string username = CustomContext.Get<string>("Username");
			string key = $"AUTH_{username}";
			string authToken = cacheProvider.Get<string>(key);
			// A null token from a failed login is cached too, but IsNullOrEmpty treats it as a
			// miss, so the next call tries to log in again.
			if (string.IsNullOrEmpty(authToken))
			{
				var request = new Shared.Features.Api.Authentication.Models.AuthenticationRequest
				{
					UserName = CustomContext.Get<string>("Username"),
					Password = CustomContext.Get<string>("Password"),
					CompanyId = CustomContext.Get<string>("CompanyId")
				};

				IAuthenticationProvider authenticationProvider = CustomContext.Resolve<IAuthenticationProvider>();
				authToken = (await authenticationProvider.AuthenticateAsync(request))?.Token;
				cacheProvider.Set(key, authToken);
			}

			_ = call.Request.WithHeader("AuthorizationToken", authToken);
		}

		/// <summary>
		/// Example: 201 is returned unchanged, 404 throws NotFoundException, and 400 or 503 throws
		/// an Exception with the body text.
		/// </summary>
		public static async Task<IFlurlResponse> HandleFlurlResponseExceptions(this IFlurlResponse flurlResponse)
		{
			if (flurlResponse.StatusCode < 300)
			{
				return flurlResponse;
			}

			if (flurlResponse.StatusCode == 404)
			{
				throw new NotFoundException("The entity was not found");
			}

			if (flurlResponse.StatusCode < 500)
			{
				throw new Exception(await flurlResponse.GetStringAsync());
			}

			throw new Exception(await flurlResponse.GetStringAsync());
		}
	}
}
