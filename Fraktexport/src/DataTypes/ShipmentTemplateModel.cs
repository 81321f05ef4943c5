using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Fraktexport.DataTypes
{
    /// <summary>
    /// A LogTrade shipment template that can be chosen for a shipment.
    /// </summary>
    public class ShipmentTemplate
    {
        public string Title { get; set; } = string.Empty;
        /// <summary>The template code written to Shipment.ShipmentTemplate.</summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>Shown in the template list; the code when the template has no title.</summary>
        [XmlIgnore]
        public string DisplayName => string.IsNullOrWhiteSpace(Title) ? Code : Title;
    }

    /// <summary>
    /// The shipment templates, saved in the ShipmentTemplates file of the data folder.
    /// </summary>
    public class ShipmentTemplateModel
    {
        public List<ShipmentTemplate> Items { get; set; } = new List<ShipmentTemplate>();

        public IEnumerable<ShipmentTemplate> GetTemplates()
        {
            return Items;
        }

        /// <summary>
        /// A missing file gives an empty model.
        /// </summary>
        public static ShipmentTemplateModel Load(string filename)
        {
            if (!File.Exists(filename)) return new ShipmentTemplateModel();

            XmlSerializer xs = new XmlSerializer(typeof(ShipmentTemplateModel));
            using (TextReader tr = new StreamReader(filename))
            {
                return (ShipmentTemplateModel)xs.Deserialize(tr);
            }
        }

        public void Save(string filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(ShipmentTemplateModel));
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, this);
            }
        }
    }
}
