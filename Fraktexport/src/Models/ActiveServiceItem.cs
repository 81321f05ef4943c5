/*
 * Wraps a notification service object so it can be shown in bound lists with a readable Name and
 * Description. The constructor that takes a generic advice service fills both from its NotifyType.
 * ToString uses them so a list control shows text instead of a type name.
 */
using System;

namespace Fraktexport.Models {
    public class ActiveServiceItem {

        public ActiveServiceItem() { }
        /// <summary>
        /// Only the five NotifyType values checked below set Name and Description; any other value
        /// leaves both null.
        /// </summary>
        public ActiveServiceItem(info.logtrade.webservices.GenericForwarderAdviceService item) {
            this.Service = item;
            if (item.NotifyType == info.logtrade.webservices.NotifyType.Email) {
                this.Name = "Epost";
                this.Description = "Generisk e-post";
            } else if (item.NotifyType == info.logtrade.webservices.NotifyType.Fax) {
                this.Name = "Fax";
                this.Description = "Generisk fax";
            } else if (item.NotifyType == info.logtrade.webservices.NotifyType.Letter) {
                this.Name = "Brev";
                this.Description = "Generisk brev";
            } else if (item.NotifyType == info.logtrade.webservices.NotifyType.Phone) {
                this.Name = "Telefon";
                this.Description = "Generisk telefon";
            } else if (item.NotifyType == info.logtrade.webservices.NotifyType.SMS) {
                this.Name = "SMS";
                this.Description = "Generisk SMS";
            }
        }

        public string Name { get; set; }


        public string Description { get; set; }

        /// <summary>
        /// Typed as Object so it can hold either the generic advice service or the Logtrade e-mail
        /// or SMS service. ShipmentModel tells entries apart by this object's runtime type or
        /// NotifyType.
        /// </summary>
        public Object Service { get; set; }

        /// <summary>
        /// Prefers Description, then Name; when both are null or empty it falls back to the default
        /// type name.
        /// </summary>
        public override string ToString() {
            if(!String.IsNullOrEmpty(this.Description)) {
                return this.Description;
            } else if(!String.IsNullOrEmpty(this.Name)) {
                return this.Name;
            }
            return base.ToString();
        }
    }
}
