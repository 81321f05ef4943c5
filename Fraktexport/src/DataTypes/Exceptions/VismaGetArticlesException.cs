using System;

namespace Fraktexport.DataTypes.Exceptions
{
    /// <summary>
    /// The articles of the order could not be read.
    /// </summary>
    public class VismaGetArticlesException : Exception
    {
        public VismaGetArticlesException() : base()
        {
        }
    }
}
