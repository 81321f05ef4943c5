/*
 * Declares an empty helper class with no members.
 */
namespace Fraktexport.Helpers
{
    public class KolliHelper
    {
    }
}
