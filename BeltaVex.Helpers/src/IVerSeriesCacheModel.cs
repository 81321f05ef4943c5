/*
 * Declares void CreateFrom overloads accepting either a VerificateSeries or a DataRow, returning
 * nothing.
 */
using System.Data;
using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IVerSeriesCacheModel
    {
        void CreateFrom(VerificateSeries a);
        void CreateFrom(DataRow dataRow);
    }
}
