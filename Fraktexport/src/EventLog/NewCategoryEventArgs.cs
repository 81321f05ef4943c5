/*
 * Carries a category name for a new category, using an empty string when constructed without
 * arguments.
 */
using System;

namespace Fraktexport.EventLog
{
    public class NewCategoryEventArgs : EventArgs
    {
        public NewCategoryEventArgs() : this(string.Empty) { }

        public NewCategoryEventArgs(string categoryName)
        {
            CategoryName = categoryName;
        }
        public string CategoryName { get; set; }
    }
}
