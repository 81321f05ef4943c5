using System;

namespace Fraktexport.gui
{
    /// <summary>
    /// Pairs a display title with a type whose instance is created on first access.
    /// </summary>
    public class ShipmentServiceHelper
    {
        private string title;
        private object theinstance;
        private Type typeoftheinstance;

        public ShipmentServiceHelper(string title, Type t)
        {
            this.title=title;
            this.typeoftheinstance = t;
            
        }

        public string Title
        {
            get
            {
                return title;
            }
        }

        public object TheObject
        {
            get
            {
                if (theinstance == null)
                {
                    // Requires a public parameterless constructor; the same instance is then
                    // returned on every later call.
                    theinstance = Activator.CreateInstance(typeoftheinstance);
                }
                return theinstance;
            }
        }
        public Type ControllerType
        {
            get
            {
                return typeoftheinstance;
            }
        }

        /// <summary>
        /// Returning the title makes list controls show it as the item text.
        /// </summary>
        public override string ToString()
        {
            return this.Title;
        }
    }
}
