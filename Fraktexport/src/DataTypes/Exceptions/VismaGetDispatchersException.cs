using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// The dispatcher settings could not be read.
    /// </summary>
    public class VismaGetDispatchersException : Exception
    {
        public VismaGetDispatchersException(string message) : base(message)
        {
        }

        public VismaGetDispatchersException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
