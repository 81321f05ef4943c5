using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// LogTrade refused the shipment or the price quote.
    /// </summary>
    public class LogTradeValidationException : Exception
    {
        public LogTradeValidationException(string message) : base(message)
        {
        }
    }
}
