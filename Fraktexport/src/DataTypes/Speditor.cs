/*
 * Describes one package code of a carrier and moves whole lists of them to and from an XML file
 * with XmlSerializer. Nothing is caught, so a missing file or malformed XML reaches the caller as
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Fraktexport.DataTypes
{
    /// <summary>
    /// A carrier's package code, read from SpeditorPackages.xml and CustomSpeditorPackages.xml.
    /// </summary>
    public class Speditor
    {
        public string Code { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// List controls without a display member show the description, not the code.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }

        public static void SerializeToXML(List<Speditor> items, String filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<Speditor>));
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, items);
            }
        }

        public static List<Speditor> DeserializeFromXML(String filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<Speditor>));
            using (TextReader tr = new StreamReader(filename))
            {
                return (List<Speditor>)xs.Deserialize(tr);
            }
        }
    }
}
