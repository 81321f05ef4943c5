namespace Belnolio.BackOffice.Client.Updater.Models
{
    using System;

    /// <summary>
    /// The request token.
    /// </summary>
    public class RequestToken
    {
        /// <summary>
        /// Gets or sets the organization number/CVR nummer
        /// </summary>
        public string OrganizationNumber { get; set; }

        /// <summary>
        /// Gets or sets the secret.
        /// </summary>
        public Guid Secret { get; set; }
    }

    /// <summary>
    /// The token response.
    /// </summary>
    public class TokenResponse
    {
        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        public string Token { get; set; }
    }
}
