/*
 * Runs each send inside the Polly policy. On a retry the policy calls base.SendAsync again, so the
 * same request message goes out a second time, carrying any headers the retry callback changed.
 */
using Polly;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Belnolio.Figurator.Libs.Sdk.Features.Api.Polly
{
	internal class PollyHandler : DelegatingHandler
	{
		private readonly IAsyncPolicy<HttpResponseMessage> _policy;

		public PollyHandler(IAsyncPolicy<HttpResponseMessage> policy)
		{
			_policy = policy;
		}

		protected override Task<HttpResponseMessage> SendAsync(
			HttpRequestMessage request,
			CancellationToken cancellationToken)
		{
			return _policy.ExecuteAsync(ct =>  base.SendAsync(request, ct), cancellationToken);
		}
	}
}
