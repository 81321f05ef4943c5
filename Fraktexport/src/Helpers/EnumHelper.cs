using System;
using System.ComponentModel;
using System.Linq;

namespace Fraktexport.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// Returns the text of the member's DescriptionAttribute, or its name if it has none.
        /// </summary>
        public static string GetDescription(this Enum GenericEnum)
        {
            // A value that is not a defined member yields no members, so it falls back to
            // ToString.
            var memberEnum = GenericEnum.GetType().GetMember(GenericEnum.ToString());
            if (memberEnum != null)
            {
                if (memberEnum.Length > 0)
                {
                    object[] _Attribs = memberEnum[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if ((_Attribs != null) && (_Attribs.Count() > 0))
                    {
                        return ((DescriptionAttribute)_Attribs.ElementAt(0)).Description;
                    }
                }
            }
            return GenericEnum.ToString();
        }
    }
}
