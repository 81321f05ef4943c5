/*
 * Login models and the provider contract: a caller fills an AuthenticationRequest, awaits
 * AuthenticateAsync and gets back an AuthenticationResponse that holds a token.
 */
namespace Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Models
{
	/// <summary>
	/// Login body posted to {BaseUrl}/authenticate.
	/// </summary>
	public class AuthenticationRequest
	{
		public string UserName { get; set; }
		public string Password { get; set; }
		public string CompanyId { get; set; }
	}

	public class AuthenticationResponse
	{
		public string Token { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Interfaces
{
	using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Models;

	public interface IAuthenticationProvider
	{
		/// <summary>
		/// The only member of the contract; one request carries user name, password and company id
		/// together.
		/// </summary>
		Task<AuthenticationResponse> AuthenticateAsync(AuthenticationRequest request);
	}
}
