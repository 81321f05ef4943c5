/*
 * Request body holding the serial sent when asking for a customer secret.
 */
namespace Belnolio.BackOffice.Client.Features.Auth.Models;

public class CustomerSecretRequest
{
    public string Serial { get; set; } = string.Empty;
}
