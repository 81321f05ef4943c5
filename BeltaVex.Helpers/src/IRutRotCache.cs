/*
 * Declares one void CreateFrom method accepting a TaxReductionOrder, with no DataRow overload.
 */
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IRutRotCache
    {
        void CreateFrom(TaxReductionOrder c);
    }
}
