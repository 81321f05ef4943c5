/*
 * Declares void CreateFrom overloads accepting either a TermsOfDelivery or a DataRow, returning
 * nothing.
 */
using BELNOLIO.Adk.Models;
using System.Data;

namespace BeltaVex.Helpers
{
    public interface ITermsOfDeliveryCacheModel
    {
         void CreateFrom(TermsOfDelivery model);
         void CreateFrom(DataRow model);
    }
}
