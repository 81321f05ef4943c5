/*
 * Declares void CreateFrom overloads accepting either a TermsOfPayment or a DataRow, returning
 * nothing.
 */
using BELNOLIO.Adk.Models;
using System.Data;

namespace BeltaVex.Helpers
{
    public interface ITermsOfPaymentLookupModel
    {
        void CreateFrom(TermsOfPayment model);
        void CreateFrom(DataRow model);
    }
}
