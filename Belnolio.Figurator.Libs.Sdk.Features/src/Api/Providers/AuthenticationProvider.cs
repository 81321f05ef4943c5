/*
 * Logs in by posting the credentials to BaseUrl/authenticate and returns the parsed response, or
 * null when the login fails.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Models;
using Flurl;
using Flurl.Http;
using System.Net;
using System.Threading.Tasks;

namespace Belnolio.Figurator.Libs.Sdk.Features.Api.Providers
{
	public class AuthenticationProvider : IAuthenticationProvider
	{
		public async Task<AuthenticationResponse> AuthenticateAsync(AuthenticationRequest request)
		{
			IFlurlResponse response = await CustomContext.Get<string>("BaseUrl")
												.AppendPathSegment("authenticate")
												.AllowHttpStatus(HttpStatusCode.Unauthorized)
												.PostJsonAsync(request);

			// The 401 allowed above arrives here as a status instead of a Flurl exception; other
			// error statuses still throw. An empty body also yields null.
			if (response.StatusCode == 401 || string.IsNullOrEmpty(await response.GetStringAsync()))
			{
				return null;
			}

			try
			{
				return await response.GetJsonAsync<AuthenticationResponse>();
			}
			catch
			{
				return null;
			}
		}
	}
}
