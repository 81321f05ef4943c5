/*
 * Wraps a contact record (table 48) in its own ADK buffer, and each property reads its field from
 * whatever record the buffer currently stands on.
 */
namespace BELNOLIO.Adk.Models
{
    using BELNOLIO.Helpers.AdkDataDefines;

    /// <summary>
    /// A contact person of a customer (table 48).
    /// </summary>
    public class Contact : AdkModel
    {
        public Contact()
            : base(AdkTable.Contact)
        {
        }

        /// <summary>
        /// An unset field gives an empty string, never null.
        /// </summary>
        public string Customer_number => AsString(ContactField.CustomerNumber);
        public string Email => AsString(ContactField.Email);
        public string Mobile_phone => AsString(ContactField.MobilePhone);
    }
}
