/*
 * Calls the application endpoints under BaseUrl/api: a ping and a list of companies.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Application.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Company.Models;
using Flurl.Http;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Belnolio.Figurator.Libs.Sdk.Features.Application.Providers
{
	public class ApplicationProvider : IApplicationProvider
	{
		private static readonly string ApplicationUrlSuffix = Flurl.Url.Combine("api");

		public async Task PingAsync()
		{
			// The before-call handler skips the ping path, so no token is sent, and the 10-second
			// timeout replaces the global 50. Without AllowAnyHttpStatus, Flurl throws on an error
			// status here and in GetCompaniesAsync.
			_ = await CustomContext.Get<string>("BaseUrl")
				.AppendPathSegments(ApplicationUrlSuffix, "ping")
				.WithTimeout(seconds: 10)
				.GetAsync();
		}

		public async Task<List<BelnolioErpCompany>> GetCompaniesAsync() => await CustomContext.Get<string>("BaseUrl")
			.AppendPathSegments(ApplicationUrlSuffix, "companies")
			.GetJsonAsync<List<BelnolioErpCompany>>();
	}
}
