using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// A custom event could not be run.
    /// </summary>
    public class CustomEventExecutionException : Exception
    {
        public CustomEventExecutionException() : base()
        {
        }
    }
}
