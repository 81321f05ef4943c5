using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// The shipment could not be filled from the order.
    /// </summary>
    public class PopulateShipmentException : Exception
    {
        public PopulateShipmentException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
