using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// No shipment is loaded in the primary window.
    /// </summary>
    public class NoShipmentInGUIException : Exception
    {
        public NoShipmentInGUIException(string message) : base(message)
        {
        }
    }
}
