/*
 * Exception subclass with only a parameterless constructor; it adds no message or data.
 */
using System;

namespace Fraktexport.Controllers
{
    public class EndOfQueueException : Exception
    {
        public EndOfQueueException() : base()
        {
        }
    }

}
