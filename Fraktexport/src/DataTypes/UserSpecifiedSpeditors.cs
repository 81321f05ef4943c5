/*
 * Holds one hand-added carrier code with its title, and writes or reads a whole list of them as a
 * single XML file through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Fraktexport.DataTypes
{
    /// <summary>
    /// A carrier code the user added by hand, kept in UserSpecificSpeditorCodes.xml.
    /// </summary>
    public class UserSpecifiedSpeditors
    {
        public string SpeditorCode { get; set; } = string.Empty;
        public string SpeditorTitle { get; set; } = string.Empty;

        /// <summary>
        /// Creates or overwrites the file, and the using block closes the writer even when
        /// serialization throws.
        /// </summary>
        public static void SerializeToXML(List<UserSpecifiedSpeditors> items, String filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<UserSpecifiedSpeditors>));
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, items);
            }
        }

        /// <summary>
        /// Throws when the file is missing or does not hold a list of this type.
        /// </summary>
        public static List<UserSpecifiedSpeditors> DeserializeFromXML(String filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<UserSpecifiedSpeditors>));
            using (TextReader tr = new StreamReader(filename))
            {
                return (List<UserSpecifiedSpeditors>)xs.Deserialize(tr);
            }
        }
    }
}
