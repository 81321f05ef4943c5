/*
 * Reflection helpers that turn enum values into display text and build lists of value/text pairs
 * for binding. GetDescription and GetDescriptionAttribute read the standard DescriptionAttribute.
 * GetCustomDescriptionAttribute reads EnumDescriptionAttribute from the imported webservices
 * namespace. Each falls back to the value's ToString name when no member or attribute matches.
 * ToList and ToKeyValuePair use the custom attribute, while ToDescriptionList uses the standard
 * one.
 */
using Fraktexport.info.logtrade.webservices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
// ReSharper disable ParameterOnlyUsedForPreconditionCheck.Local UnusedMethodReturnValue.Global

namespace Fraktexport.gui
{
    public static class EnumHelper
    {

        #region Get description text
        /// <summary>
        /// To get the enum value's description text
        /// </summary>
        public static string GetDescription(this Enum element)
        {
            // Members are looked up by the value's name; an undefined value such as 5 prints as
            // "5" and matches no member, so its name is returned.
            var members = element.GetType().GetMember(element.ToString());

            if (members.Length <= 0) return element.ToString();

            // Only the first matching member is read, and inherited attributes are ignored.
            var attribs = members.First().GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attribs.Length > 0)
            {
                return ((DescriptionAttribute)attribs.First()).Description;
            }

            return element.ToString();
        }
        #endregion

        #region Get custom desciption attribute.

        /// <summary>
        /// To get the enum value's custome description attribute text.
        /// </summary>
        public static string GetCustomDescriptionAttribute(Enum value)
        {
            // The reflected field is looked up by the ToString name; a value with no matching
            // field falls back to the name.
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            string description = value.ToString();
            // GetField returns null when the name is not a declared field, such as the digits
            // printed for an undefined value.
            FieldInfo fieldInfo = value.GetType().GetField(description);
            if (fieldInfo == null)
            {
                return description;
            }
            EnumDescriptionAttribute[] attributes =
                                    (EnumDescriptionAttribute[])fieldInfo.GetCustomAttributes
                                                            (typeof(EnumDescriptionAttribute),
                                                                                    false);

            if (attributes != null && attributes.Length > 0)
            {
                // When several attributes are present, only the first one supplies the text.
                return attributes[0].Description;
            }

            return description;
        }
        #endregion

        /// <summary>
        /// Gives the same text as GetDescription for a defined value, but looks up a field rather
        /// than a member and rejects null up front.
        /// </summary>
        public static string GetDescriptionAttribute(Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            string description = value.ToString();

            FieldInfo fieldInfo = value.GetType().GetField(description);
            if (fieldInfo == null)
                return description;

            DescriptionAttribute[] attributes = (DescriptionAttribute[])(fieldInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false));
            if (attributes != null && attributes.Length > 0)
                description = attributes[0].Description;

            return description;
        }

        #region Conversion methods
        /// <summary>
        /// To convert the Enum type to IList instance.
        /// </summary>
        public static IList ToList(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            ArrayList list = new ArrayList();
            // Enum.GetValues throws ArgumentException when the type is not an enum, so non-enum
            // types fail here rather than returning an empty list.
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                // Each entry is a boxed KeyValuePair whose key is the enum value itself and whose
                // value is the custom-attribute text.
                list.Add(new KeyValuePair<Enum, string>(value, GetCustomDescriptionAttribute(value)));
            }

            return list;
        }



        /// <summary>
        /// To convert the Enum type to IList instance with description.
        /// </summary>
        public static IList ToDescriptionList(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            ArrayList list = new ArrayList();
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                // Same shape as ToList, but the text comes from the standard DescriptionAttribute.
                list.Add(new KeyValuePair<Enum, string>(value, GetDescription(value)));
            }

            return list;
        }
        /// <summary>
        /// To convert the Enum type to an Arrary of keyvaluepairs with description.
        /// </summary>
        public static KeyValuePair<int, string>[] ToKeyValuePair(Type type)
        {

            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            var pairs = new List<KeyValuePair<int, string>>();

            foreach (Enum value in Enum.GetValues(type))
            {
                // For an int-based enum, GetHashCode gives the underlying number, so a member
                // declared as 3 yields key 3; other underlying types give that type's hash
                // instead.
                pairs.Add(new KeyValuePair<int, string>(value.GetHashCode(), GetCustomDescriptionAttribute(value)));
            }
            return pairs.ToArray();
        }


        #endregion
    }
}
