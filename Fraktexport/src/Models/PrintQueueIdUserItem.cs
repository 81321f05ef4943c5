using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Fraktexport.Models
{
    /// <summary>
    /// The LogTrade print queue a Windows user prints to. The list is kept in the print queue
    /// file (Defs.PrintQueueItemsFilename) as XML.
    /// </summary>
    public class PrintQueueIdUserItem
    {
        public string User { get; set; }

        public string PrintQueueId { get; set; }

        /// <summary>
        /// A missing file gives an empty list.
        /// </summary>
        public static IEnumerable<PrintQueueIdUserItem> Load(string filename)
        {
            if (!File.Exists(filename))
            {
                return new PrintQueueIdUserItem[0];
            }
            XmlSerializer xs = new XmlSerializer(typeof(PrintQueueIdUserItem[]));
            using (TextReader tr = new StreamReader(filename))
            {
                return (PrintQueueIdUserItem[])xs.Deserialize(tr);
            }
        }

        public static void Save(PrintQueueIdUserItem[] items, string filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(PrintQueueIdUserItem[]));
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, items);
            }
        }
    }
}
