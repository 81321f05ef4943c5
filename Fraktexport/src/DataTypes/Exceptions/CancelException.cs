using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// The user or a setting stopped the export of the order.
    /// </summary>
    public class CancelException : Exception
    {
        public CancelException() : base()
        {
        }
    }
}
