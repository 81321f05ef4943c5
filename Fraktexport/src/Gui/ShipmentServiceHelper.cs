/*
 * Pairs a display title with a type and creates one instance of that type on the first read of
 * TheObject, then returns that cached instance afterwards. ToString gives the title, so list
 * controls show it.
 */
using System;

namespace Fraktexport.gui
{
    public class ShipmentServiceHelper
    {
        private string title;
        private object instance;
        private Type instanceType;

        public ShipmentServiceHelper(string title, Type t)
        {
            this.title=title;
            this.instanceType = t;
            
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
                if (instance == null)
                {
                    // CreateInstance needs a public parameterless constructor; if it throws,
                    // nothing is cached and the next read tries again.
                    instance = Activator.CreateInstance(instanceType);
                }
                return instance;
            }
        }
        public Type ControllerType
        {
            get
            {
                return instanceType;
            }
        }

        public override string ToString()
        {
            return this.Title;
        }
    }
}
