/*
 * Extension that returns an enum value's DescriptionAttribute text. If the value has no such
 * attribute, it falls back to the value's name.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Fraktexport.Helpers
{
    public static class EnumHelper
    {
        public static string GetDescription(this Enum value)
        {
            // The lookup goes by ToString. A value that matches no single member, such as a flag
            // combination or an undefined number, finds no member and returns its ToString text.
            var members = value.GetType().GetMember(value.ToString());
            if (members != null)
            {
                if (members.Length > 0)
                {
                    object[] attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if ((attributes != null) && (attributes.Count() > 0))
                    {
                        return ((DescriptionAttribute)attributes.ElementAt(0)).Description;
                    }
                }
            }
            return value.ToString();
        }
    }
}
