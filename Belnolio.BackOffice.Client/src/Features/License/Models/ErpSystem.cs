/*
 * Two ERP system choices; Visma is the default value, 0.
 */
namespace Belnolio.BackOffice.Client.Features.License.Models;

public enum ErpSystem
{
    Visma,
    Figurator
}
