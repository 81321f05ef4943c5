/*
 * Converts an enum value to its Description text for display and back again. Enum names without a
 * description stand for themselves in both directions.
 */
namespace BELNOLIO.Utils
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Shows an enum value by its [Description] text (its name when it has none) and reads it back
    /// from that text.
    /// </summary>
    public class GenericEnumConverter : EnumConverter
    {
        public GenericEnumConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only values of exactly this converter's enum type get the description; anything else
            // goes to the base converter.
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
                return DescriptionOf(value.ToString());
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text != null)
            {
                // Matching is exact and case-sensitive. If two names share a description, the
                // first in Enum.GetNames order wins.
                var name = Enum.GetNames(EnumType).FirstOrDefault(n => DescriptionOf(n) == text);
                if (name != null)
                    return Enum.Parse(EnumType, name);
            }
            // Text that matches no description, and non-text values, are left to the base
            // EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }

        private string DescriptionOf(string name)
        {
            // A value with no field of its own, such as an undefined number or a flags
            // combination, gives no field here. Its ToString text is then shown as it is.
            FieldInfo field = EnumType.GetField(name);
            var attribute = field == null ? null : (DescriptionAttribute)field.GetCustomAttribute(typeof(DescriptionAttribute), false);
            return attribute != null ? attribute.Description : name;
        }
    }
}
