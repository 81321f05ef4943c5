using System.Linq;
using System.ComponentModel;

namespace Fraktexport.DataTypes
{
    // Settings for how the sender address is added to export files.
    public class SenderAddressPrefs: INotifyPropertyChanged
    {
        /// <summary>
        /// Only the mode gets a starting value. Every string property stays null until it is
        /// assigned.
        /// </summary>
        public SenderAddressPrefs()
        {
            // This goes through the property and raises PropertyChanged, but nothing can be
            // subscribed yet, so no handler runs.
            SenderAddressPrefsMode = (int)SenderAddressPrefsModes.Address;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Avsändaradress från register
        /// </summary>
        private string address1 { get; set; }

        /// <summary>
        /// Eventuell Avsändare adress nr 2 från register
        /// </summary>
        private string address2 { get; set; }

        /// <summary>
        /// Avsändarens ort från register
        /// </summary>
        private string city { get; set; }

        /// <summary>
        /// ISO 3166-2 Alpha2 code like "PL" for poland. See https://en.wikipedia.org/wiki/ISO_3166-2
        /// </summary>
        private string countryCode { get; set; }
        

        /// <summary>
        /// Avsändarens Firmanamn från register
        /// </summary>
        private string name { get; set; }
                      

        /// <summary>
        /// What adress information from register to export.
        /// </summary>
        private int senderAddressPrefsMode { get; set; }

        /// <summary>
        /// Avsändarens postnummer från register
        /// </summary>
        private string zipCode { get; set; }

        /// <summary>
        /// Avsändarens Address 1 from register
        /// </summary>
        public string Address1
        {
            get { return address1; }
            // Every setter raises PropertyChanged even when the value is unchanged, so bound forms
            // refresh on each assignment.
            set { address1 = value; FirePropertyChanged("Address1"); }
        }

        /// <summary>
        /// Avsändarens Address 2 from register
        /// </summary>
        public string Address2
        {
            get { return address2; }
            set { address2 = value; FirePropertyChanged("Address2"); }
        }
        /// <summary>
        /// Avsändarens City
        /// </summary>
        public string City
        {
            get { return city; }
            set { city = value; FirePropertyChanged("City"); }
        }

        /// <summary>
        /// Avsändarlandets landkod from register ISO 3166-2 Alpha2
        /// </summary>
        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; FirePropertyChanged("CountryCode"); }
        }

        /// <summary>
        /// Epostadressen som anges i avsändarens kunduppgifter
        /// </summary>
        private string email;
        /// <summary>
        /// Epostadressen som anges i avsändarens kunduppgifter
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; FirePropertyChanged("Email"); }
        }

        /// <summary>
        /// Avsändarens faxnummer
        /// </summary>
        public string Fax
        {
            get { return fax; }
            set { fax = value; FirePropertyChanged("Fax"); }
        }
        /// <summary>
        /// Declared after its property. The order of members has no effect in C#.
        /// </summary>
        private string fax;

        /// <summary>
        /// Avsändarens Firmanamn från register
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; FirePropertyChanged("Name"); }
        }


        /// <summary>
        /// Avsändarens organisationsnummer
        /// </summary>
        public string OrgNo
        {
            get { return orgno; }
            set { orgno = value; FirePropertyChanged("OrgNo"); }
        }
        private string orgno;

        /// <summary>
        /// VAT-nummer
        /// </summary>
        public string VATNo
        {
            get { return vatno; }
            set { vatno = value; FirePropertyChanged("VATNo"); }
        }

        private string vatno;

        /// <summary>
        /// Delsträng i frakten som kommer att anges i referensfältet i fraktmailet
        /// </summary>
        public string Reference
        {
            get { return referencename; }
            // The name passed must match the public property, not the field referencename.
            // Otherwise bound controls ignore the change.
            set { referencename = value; FirePropertyChanged("Reference"); }
        }
        private string referencename;

        /// <summary>
        /// Any int is accepted and stored unchecked. Callers must keep it within the modes the
        /// export understands.
        /// </summary>
        public int SenderAddressPrefsMode
        {
            get { return senderAddressPrefsMode; }
            set { senderAddressPrefsMode = value; FirePropertyChanged("SenderAddressPrefsMode"); }
        }

        /// <summary>
        /// Delsträng i frakten som kommer att anges som som telephone på ordern
        /// </summary>
        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; FirePropertyChanged("Telephone"); }
        }
        private string telephone;

        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; FirePropertyChanged("ZipCode"); }
        }

        /// <summary>
        /// Private, so a derived class cannot raise the event. Nothing happens when no handler is
        /// attached.
        /// </summary>
        private void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
