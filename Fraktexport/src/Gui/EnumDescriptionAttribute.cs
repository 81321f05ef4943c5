using System;

namespace Fraktexport.gui
{
    /// <summary>
    /// Display text of an enum member, read by EnumHelper.GetCustomDescriptionAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }
}
