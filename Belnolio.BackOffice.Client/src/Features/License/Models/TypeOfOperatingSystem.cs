/*
 * Two operating system choices; Windows is the default value, 0.
 */
namespace Belnolio.BackOffice.Client.Features.License.Models;

public enum TypeOfOperatingSystem
{
    Windows,
    Android
}
