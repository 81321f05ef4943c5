using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Fraktexport.DataTypes.EnumDefs;

namespace Fraktexport.DataTypes
{
    /// <summary>
    /// One carrier mapping of SpeditorMapping.xml: the ERP's carrier code and the defaults used for
    /// its shipments.
    /// </summary>
    public class SpeditorSetting
    {
        /// <summary>The ERP's carrier code, compared without regard to case; "std" is the fallback.</summary>
        public string Code { get; set; } = string.Empty;
        public string DispatcherName { get; set; } = string.Empty;
        /// <summary>The LogTrade forwarder the carrier's shipments are booked with.</summary>
        public string ForwarderCode { get; set; } = string.Empty;
        /// <summary>The LogTrade product the carrier's shipments are booked with.</summary>
        public string ProductCode { get; set; } = string.Empty;
        /// <summary>Package type of rows made without one.</summary>
        public string DefaultPackageType { get; set; } = string.Empty;
        public decimal? DefaultWeight { get; set; }
        public decimal? DefaultVolume { get; set; }
        /// <summary>Percentage added to a price quote for the cargo charge.</summary>
        public double? CargoPercentage { get; set; }
        /// <summary>Amount added to a price quote for the cargo charge.</summary>
        public double? CargoAdditionalAmount { get; set; }
        /// <summary>Cargo charge used instead of the price quote.</summary>
        public double? CargoFixedAmount { get; set; }
        public RecipientEmailModes RecipientEmailMode { get; set; } = RecipientEmailModes.Guess;
        public CoDGiroAccountSource CodGiroSource { get; set; } = CoDGiroAccountSource.None;
        /// <summary>Amount added to the order total for cash on delivery.</summary>
        public double CodAddAmountToValue { get; set; }
        public bool PrePayment { get; set; }

        public static SpeditorSetting GetDefaultInstance()
        {
            return new SpeditorSetting() { Code = "std", DispatcherName = "Standard" };
        }

        public static void SerializeToXML(List<SpeditorSetting> items, String filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<SpeditorSetting>));
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, items);
            }
        }

        public static List<SpeditorSetting> DeserializeFromXML(String filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<SpeditorSetting>));
            using (TextReader tr = new StreamReader(filename))
            {
                return (List<SpeditorSetting>)xs.Deserialize(tr);
            }
        }
    }
}
