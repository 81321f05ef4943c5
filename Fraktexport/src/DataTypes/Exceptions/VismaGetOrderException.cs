using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// The order could not be read.
    /// </summary>
    public class VismaGetOrderException : Exception
    {
        public VismaGetOrderException(string message) : base(message)
        {
        }

        public VismaGetOrderException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
