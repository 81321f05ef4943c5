/*
 * Wraps one record of the delivery address table as read-only typed properties. Each property
 * reads one field of the record the AdkModel base currently stands on, so the values follow
 * whatever record navigation last reached.
 */
namespace BELNOLIO.Adk.Models
{
    using System;
    using BELNOLIO.Helpers.AdkDataDefines;

    /// <summary>
    /// A delivery address of a customer (table 57).
    /// </summary>
    public class DeliveryAddress : AdkModel
    {
        public DeliveryAddress()
            : base(AdkTable.DeliveryAddress)
        {
        }

        /// <summary>
        /// The key is read as a number; every other field here except Timestamp is read as text.
        /// </summary>
        public double Id => AsDouble(DeliveryAddressField.Id);
        /// <summary>
        /// Links the address to its customer; a customer can have several addresses.
        /// </summary>
        public string Customer_number => AsString(DeliveryAddressField.CustomerNumber);
        public string Delivery_name => AsString(DeliveryAddressField.DeliveryName);
        public string Delivery_address => AsString(DeliveryAddressField.DeliveryAddress);
        public string Delivery_address2 => AsString(DeliveryAddressField.DeliveryAddress2);
        public string Zipcode => AsString(DeliveryAddressField.Zipcode);
        public string City => AsString(DeliveryAddressField.City);
        public string Code_of_country => AsString(DeliveryAddressField.CodeOfCountry);
        public string Country => AsString(DeliveryAddressField.Country);
        public string Visiting_address => AsString(DeliveryAddressField.VisitingAddress);
        public string Eanloc => AsString(DeliveryAddressField.Eanloc);
        /// <summary>
        /// Telephone1 to Telephone3 are three separate fields (11, 12 and 13), not one list.
        /// </summary>
        public string Telephone1 => AsString(DeliveryAddressField.Telephone1);
        public string Telephone2 => AsString(DeliveryAddressField.Telephone2);
        public string Telephone3 => AsString(DeliveryAddressField.Telephone3);
        public string Fax => AsString(DeliveryAddressField.Fax);
        /// <summary>
        /// Read as a date, unlike the other fields.
        /// </summary>
        public DateTime Timestamp => AsDate(DeliveryAddressField.Timestamp);
    }
}
