/*
 * Binds a configuration element whose CustomEvents child lists entries written as CustomEvent
 * tags; the getter returns null if the stored value is another type.
 */
using System.Configuration;

namespace Fraktexport.Interop
{
    public class AfterFinishLogTrade : ConfigurationElement
    {
        [ConfigurationProperty("CustomEvents")]
        [ConfigurationCollection(typeof(CustomEvents), AddItemName = "CustomEvent")]
        public CustomEvents CustomEvents
        {
            get
            {
                return this["CustomEvents"] as CustomEvents;
            }
        }
    }
}
