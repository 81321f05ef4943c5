/*
 * Declares void CreateFrom overloads accepting either a DataRow or a PurchasePrice, returning
 * nothing.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IPurchasePriceItemModel
    {
        void CreateFrom(DataRow dr);
        void CreateFrom(PurchasePrice a);
    }
}
