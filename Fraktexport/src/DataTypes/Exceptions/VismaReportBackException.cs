using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// Writing the shipment data back to the order failed.
    /// </summary>
    public class VismaReportBackException : Exception
    {
        public VismaReportBackException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
