/*
 * Holds one company's settings for data binding, and each setter raises PropertyChanged with its
 * property's name. The password is kept twice, as plain text and encrypted. The two password
 * setters keep those forms paired, so XML serialization writes only the encrypted form and reading
 * it back restores the plain one.
 */
using BELNOLIO.Utils;

using System.ComponentModel;
using System.Xml.Serialization;

namespace Fraktexport.Models
{
    public class CompanyModel : INotifyPropertyChanged
    {
        private bool defaultCompany;

        public bool DefaultCompany
        {
            get { return defaultCompany; }
            set { defaultCompany = value; FirePropertyChanged("DefaultCompany"); }
        }
        public string CompanyName
        {
            get { return this.companyname; }
            set { this.companyname = value; FirePropertyChanged("CompanyName"); }
        }
        public string FTGPath
        {
            get { return this.ftgpath; }
            set { this.ftgpath = value; FirePropertyChanged("FTGPath"); }
        }

        public string CompanyUsername
        { 
            get { return this.username; }
            set { this.username = value; FirePropertyChanged("CompanyUsername"); }            
        }

        private string ftgpath = string.Empty;
        private string passwordplain = string.Empty;
        private string passwordencrypted = string.Empty;
        private string username = string.Empty;
        private string companyname = string.Empty;

        /// <summary>
        /// Excluded from XML so the plain password is never written. Assigning it also recomputes
        /// the encrypted copy, and an empty string clears both.
        /// </summary>
        [XmlIgnore]
        public string CompanyPassword
        {
            get { return passwordplain; }
            set { 
                passwordplain = value;
                if (string.Empty != value)
                    passwordencrypted = Encryption.EncryptString(value);
                else                 
                    passwordencrypted = string.Empty;                
                FirePropertyChanged("CompanyPassword");
            }
        }

        public string CompanyPasswordEncrypted
        {
            get { return passwordencrypted; }
            // Serves XML deserialization and direct assignment. The plain field first takes the
            // raw value, so if decryption throws, the plain password stays equal to the stored
            // text. An empty value skips decryption. Only CompanyPasswordEncrypted is announced,
            // not CompanyPassword.
            set { 
                passwordencrypted = value;
                passwordplain = value;
                try
                {
                    if (value != string.Empty)
                        passwordplain = Encryption.DecryptString(value);
                }
                catch { }
                FirePropertyChanged("CompanyPasswordEncrypted"); 
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;        
        private void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
