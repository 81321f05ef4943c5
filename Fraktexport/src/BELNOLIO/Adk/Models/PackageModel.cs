/*
 * Gives typed read and write access to package records of an order. Integer properties are read as
 * ints but written through SetAsDouble. AdkNavFindKolli puts the order and package numbers into
 * the key fields, finds the record and remembers the order. The AdkNavNext override then uses that
 * remembered order to stop a walk at the order's last package.
 */
namespace BELNOLIO.Adk.Models
{
    using System;
    using BELNOLIO.Helpers.AdkDataDefines;

    /// <summary>
    /// A package (kolli) row of an order (table 94). The ADK gives an added package the next
    /// package number of its order.
    /// </summary>
    public class PackageModel : AdkModel
    {
        /// <summary>
        /// The order number set by AdkNavFindKolli. While it is null, AdkNavNext walks every record
        /// with no order limit.
        /// </summary>
        private long? document;

        public PackageModel()
            : base(AdkTable.Package)
        {
        }

        /// <summary>
        /// The order this package belongs to; it is written as a double like every numeric field
        /// here.
        /// </summary>
        public int Connection_document
        {
            get { return AsInt(PackageField.ConnectionDocument); }
            set { SetAsDouble(PackageField.ConnectionDocument, value); }
        }

        public int Package_number
        {
            get { return AsInt(PackageField.PackageNumber); }
            set { SetAsDouble(PackageField.PackageNumber, value); }
        }

        public double Quantity
        {
            get { return AsDouble(PackageField.Quantity); }
            set { SetAsDouble(PackageField.Quantity, value); }
        }

        public double Gross_weight
        {
            get { return AsDouble(PackageField.GrossWeight); }
            set { SetAsDouble(PackageField.GrossWeight, value); }
        }

        public double Gross_volume
        {
            get { return AsDouble(PackageField.GrossVolume); }
            set { SetAsDouble(PackageField.GrossVolume, value); }
        }

        public double Net_weight
        {
            get { return AsDouble(PackageField.NetWeight); }
            set { SetAsDouble(PackageField.NetWeight, value); }
        }

        public double Net_volume
        {
            get { return AsDouble(PackageField.NetVolume); }
            set { SetAsDouble(PackageField.NetVolume, value); }
        }

        public double Area
        {
            get { return AsDouble(PackageField.Area); }
            set { SetAsDouble(PackageField.Area, value); }
        }

        public string Package_type
        {
            get { return AsString(PackageField.PackageType); }
            set { SetAsString(PackageField.PackageType, value); }
        }

        public string Package_reference
        {
            get { return AsString(PackageField.PackageReference); }
            set { SetAsString(PackageField.PackageReference, value); }
        }

        public string Ident
        {
            get { return AsString(PackageField.Ident); }
            set { SetAsString(PackageField.Ident, value); }
        }

        public string Batch_number
        {
            get { return AsString(PackageField.BatchNumber); }
            set { SetAsString(PackageField.BatchNumber, value); }
        }

        public DateTime Best_before
        {
            get { return AsDate(PackageField.BestBefore); }
            set { SetAsDate(PackageField.BestBefore, value); }
        }

        /// <summary>
        /// Stands on package <paramref name="packageNo"/> of order <paramref name="orderNo"/>; true
        /// only on that exact package. AdkNavNext then walks the following packages of the same order.
        /// </summary>
        public bool AdkNavFindKolli(long orderNo, int packageNo)
        {
            // The order is stored before the find, so even a failed find leaves later AdkNavNext
            // calls limited to this order.
            document = orderNo;
            // Both key fields are filled in before AdkFind, which searches on the buffer's current
            // field values.
            SetAsDouble(PackageField.ConnectionDocument, orderNo);
            SetAsDouble(PackageField.PackageNumber, packageNo);
            if (!Found(AdkNet4Wrapper.Api.AdkFind(Buffer)))
                return false;
            // A found record must carry both requested key values. For example, looking for order
            // 5012 package 3 but standing on 5012 package 4 returns false.
            return AsDouble(PackageField.ConnectionDocument) == orderNo && Package_number == packageNo;
        }

        /// <summary>
        /// After AdkNavFindKolli the walk ends with the last package of that order.
        /// </summary>
        public override bool AdkNavNext(bool readNext = true)
        {
            // False here means the base walk reached the end of the table.
            if (!base.AdkNavNext(readNext))
                return false;
            // With document 5012, a next record of order 5013 gives false and ends the walk, even
            // though the buffer now stands on that record of 5013.
            return document == null || AsDouble(PackageField.ConnectionDocument) == document.Value;
        }
    }
}
