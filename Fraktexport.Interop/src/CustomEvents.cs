/*
 * Holds CustomEvent elements keyed by their executable attribute and lets callers read or replace
 * entries by position or by executable name; CreateNewElement supplies empty elements for the
 * configuration system to fill while parsing.
 */
using System.Configuration;

namespace Fraktexport.Interop
{
    [ConfigurationCollection(typeof(CustomEvent))]
    public class CustomEvents : ConfigurationElementCollection
    {
        new public CustomEvent this[int index]
        {
            get
            {
                return this.BaseGet(index) as CustomEvent;
            }
            set
            {
                // Removing the current occupant first lets the new element take that same
                // position.
                if(this.BaseGet(index) != null)
                {
                    this.BaseRemoveAt(index);
                }
                this.BaseAdd(index, value);
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new CustomEvent();
        }

        new public CustomEvent this[string executable]
        {
            get
            {
                return (CustomEvent)BaseGet(executable);
            }
            set
            {
                // Removing the entry found under this executable key before adding makes the
                // setter replace it rather than add a second entry with that key.
                if(BaseGet(executable) != null)
                {
                    base.BaseRemoveAt(BaseIndexOf(BaseGet(executable)));
                }
                base.BaseAdd(value);
            }
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((CustomEvent)element).Executable;
        }
    }
}
