/*
 * Contract for sending a MessageRequest; the returned task signals completion only, with no
 * result.
 */
using Belnolio.BackOffice.Shared.Models.TeamsNotification;
using System.Threading.Tasks;

namespace Belnolio.BackOffice.Client.Features.TeamsNotification.Provider;

public interface ITeamsNotification
{
    Task CreateAsync(MessageRequest messageRequest);
}
