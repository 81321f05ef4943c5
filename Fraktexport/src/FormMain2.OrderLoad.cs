using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using AdkNet4Wrapper;
using BELNOLIO.Adk;
using BELNOLIO.Helpers.AdkDataDefines;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.DataTypes.Exceptions;
using Fraktexport.ErpProvider.Figurator.Services;
using Fraktexport.gui;
using Fraktexport.Helpers;
using Fraktexport.info.logtrade.webservices;
using Fraktexport.Models;
using WeifenLuo.WinFormsUI.Docking;
using ShipmentModel = Fraktexport.Models.ShipmentModel;

namespace Fraktexport
{
    public partial class FormMain2 : DockContent
    {
        /// <summary>
        /// Loads the order from the ERP system of the settings into the form: the shipment with its
        /// sender and recipient, the goods rows, dangerous goods, cash on delivery and the forwarder
        /// and product of the order's carrier mapping. The shipment shown before is dropped first,
        /// so an order that fails to load leaves no shipment to send.
        /// </summary>
        public void RunExport(string ftgPath, string orderNr, bool unlockGui)
        {
            this.shipment = null;
            LogController.Instance.NewMessage(string.Format("Hämtar order {0}", orderNr));

            var sm = new ShipmentModel();
            var newShipment = new Shipment
            {
                ConsignmentId = orderNr,
                ShipmentDate = DateTime.Now,
                ShipmentAddresses = new[]
                {
                    new ShipmentAddress { AddressType = AddressType.Sender },
                    new ShipmentAddress { AddressType = AddressType.Recipient }
                }
            };

            SpeditorSetting props;
            GenericForwarderCashOnDeliveryService cod;
            GoodsItemModel[] rows;

            if (CurrentErpSystem.IsFigurator())
            {
                BelnolioSalesOrder salesOrder = FiguratorController.GetOrderFromFigurator(orderNr);
                FiguratorController.ValidateExportAgainstSettings(salesOrder);
                props = FiguratorController.GetDispatcherSettings(salesOrder);

                var addrp = FiguratorController.SetAddressPrefs(Globals.Settings.SenderAddressPrefs.SenderAddressPrefsMode, salesOrder);
                SetSenderAddress(newShipment.ShipmentAddresses[0], sm, addrp);

                FiguratorController.SetCustomerInformationToShipping(sm, salesOrder);
                sm.SetContactDataSalesOrder(salesOrder);
                var customer = FiguratorController.GetCustomer(salesOrder.CustomerId);
                var method = FiguratorController.GetExtractDeliveryAddressMethod(salesOrder);
                FiguratorController.SetRecipientAddress(newShipment.ShipmentAddresses[1], salesOrder, customer, method, sm, props);
                FiguratorController.SetSmsNumber(newShipment, salesOrder);
                FiguratorController.SetPhoneNumber(newShipment, salesOrder);

                FiguratorController.FiguratorCashOnDelivery(salesOrder, props, out cod, out _);

                var q = new SalesOrderJournalListQuery
                {
                    JournalType = Belnolio.Figurator.Libs.Shared.Features.Journal.Common.BelnolioOrderJournalType.BelnolioSalesOrder,
                    Query = orderNr
                };
                var journal = FiguratorService.GetBelnolioSalesOrderJournalsSync(q, 1, 50).FirstOrDefault(x => x.SalesOrderId == salesOrder.SalesOrderId);
                if (journal != null)
                {
                    var (orderRows, articles) = FiguratorController.FetchArticles(journal);
                    sm.SetDangerousItems(ApplicationController.GetDangerousArticles(articles, orderRows));
                }

                rows = GetGoodsItems(orderNr, sm.DocumentNo, props, salesOrder);
            }
            else
            {
                CheckAndConnectAdk(ftgPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);

                string dispatcher;
                using (var order = new BELNOLIO.Adk.Models.Order())
                {
                    if (!order.MatchOnKeyField(orderNr))
                    {
                        throw new VismaGetOrderException(string.Format("Ingen träff i Visma Administration på ordernr {0:s}", orderNr));
                    }

                    ValidateExportAgainstSettings(order.Order_delivered, order.IsOrderInvoiced());

                    sm.CustomerName = order.Customer_name;
                    sm.CustomerNo = order.Customer_number;
                    sm.DocumentNo = Convert.ToInt32(order.Document_number);

                    switch (Globals.Settings.FraktExportUseDispatcherField)
                    {
                        case (int)DispatcherFields.WayOfDelivery:
                            dispatcher = order.Code_of_way_of_delivery;
                            break;
                        case (int)DispatcherFields.TermsOfDelivery:
                            dispatcher = order.Code_of_terms_of_delivery;
                            break;
                        default:
                            dispatcher = order.Dispatcher;
                            break;
                    }
                }

                dispatcher = (dispatcher ?? string.Empty).Trim();
                if (dispatcher == string.Empty)
                    dispatcher = "std";
                LogController.Instance.NewMessage("Använder speditör: " + dispatcher);
                props = FindSpeditorMapping(dispatcher);

                SetSenderAddress(newShipment.ShipmentAddresses[0], sm, GetVismaSenderAddressPrefs(Globals.Settings.SenderAddressPrefs.SenderAddressPrefsMode));

                using (var contact = new BELNOLIO.Adk.Models.Contact())
                {
                    if (contact.MatchOnKeyField(sm.CustomerNo))
                    {
                        sm.SetContactData(contact);
                    }
                }

                sm.DeliveryAddresses = DeliveryAddressModel.GetAll().Where(w => w.CustomerNo == sm.CustomerNo).ToArray();
                SetVismaRecipientAddress(newShipment.ShipmentAddresses[1], sm);

                cod = new GenericForwarderCashOnDeliveryService
                {
                    Reference = orderNr,
                    ReferenceType = GiroReferenceType.Text,
                    AccountNumber = string.Empty,
                    AccountType = props.CodGiroSource == EnumDefs.CoDGiroAccountSource.PlusGiro ? GiroAccountType.PostalGiro
                                : props.CodGiroSource == EnumDefs.CoDGiroAccountSource.Bankgiro ? GiroAccountType.BankGiro
                                : GiroAccountType.AnyGiroType
                };

                var orderRows = new OrderController().GetArticleQuants(sm.DocumentNo)
                    .Select(w => new OrderRowItem { ArticleNo = w.ArtNo, Delivered = w.Delivered, Ordered = w.Ordered })
                    .ToList();
                var articles = orderRows.Select(w => w.ArticleNo).Where(w => !string.IsNullOrWhiteSpace(w)).ToList();
                sm.SetDangerousItems(ApplicationController.GetDangerousArticles(articles, orderRows));

                rows = GetGoodsItems(orderNr, sm.DocumentNo, props, null);
            }

            newShipment.ProductCode = props.ProductCode;

            // The loaded order goes into the form.
            this.speditorProps = props;
            this.shipment = newShipment;
            shipmentBindingSource.DataSource = newShipment;
            BSSender.DataSource = newShipment.ShipmentAddresses[0];
            BSShipmentRecipient.DataSource = newShipment.ShipmentAddresses[1];
            // The services list is bound through this source; Mono reads its current item while the
            // new source is set, so an empty source first gets the model as its current item.
            if (shipmentModelBindingSource.Count == 0)
                shipmentModelBindingSource.Add(sm);
            shipmentModelBindingSource.DataSource = sm;

            // The grid is bound again to the new rows, rather than following each change of the
            // list (Mono's grid moves onto its new-row line when the list gets its first item).
            dataGridView3.DataSource = null;
            goodsItems.Clear();
            foreach (var row in rows)
            {
                goodsItems.Add(row);
            }
            dataGridView3.DataSource = goodsItemBindingSource;

            transportServices.Clear();
            if (sm.DangerousMap.Count > 0)
            {
                transportServices.Add(new ShipmentServiceHelper("Farligt gods", typeof(GenericForwarderDangerousGoodsService)));
            }

            genericForwarderCashOnDeliveryServiceBindingSource.DataSource = cod;
            checkBoxAktivera.Checked = props.PrePayment;

            // The lists are empty until the forwarders are loaded, and then nothing can be selected.
            try
            {
                CBForwarder.SelectedValue = props.ForwarderCode ?? string.Empty;
                CBProducts.SelectedValue = props.ProductCode ?? string.Empty;
            }
            catch
            {
            }

            LogController.Instance.NewMessage(string.Format("Order {0} hämtad", orderNr));

            if (unlockGui)
            {
                UnlockGui();
            }
        }

        /// <summary>
        /// The shipment model shown in the form; null when no order is loaded.
        /// </summary>
        private ShipmentModel GetShipment()
        {
            return shipmentModelBindingSource.DataSource as ShipmentModel;
        }

        /// <summary>
        /// Takes the service of the helper's type off the shipment's transport instructions.
        /// </summary>
        private void RemoveService(ShipmentServiceHelper serviceHelper)
        {
            foreach (var item in transportServices.Where(w => w.ControllerType == serviceHelper.ControllerType).ToArray())
            {
                transportServices.Remove(item);
            }
        }

        /// <summary>
        /// Goods rows from the order's packages (the Logistik database when it is configured, the
        /// order's shipping info in Figurator, else the kolli table), or one row summed from the
        /// articles' weights when the order has no packages.
        /// </summary>
        private static GoodsItemModel[] GetGoodsItems(string orderNr, double orderno, SpeditorSetting props, BelnolioSalesOrder salesOrder)
        {
            GoodsItemModel[] rows;
            if (CurrentErpSystem.IsFigurator() || ConfigurationManager.ConnectionStrings["LogistikDB"] != null)
            {
                rows = GoodsItemHelper.CreateGoodsItemsFromLogistikDb(orderNr, props, salesOrder);
            }
            else
            {
                rows = GoodsItemHelper.CreateGoodsItemsFromKolli(orderno, props).ToArray();
            }

            if (rows.Length == 0)
            {
                rows = GoodsItemHelper.CreateGoodsItemsFromArticles(orderno, props).ToArray();
            }
            return rows;
        }

        /// <summary>
        /// The carrier mapping of the code, compared without regard to case; an unknown code falls
        /// back to "std" and then to the default mapping, as FiguratorController does.
        /// </summary>
        private static SpeditorSetting FindSpeditorMapping(string speditor)
        {
            var mappings = FormMain.SpeditorSettings ?? new List<SpeditorSetting>();
            var retval = mappings.Find(t => t.Code.ToUpper() == speditor.ToUpper());
            if (retval == null && speditor != "std")
            {
                LogController.Instance.NewMessage(string.Format("Kunde inte hitta eftersökt speditör {0:s}, faller tillbaka på {1:s}", speditor, "std"));
                retval = mappings.Find(t => t.Code.ToUpper() == "STD");
            }
            return retval ?? SpeditorSetting.GetDefaultInstance();
        }

        private static void SetSenderAddress(ShipmentAddress sender, ShipmentModel sm, SenderAddressPrefs addrp)
        {
            if (addrp == null)
                return;

            sender.Name = addrp.Name;
            sender.Address1 = addrp.Address1;
            sender.ZipCode = addrp.ZipCode;
            sender.City = addrp.City;
            sender.CountryCode = addrp.CountryCode;
            sender.PhoneNumber = addrp.Telephone;
            sender.Email = addrp.Email;
            sm.SenderReference = addrp.Reference;
        }

        /// <summary>
        /// The Visma twin of FiguratorController.SetAddressPrefs: modes 0 and 1 take the company
        /// register, 2 the settings' address, 3 an empty address.
        /// </summary>
        private static SenderAddressPrefs GetVismaSenderAddressPrefs(int mode)
        {
            if (mode == 0 || mode == 1)
            {
                return new SenderAddressPrefs { Name = new PrmController().GetCompanyName() };
            }
            if (mode == 2)
            {
                return Globals.Settings.SenderAddressPrefs;
            }
            if (mode == 3)
            {
                return new SenderAddressPrefs
                {
                    Address1 = string.Empty,
                    Address2 = string.Empty,
                    City = string.Empty,
                    CountryCode = string.Empty,
                    Name = string.Empty,
                    ZipCode = string.Empty
                };
            }
            return null;
        }

        /// <summary>
        /// The customer's delivery address when it has one, else the customer's own address from
        /// the customer register (table 0: 1 name, 2 address, 3 postal code, 4 city, 5 country);
        /// e-mail and SMS from the customer's contact.
        /// </summary>
        private static void SetVismaRecipientAddress(ShipmentAddress recipient, ShipmentModel sm)
        {
            var address = sm.DeliveryAddresses.FirstOrDefault();
            recipient.Name = sm.CustomerName;
            if (address != null)
            {
                recipient.Name = address.Name;
                recipient.Address1 = address.Address;
                recipient.ZipCode = (address.ZipCode ?? string.Empty).Replace(" ", "");
                recipient.City = address.City;
                recipient.CountryCode = address.CountryCode;
                recipient.PhoneNumber = address.Telephone1;
            }
            else
            {
                var buffer = Api.AdkCreateData(AdkTable.Customer);
                try
                {
                    var customer = new AdkHelper(AdkTable.Customer, buffer);
                    if (customer.MatchOnKeyField(sm.CustomerNo))
                    {
                        recipient.Name = customer.AsString(1);
                        recipient.Address1 = customer.AsString(2);
                        recipient.ZipCode = customer.AsString(3).Replace(" ", "");
                        recipient.City = customer.AsString(4);
                        recipient.CountryCode = customer.AsString(5);
                    }
                }
                finally
                {
                    Api.AdkDeleteStruct(buffer);
                }
            }
            if (string.IsNullOrWhiteSpace(recipient.CountryCode))
                recipient.CountryCode = Globals.Settings.DefaultCountryCode;

            if (sm.ContactData != null)
            {
                recipient.SmsNumber = sm.ContactData.Mobile;
                if (!string.IsNullOrEmpty(sm.ContactData.Email) && sm.ContactData.Email.Contains("@"))
                    recipient.Email = sm.ContactData.Email;
            }
        }

        /// <summary>
        /// The Visma twin of FiguratorController.ValidateExportAgainstSettings: Always cancels a
        /// delivered or invoiced order, Warn asks and defaults to No.
        /// </summary>
        private static void ValidateExportAgainstSettings(bool delivered, bool invoiced)
        {
            if (delivered)
            {
                if (Globals.Settings.WarnIfDelivered == EnumDefs.WarnIfDelivered.Always)
                    throw new CancelException();
                if (Globals.Settings.WarnIfDelivered == EnumDefs.WarnIfDelivered.Warn
                    && DialogResult.No == MessageBox.Show("Ordern är levererad, fortsätt ändå.", "Leveread", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    throw new CancelException();
            }

            if (invoiced)
            {
                if (Globals.Settings.WarnIfInvoice == EnumDefs.WarnIfInvoice.Always)
                    throw new CancelException();
                if (Globals.Settings.WarnIfInvoice == EnumDefs.WarnIfInvoice.Warn
                    && DialogResult.No == MessageBox.Show("Ordern är fakturerad, fortsätt ändå", "Fakturerad", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    throw new CancelException();
            }
        }
    }
}
