using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// LogTrade could not create the shipment.
    /// </summary>
    public class LogTradeCreateShipmentException : Exception
    {
        public LogTradeCreateShipmentException(string message) : base(message)
        {
        }
    }
}
