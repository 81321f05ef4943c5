/*
 * Holds the data for one shipment being prepared. This covers customer and document details,
 * references, template and print queue ids, goods items, dangerous goods, delivery addresses,
 * contact data and the chosen notification services. Scalar properties raise PropertyChanged on
 * every set so bound controls refresh. The AddService overloads skip an item when one of the same
 * kind is already in Services. Generic advice services are compared by NotifyType, the other
 * services by runtime type.
 */
using System;
using System.Collections.Generic;
using BELNOLIO.Adk.Models;
using System.ComponentModel;
using System.Linq;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;

namespace Fraktexport.Models {
    public class ShipmentModel : INotifyPropertyChanged {

        /// <summary>
        /// The collections are created here so the Add and Set methods can use them straight away.
        /// DeliveryAddresses and ContactData start null.
        /// </summary>
        public ShipmentModel() {
            Services = new BindingList<ActiveServiceItem>();
            GoodsItems = new BindingList<GoodsItemModel>();
            DangerousMap = new List<DangerousGoodsTuple>();
        }
        public BindingList<GoodsItemModel> GoodsItems { get; set; }

        private string customerName;
        public string CustomerName {
            get { return this.customerName; }
            set { this.customerName = value; FirePropertyChanged("CustomerName"); }
        }

        private string customerNo;
        public string CustomerNo {
            get { return this.customerNo; }
            set { this.customerNo = value; FirePropertyChanged("CustomerNo"); }
        }

        private int documentNo;
        public int DocumentNo {
            get { return this.documentNo; }
            set { this.documentNo = value; FirePropertyChanged("DocumentNo"); }
        }

        private string recipientReference;
        public string RecipientReference {
            get { return this.recipientReference; }
            set { this.recipientReference = value; FirePropertyChanged("RecipientReference"); }
        }

        private string senderReference;
        public string SenderReference {
            get { return this.senderReference; }
            set { this.senderReference = value; FirePropertyChanged("SenderReference"); }
        }

        /// <summary>
        /// The e-mail and SMS template ids start as "1" rather than null.
        /// </summary>
        private string logtradeEmailTemplateId = "1";
        public string LogtradeEmailTemplateId {
            get { return this.logtradeEmailTemplateId; }
            set { this.logtradeEmailTemplateId = value; FirePropertyChanged("LogtradeEmailTemplateId"); }
        }

        private string logtradeSmsTemplateId = "1";
        public string LogtradeSmsTemplateId {
            get { return this.logtradeSmsTemplateId; }
            set { this.logtradeSmsTemplateId = value; FirePropertyChanged("LogtradeSmsTemplateId"); }
        }
        private string printQueueId;
        public string PrintQueueId {
            get { return this.printQueueId; }
            set { this.printQueueId = value; FirePropertyChanged("PrintQueueId"); }
        }



        protected void FirePropertyChanged(string propertyName) {
            if (this.PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public BindingList<ActiveServiceItem> Services { get; set; }

        /// <summary>
        /// Keeps at most one generic advice service per NotifyType. If one with the same NotifyType
        /// is already present, the call does nothing and the first one added stays.
        /// </summary>
        internal void AddService(info.logtrade.webservices.GenericForwarderAdviceService item) {
            var hasType = this.Services
                .Where(x => x.Service is info.logtrade.webservices.GenericForwarderAdviceService)
                .Select(x => (info.logtrade.webservices.GenericForwarderAdviceService)x.Service)
                .Any(x => x.NotifyType == item.NotifyType);
            if (hasType) { return; }
            
            var activeServiceItem = new ActiveServiceItem(item);
            this.Services.Add(activeServiceItem);
        }
        /// <summary>
        /// Removes the first entry whose generic advice service has the same NotifyType as item,
        /// which need not be item itself. If there is no such entry, it returns without change.
        /// </summary>
        internal void RemoveService(info.logtrade.webservices.GenericForwarderAdviceService item) {
            var result = this.Services
                .Where(x => x.Service is info.logtrade.webservices.GenericForwarderAdviceService)
                .Select(x => new { Obj = x, Service = (info.logtrade.webservices.GenericForwarderAdviceService)x.Service })
                .Where(x => x.Service.NotifyType == item.NotifyType);

            if(!result.Any()) { return; }
            this.Services.Remove(result.First().Obj);
        }

        /// <summary>
        /// Allows one entry per runtime type of the Logtrade e-mail service. The type check calls
        /// GetType on every existing Service, so each entry must have a non-null Service.
        /// </summary>
        internal void AddService(info.logtrade.webservices.GenericForwarderLogtradeEmailAdviceService item) {
            var activeServiceItem = new ActiveServiceItem();
            activeServiceItem.Description = "Logtrade - Epostavisering";
            activeServiceItem.Name = "LT Epost";
            activeServiceItem.Service = item;

            if(this.Services.Any(w=>w.Service.GetType() == item.GetType())) { return; }
            this.Services.Add(activeServiceItem);
        }

        /// <summary>
        /// Matches the exact runtime type only; derived types don't match. Only the first matching
        /// entry is removed.
        /// </summary>
        internal void RemoveService(Type type) {
            var result = this.Services
                .Where(x => x.Service.GetType() == type)
                .Select(x => new { Obj = x, Service = x.Service });
            if (result.Any()) {
                this.Services.Remove(result.First().Obj);
            }
        }

        /// <summary>
        /// Same rule as the e-mail overload: one entry per runtime type, and every existing Service
        /// must be non-null.
        /// </summary>
        internal void AddService(info.logtrade.webservices.GenericForwarderLogtradeSmsAdviceService item) {
            var activeServiceItem = new ActiveServiceItem();
            activeServiceItem.Description = "Logtrade - SMS avisering";
            activeServiceItem.Name = "LT SMS";
            activeServiceItem.Service = item;

            if (this.Services.Any(w => w.Service.GetType() == item.GetType())) { return; }
            this.Services.Add(activeServiceItem);
        }

        /// <summary>
        /// Compares runtime types only, so newitem.Service must be non-null. A generic advice
        /// service added this way blocks every other NotifyType. For example, with an Email generic
        /// service present, adding an SMS generic service here does nothing.
        /// </summary>
        internal void AddService(ActiveServiceItem newitem) {
            if (this.Services.Any(w => w.Service.GetType() == newitem.Service.GetType())) { return; }
            this.Services.Add(newitem);
        }

        internal void SetGoodsItems(GoodsItemModel[] goodsitems) {
        }

        internal List<DangerousGoodsTuple> DangerousMap { get; set; }
        /// <summary>
        /// Replaces the map's contents. A null argument leaves the map empty.
        /// </summary>
        internal void SetDangerousItems(DangerousGoodsTuple[] dangerousArticles) {
            DangerousMap.Clear();
            if (dangerousArticles != null) {
                this.DangerousMap.AddRange(dangerousArticles);
            }
        }

        public DeliveryAddressModel[] DeliveryAddresses { get; set; }

        /// <summary>
        /// A null contact clears ContactData. Otherwise the e-mail, customer number and mobile
        /// phone are copied into a new ContactData.
        /// </summary>
        internal void SetContactData(Contact contact) {
            if(contact == null) { this.ContactData = null; return; }

            this.ContactData = new ContactData() {
                Email = contact.Email,
                CustomerNo = contact.Customer_number,
                Mobile = contact.Mobile_phone,
            };
            
        }

        internal ContactData ContactData { get; set; }

        internal void SetContactDataSalesOrder(BelnolioSalesOrder salesOrder) {

        }
    }
}
