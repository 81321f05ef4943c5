/*
 * Declares void CreateFrom overloads accepting either a Supplier or a DataRow, returning nothing.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface ISupplierCacheModel
    {
        void CreateFrom(Supplier a);
        void CreateFrom(DataRow a);
    }
}
