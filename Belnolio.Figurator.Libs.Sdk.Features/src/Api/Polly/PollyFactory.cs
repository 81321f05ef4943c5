/*
 * Makes every HttpClient that Flurl builds send through PollyHandler, wrapping the default message
 * handler so the retry policy sees each request and response.
 */
using Flurl.Http.Configuration;
using Polly;
using System.Net.Http;

namespace Belnolio.Figurator.Libs.Sdk.Features.Api.Polly
{
	internal class PollyFactory : DefaultHttpClientFactory
	{
		private readonly IAsyncPolicy<HttpResponseMessage> _policy;

		public PollyFactory(IAsyncPolicy<HttpResponseMessage> policy)
		{
			this._policy = policy;
		}

		public override HttpMessageHandler CreateMessageHandler()
		{
			var innerHandler = base.CreateMessageHandler();
			return new PollyHandler(this._policy) { InnerHandler = innerHandler };
		}
	}
}
