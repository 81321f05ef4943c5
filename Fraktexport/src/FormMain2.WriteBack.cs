/*
 * Writes results from the Logtrade web service back into orders in Visma Administration through
 * the ADK, and handles the events of the freight form's controls. Each write-back connects with
 * CheckAndConnectAdk using the company in Globals.CurrentFTG, creates ADK data buffers, wraps them
 * in AdkHelper, passes each raw call's result through HandleError, and frees the buffers in a
 * finally block. RequestPriceQuote sends the current shipment for a quote and, depending on a
 * setting, shows or copies the price or stores it on the order through WritePriceEstimationToVisma
 * and GetNewCargoPrice. The other handlers keep the product list, the package-type column, the
 * country fields and the optional services in line with what the user picks.
 */
using AdkNet4Wrapper;
using BELNOLIO.Adk;
using BELNOLIO.Helpers.AdkDataDefines;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.Dialogs;
using Fraktexport.gui;
using Fraktexport.Helpers;
using Fraktexport.Models;
using log4net;
using log4net.Core;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Order = BELNOLIO.Adk.Models.Order;
using ShipmentModel = Fraktexport.Models.ShipmentModel;

namespace Fraktexport
{
    public partial class FormMain2 : DockContent
    {
        /// <summary>
        /// Finds order ordernr in the order head table, stores its package numbers (or the shipment
        /// number) as rows in table 53 keyed by the order number, and may mark the order as
        /// remarked and delivered. The companypath argument is not read; the connection always uses
        /// Globals.CurrentFTG. A null response throws before anything is logged or connected.
        /// Failures inside the inner try are logged as item errors and swallowed. A bad order
        /// number or a failed buffer creation escapes to the caller after the finally block runs,
        /// and then EndLog is not reached.
        /// </summary>
        private void WriteBackToVisma(info.logtrade.webservices.CreateShipmentResponse r, string ordernr, string companypath)
        {
            if (r == null)
            {
                throw new Exception("WriteBack :: Kan inte skriva tillbaka ett tomt resultat");
            }
            if (r.PackageDetails != null)
            {
                if (r.PackageDetails.Length != 0)
                {
                    // Only reached with a non-empty array, so the null test here always picks the
                    // Length branch.
                    LogController.Log.Debug(string.Format("Fick tillbaka paketinformation: {0:d} st", (r.PackageDetails != null) ? (int?)r.PackageDetails.Length : null));
                }
                else
                {
                    LogController.Log.Debug("Ingen paketdata");
                }
            }
            else
            {
                LogController.Log.Debug("Ingen paketdata");
            }
            LogController.Instance.NewMessage("Påbörjar sändning");
            LogController.Instance.AddEvent("Påbörjar sändning");
            // The connection must exist before AdkCreateData is called below.
            CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);
            // Buffer handles start at zero so the finally block frees only buffers that were
            // actually created.
            var orderBufNum = 0;
            var businessRelationBufNum = 0;
            var customerBufNum = 0;
            var companyBufNum = 0;
            try
            {
                if (CurrentErpSystem.IsVismaWithNeedOfRefactor())
                {
                    // Formatting runs before parsing, so the same formatted text is used for the
                    // lookup, for the comparisons and for field 11 of the new rows.
                    ordernr = AdkHelper.FormatVismaNumeric(ordernr);
                }
                double ordernrdouble;
                // Any parse failure, including an empty string, becomes one exception that names
                // the bad text. For example, "1234" parses to 1234.0.
                try
                {
                    ordernrdouble = double.Parse(ordernr);
                }
                catch
                {
                    throw new Exception(string.Format("Ordernr '{0:s}' är inte ett giltligt ordernummer.", ordernr));
                }
                LogController.Instance.NewItem(string.Empty);
                LogController.Instance.NewMessage(string.Format("Behandlar order: {0:d}", ordernrdouble.ToString()));
                LogController.Instance.AddEvent("Ansluter till Administration");
                orderBufNum = Api.AdkCreateData(AdkTable.OrderHead);
                businessRelationBufNum = Api.AdkCreateData(53);
                companyBufNum = Api.AdkCreateData(AdkTable.Company);
                customerBufNum = Api.AdkCreateData(AdkTable.Customer);
                var businessRelationHelper = new AdkHelper(53, businessRelationBufNum);
                var orderHelper = new AdkHelper(AdkTable.OrderHead, orderBufNum);
                new AdkHelper(AdkTable.Company, companyBufNum);
                new AdkHelper(AdkTable.Customer, customerBufNum);
                try
                {
                    try
                    {
                        // Puts the number into field 0 of the order buffer and selects the sort
                        // order to search by before AdkFind runs; HandleError turns a failed find
                        // into an exception.
                        var error = Api.AdkSetDouble(orderBufNum, 0, ordernrdouble);
                        HandleError(error);
                        error = Api.AdkSetSortOrder(orderBufNum, Api.ADK_SORT_ORDER.ADK_SORT_BY_VSDVERKNR);
                        HandleError(error);
                        error = Api.AdkFind(orderBufNum);
                        HandleError(error);
                    }
                    catch (Exception ex2)
                    {
                        throw new Exception("Ett fel uppstod vid upphämtning av order: " + ex2.Message);
                    }
                    // The number is read back from the buffer and compared with the requested one.
                    // A record that does not have that number stops the write-back with a "no
                    // match" error.
                    double foundOrderNr;
                    var error2 = Api.AdkGetNumeric(orderBufNum, 0, out foundOrderNr);
                    HandleError(error2);
                    if (foundOrderNr != double.Parse(ordernr))
                    {
                        throw new Exception(string.Format("Ingen träff i Visma Administration på ordernr {0:s}", ordernr.ToString()));
                    }
                    int key2;
                    error2 = Api.AdkGetRowData(orderBufNum, 0, out key2);
                    HandleError(error2);
                    var key = Api.AdkGetDataRow(key2, 0);
                    var s = new string(' ', 100);
                    Api.AdkGetStr(key, 14, out s);
                    // Positions the company buffer on its first record.
                    error2 = Api.AdkFirst(companyBufNum);
                    HandleError(error2);
                    try
                    {
                        // Uses the customer number from the found order as the search key in the
                        // customer buffer; a failed find aborts the write-back.
                        var customerNumber = orderHelper.AsString(OrderField.CustomerNumber);
                        error2 = Api.AdkSetStr(customerBufNum, 0, customerNumber);
                        HandleError(error2);
                        error2 = Api.AdkSetSortOrder(customerBufNum, Api.ADK_SORT_ORDER.ADK_SORT_BY_ARTNR);
                        HandleError(error2);
                        error2 = Api.AdkFind(customerBufNum);
                        HandleError(error2);
                    }
                    catch (Exception ex2)
                    {
                        throw new Exception("Ett fel uppstod vid upphämtning av order: " + ex2.Message);
                    }
                    // Set only when a row in table 53 already carries this order number. The
                    // numbers are compared after Math.Floor, so 1234.0 in field 11 matches order
                    // "1234".
                    var rowFound = false;
                    try
                    {
                        // Sets the search key from field 0 = "1" and field 11 = the order number,
                        // then finds with the sort order chosen here.
                        error2 = Api.AdkSetStr(businessRelationBufNum, 0, "1");
                        HandleError(error2);
                        error2 = Api.AdkSetDouble(businessRelationBufNum, 11, ordernrdouble);
                        HandleError(error2);
                        error2 = Api.AdkSetSortOrder(businessRelationBufNum, Api.ADK_SORT_ORDER.ADK_SORT_BY_KUNDNR_ENR);
                        HandleError(error2);
                        error2 = Api.AdkFind(businessRelationBufNum);
                        // The find's NotFound and NoMoreRecords are treated as "no matching
                        // record" and leave rowFound false, so new rows are added below instead of
                        // an error being thrown.
                        switch (error2.lRc)
                        {
                            case AdkHelper.NotFound:
                                break;
                            case AdkHelper.NoMoreRecords:
                                break;
                            default:
                                HandleError(error2);
                                if (Math.Floor(businessRelationHelper.AsDouble(11)) == Math.Floor(double.Parse(ordernr)))
                                {
                                    rowFound = true;
                                }
                                break;
                        }
                    }
                    catch (Exception ex2)
                    {
                        throw new Exception("Ett fel uppstod vid upphämtning av kolli-information: " + ex2.Message);
                    }
                    // When an existing row matches, only the first package number is written into
                    // it. Otherwise one new row is added per package, with its package number, or
                    // one with the shipment number when there are no packages.
                    if (rowFound)
                    {
                        try
                        {
                            if (r.PackageDetails != null && r.PackageDetails.Length != 0)
                            {
                                businessRelationHelper.SetAsString(9, r.PackageDetails[0].PackageNumber);
                                businessRelationHelper.UpdateRecord();
                            }
                        }
                        catch (Exception ex3)
                        {
                            throw new Exception(string.Format("Misslyckades att skriva tillbaka kollinr {0:s}", ex3.Message));
                        }
                    }
                    else if (r.PackageDetails == null || r.PackageDetails.Length == 0)
                    {
                        // The buffer used for the find is deleted and a new one is created, so the
                        // added row starts from a fresh buffer rather than the record the find
                        // loaded. The new handle is kept in businessRelationBufNum so the finally
                        // block frees it.
                        if (businessRelationBufNum != 0)
                        {
                            Api.AdkDeleteStruct(businessRelationBufNum);
                        }
                        businessRelationHelper = null;
                        businessRelationBufNum = Api.AdkCreateData(53);
                        businessRelationHelper = new AdkHelper(53, businessRelationBufNum);
                        businessRelationHelper.SetAsString(11, ordernr);
                        // A missing shipment number is stored as an empty string rather than
                        // passed to SetAsString as null.
                        if (r.ShipmentNumber == null)
                        {
                            r.ShipmentNumber = string.Empty;
                        }
                        businessRelationHelper.SetAsString(9, r.ShipmentNumber);
                        HandleError(Api.AdkAdd(businessRelationBufNum));
                    }
                    else
                    {
                        // Each package adds its own row. For three packages, the buffer is
                        // replaced three times and AdkAdd runs three times, each with field 11 =
                        // ordernr and field 9 = that package's number. A failed add stops the
                        // loop, and rows added before it remain.
                        foreach (var packageDetail in r.PackageDetails)
                        {
                            if (businessRelationBufNum != 0)
                            {
                                Api.AdkDeleteStruct(businessRelationBufNum);
                            }
                            businessRelationHelper = null;
                            businessRelationBufNum = Api.AdkCreateData(53);
                            businessRelationHelper = new AdkHelper(53, businessRelationBufNum);
                            businessRelationHelper.SetAsString(11, ordernr);
                            businessRelationHelper.SetAsString(9, packageDetail.PackageNumber);
                            HandleError(Api.AdkAdd(businessRelationBufNum));
                        }
                    }
                    // Optional settings: writes "Markerad" into the local remark, and marks the
                    // order delivered (with today as the stock shipment date if that setting is
                    // on). Each update is a separate UpdateRecord on the order buffer.
                    if (Globals.Settings.FraktExportSkrivLokalAnm)
                    {
                        try
                        {
                            orderHelper.SetAsString(OrderField.LocalRemark, "Markerad");
                            orderHelper.UpdateRecord();
                        }
                        catch (Exception ex2)
                        {
                            throw new Exception(string.Format("Ett fel uppstod när vi försökte sätta lokal anmärkning {0:s}", ex2.Message));
                        }
                    }
                    if (Globals.Settings.FraktExportSetDeliveredFlagOnExport)
                    {
                        try
                        {
                            orderHelper.SetAsString(OrderField.OrderDelivered, bool.TrueString);
                            if (Globals.Settings.FraktExportSetStockVerDate)
                            {
                                orderHelper.SetAsDate(OrderField.StockShipVerDate, DateTime.Today);
                            }
                            orderHelper.UpdateRecord();
                        }
                        catch (Exception ex2)
                        {
                            throw new Exception(string.Format("Ett fel uppstod när vi försökte sätta levererad {0:s}", ex2.Message));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every error from the lookups and writes above ends here, so the caller is
                    // not told that the write-back failed.
                    LogController.Instance.ItemError("Misslyckades att spara information", ex);
                }
            }
            finally
            {
                // Buffers are freed, and the log item closed, only when the current ERP system is
                // Visma.
                if (CurrentErpSystem.IsVisma())
                {
                    LogController.Instance.ItemClose();
                    if (orderBufNum != 0)
                    {
                        Api.AdkDeleteStruct(orderBufNum);
                    }
                    if (companyBufNum != 0)
                    {
                        Api.AdkDeleteStruct(companyBufNum);
                    }
                    if (businessRelationBufNum != 0)
                    {
                        Api.AdkDeleteStruct(businessRelationBufNum);
                    }
                    if (customerBufNum != 0)
                    {
                        Api.AdkDeleteStruct(customerBufNum);
                    }
                }
            }
            LogController.Instance.EndLog();
        }

        /// <summary>
        /// When a removed flow item holds one of the cold, heat or dangerous-goods controls, clears
        /// that field and removes the matching service from the shipment. The three are checked in
        /// that order, and only the first match is handled.
        /// </summary>
        private void FlowItemMgr1_OnRemoveControl(FlowItem source)
        {
            if (source.Contains(ctrlCold))
            {
                ctrlCold = null;
                var serviceHelper = new ShipmentServiceHelper("Kyla", typeof(info.logtrade.webservices.GenericForwarderColdService));
                RemoveService(serviceHelper);
                return;
            }
            if (source.Contains(ctrlHot))
            {
                ctrlHot = null;
                var serviceHelper = new ShipmentServiceHelper("Värme", typeof(info.logtrade.webservices.GenericForwarderHotService));
                RemoveService(serviceHelper);
                return;
            }
            else
            {
                if (source.Contains(ctrlDngr))
                {
                    ctrlDngr = null;
                    var serviceHelper = new ShipmentServiceHelper("Farligt gods", typeof(info.logtrade.webservices.GenericForwarderDangerousGoodsService));
                    RemoveService(serviceHelper);
                    return;
                }
                return;
            }
        }

        /// <summary>
        /// Adds each response message to the log as a new message. r.Messages is enumerated without
        /// a null check.
        /// </summary>
        private static void DumpMessages(info.logtrade.webservices.CreateShipmentResponse r)
        {
            foreach (var msg in r.Messages)
            {
                LogController.Instance.NewMessage(msg.Message);
            }
        }

        /// <summary>
        /// Every raw ADK call's result goes through here: any nonzero return code throws with the
        /// ADK's own error text, which callers then wrap in their own messages.
        /// </summary>
        private static void HandleError(Api.ADKERROR error)
        {
            if (error.lRc != 0)
            {
                throw new Exception(Api.AdkGetErrorText(error, Api.ADK_ERROR_TEXT_TYPE.ADKERROR_ERROR_TEXT));
            }
        }

        /// <summary>
        /// Rebuilds the product list for the selected forwarder. No selection, a null value or an
        /// empty code each leaves the list empty.
        /// </summary>
        private void CBForwarder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBForwarder.SelectedIndex == -1)
            {
                CBProducts.DataSource = new object[0];
                return;
            }
            if (CBForwarder.SelectedValue == null)
            {
                CBProducts.DataSource = new object[0];
                return;
            }
            var selectedFwdr = CBForwarder.SelectedValue.ToString();
            if (string.IsNullOrEmpty(selectedFwdr))
            {
                CBProducts.DataSource = new string[0];
                return;
            }
            // Pairs every dispatcher with each of its products, keeps the pairs whose
            // ForwarderCode equals the selected code exactly, sorts them by product description
            // and keeps only code and description.
            var objs =
                from dispatcher in LogtradeDispatcherController.TheController.TheModel.Items
                from product in dispatcher.Products
                select new
                {
                    dispatcher = dispatcher,
                    product = product
                } into a
                where a.dispatcher.ForwarderCode.Equals(selectedFwdr)
                orderby a.product.Description
                select new
                {
                    ProductCode = a.product.ProductCode,
                    Description = a.product.Description
                };
            // The members come first: Mono raises no SelectedValueChanged when they are set, only when the list is bound,
            // and the product's package codes are given to the Kollislag column from that event.
            CBProducts.DisplayMember = "Description";
            CBProducts.ValueMember = "ProductCode";
            CBProducts.DataSource = objs.ToArray();
        }

        /// <summary>
        /// cascadeMotCCChange is shared with TBMotLand_TextChanged. It is cleared while one control
        /// updates the other, so the other's change event does nothing and the two do not keep
        /// triggering each other. It is set back in finally even if the update throws.
        /// </summary>
        private void CBMotLand_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cascadeMotCCChange)
            {
                try
                {
                    cascadeMotCCChange = false;
                    TBMotLand.Enabled = false;
                    // The combo's selected value is cast to string, so its values must be strings
                    // or null.
                    TBMotLand.Text = (string)(sender as ComboBox).SelectedValue;
                    TBMotLand.Enabled = true;
                }
                finally
                {
                    cascadeMotCCChange = true;
                }
            }
        }

        /// <summary>
        /// Copies typed country text into the combo: empty text clears the selection, other text
        /// selects the matching value. Any exception from the combo is swallowed, and the guard
        /// flag is restored in finally.
        /// </summary>
        private void TBMotLand_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cascadeMotCCChange)
                {
                    cascadeMotCCChange = false;
                    if ((sender as TextBox).Text == string.Empty)
                    {
                        CBMotLand.SelectedIndex = -1;
                    }
                    else
                    {
                        CBMotLand.SelectedValue = (sender as TextBox)?.Text;
                    }
                    CBMotLand.Enabled = true;
                }
            }
            catch
            {
            }
            finally
            {
                cascadeMotCCChange = true;
            }
        }

        public void Clear()
        {
            TBOrderNR.Clear();
        }

        /// <summary>
        /// Selects all the text when the box is entered, so typing replaces the old value.
        /// </summary>
        private void EnterNumberedText(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// Enter is suppressed so it does not reach the text box, and the entered order is fetched
        /// only when the box is not empty. DisableGui is cleared on every key release.
        /// </summary>
        private void TBOrderNR_KeyUp(object sender, KeyEventArgs e)
        {
            FormMain.DisableGui = false;
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                if ((sender as TextBox).Text != string.Empty)
                {
                    e.Handled = true;
                    FetchEnteredOrder();
                }
            }
        }

        /// <summary>
        /// Enter moves focus to the next tab-stop control, searching nested controls and wrapping
        /// around at the end.
        /// </summary>
        private void KeyUp_MoveOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                SelectNextControl(sender as Control, true, true, true, true);
            }
        }

        /// <summary>
        /// Opens a property grid on the current shipment as a modal dialog; does nothing when no
        /// shipment has been loaded.
        /// </summary>
        private void InspectButton_Click(object sender, EventArgs e)
        {
            if (shipment != null)
            {
                var debugForm = new DebugForm();
                debugForm.propertyGrid1.SelectedObject = shipment;
                debugForm.ShowDialog();
                debugForm.Close();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ResetGui();
        }

        /// <summary>
        /// Shows each list item without everything up to and including its first underscore:
        /// "AB_CD" shows as "CD", "X_Y_Z" as "Y_Z", and text with no underscore is unchanged.
        /// </summary>
        private void CBProductCode_Format(object sender, ListControlConvertEventArgs e)
        {
            var stringValue = e.ListItem.ToString();
            var regex = new Regex("^[^_]*_");
            e.Value = regex.Replace(stringValue, string.Empty);
        }

        /// <summary>
        /// Handles the grid's data errors with an empty body.
        /// </summary>
        private void DataGridView3_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// The six Cod input fields are enabled only while the check box is checked.
        /// </summary>
        private void checkBoxAktivera_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender as CheckBox).Checked)
            {
                textboxCodAmount.Enabled = false;
                textboxCodCurrency.Enabled = false;
                textboxCodReference.Enabled = false;
                textboxCodAccount.Enabled = false;
                comboCodAccountType.Enabled = false;
                comboCodReferenceType.Enabled = false;
                return;
            }
            textboxCodAmount.Enabled = true;
            textboxCodCurrency.Enabled = true;
            textboxCodReference.Enabled = true;
            textboxCodAccount.Enabled = true;
            comboCodAccountType.Enabled = true;
            comboCodReferenceType.Enabled = true;
        }

        /// <summary>
        /// Asks Logtrade for a price on the current shipment and routes the result by the
        /// FraktExportPriceEstimationField setting. Messages go to a dialog when the GUI is active
        /// and to the log when DisableGui is set.
        /// </summary>
        private void RequestPriceQuote(object sender, EventArgs e)
        {
            if (shipment == null)
            {
                if (!FormMain.DisableGui)
                {
                    MessageBox.Show("Ingen sändning har plockats upp än");
                }
                else
                {
                    LogController.Log.Error("Ingen sändning har plockats upp än.");
                }
                return;
            }
            // The messages panel is cleared and pending edits are committed to the shipment before
            // it is sent, so the quote uses what the form shows.
            FormMain.FrmLogtradeMessages.PopulateFromResponse(null);
            CommitChangesToShipment(null);
            try
            {
                LogController.Instance.AddEvent("Skickar data till Logtrade");
                var webServices = new info.logtrade.webservices.WebServices();
                var authentication = LogtradeConnectionHelper.CreateAuthentication();
                LogController.Instance.AddEvent("Validerar");
                var priceQuote = webServices.GetPriceQuote(authentication, shipment);
                if (!priceQuote.Success)
                {
                    // On failure, only the first message is shown; a failure with no messages is
                    // logged as an item error.
                    if (priceQuote.Messages.Length != 0)
                    {
                        if (!FormMain.DisableGui)
                        {
                            MessageBox.Show(priceQuote.Messages[0].Message);
                        }
                        else
                        {
                            LogController.Instance.ItemError(priceQuote.Messages[0].Message);
                        }
                    }
                    else
                    {
                        LogController.Instance.ItemError("Misslyckades med prisuppgift men har inget meddelande att visa");
                    }
                    return;
                }
                var priceQuoteField = (PriceQuoteField)Globals.Settings.FraktExportPriceEstimationField;
                switch (priceQuoteField)
                {
                    case PriceQuoteField.Disabled:
                        break;
                    case PriceQuoteField.CopyToClipBoard:
                        if (!FormMain.DisableGui)
                        {
                            MessageBox.Show(string.Concat(priceQuote.PriceQuote.ToString(), " ", priceQuote.PriceQuoteCurrency));
                        }
                        // The bare amount goes to the clipboard without the currency, whether or
                        // not the dialog is shown.
                        Clipboard.SetText(priceQuote.PriceQuote.ToString());
                        break;
                    case PriceQuoteField.OrderCargo:
                        // Figurator is refused for both order destinations. The
                        // NotImplementedException is caught below, so it is logged only at debug
                        // level.
                        if (CurrentErpSystem.IsFigurator())
                        {
                            throw new NotImplementedException("Stöds ej i Figurator i nuvarande version");
                        }
                        // The order number is taken from the form's current-order box, and
                        // speditorProps supplies the cargo rules used by GetNewCargoPrice.
                        WritePriceEstimationToVisma(shipmentCurrentOrderNoTB.Text, priceQuoteField, priceQuote, speditorProps);
                        break;
                    case PriceQuoteField.OrderLocalRemark:
                        if (CurrentErpSystem.IsFigurator())
                        {
                            throw new NotImplementedException("Stöds ej i Figurator i nuvarande version");
                        }
                        WritePriceEstimationToVisma(shipmentCurrentOrderNoTB.Text, priceQuoteField, priceQuote, speditorProps);
                        break;
                    default:
                        throw new Exception("Ogiltligt alternativ");
                }
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("Misslyckades med prisuppgift men har inget meddelande att visa", ex);
            }
        }

        /// <summary>
        /// Writes the shipment number into the found order's local remark. A null number throws
        /// ArgumentNullException before any connection is made. A missing order or failed update is
        /// logged as an item error, the buffer is freed, and the "reported back" event is still
        /// logged.
        /// </summary>
        private static void WriteShipmentNumberToVisma(string ordernr, string shipmentnumber)
        {
            LogController.Instance.AddEvent("Skriver sändningsnummer till Administration");
            if (shipmentnumber == null)
            {
                throw new ArgumentNullException("shipmentnumber may not be null");
            }
            CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);
            var orderBuf = 0;
            try
            {
                orderBuf = Api.AdkCreateData(AdkTable.OrderHead);
                var helper = new AdkHelper(AdkTable.OrderHead, orderBuf);
                try
                {
                    helper.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_BY_VSDVERKNR;
                    // MatchOnKeyField looks up ordernr using the sort order set just above it.
                    if (!helper.MatchOnKeyField(ordernr))
                    {
                        throw new Exception(string.Format("Hittade inte order {0:s}", ordernr));
                    }
                    try
                    {
                        helper.SetAsString(OrderField.LocalRemark, shipmentnumber);
                        helper.UpdateRecord();
                    }
                    catch (Exception ex2)
                    {
                        throw new Exception(string.Format("Ett fel uppstod när prisförslag skrevs till order: {0:s}", ex2.Message));
                    }
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Misslyckades:", ex);
                }
            }
            finally
            {
                if (orderBuf != 0)
                {
                    Api.AdkDeleteStruct(orderBuf);
                }
            }
            LogController.Instance.AddEvent("Återrapporterad");
        }

        /// <summary>
        /// Stores a price quote on order ordernr, either as a cargo amount or as a local remark. A
        /// null quote throws inside the outer try, so it reaches the caller, not the item-error
        /// log, after the finally block has run.
        /// </summary>
        private static void WritePriceEstimationToVisma(string ordernr, PriceQuoteField priceEstimationDestination,
            info.logtrade.webservices.PriceQuoteResponse priceQuote, SpeditorSetting dp)
        {
            var orderBuf = 0;
            try
            {
                LogController.Instance.AddEvent("Sparar prisförslag");
                if (priceQuote == null)
                {
                    throw new ArgumentNullException("priceQuote may not be null");
                }
                CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);
                orderBuf = Api.AdkCreateData(AdkTable.OrderHead);
                var helper = new AdkHelper(AdkTable.OrderHead, orderBuf);
                try
                {
                    // An order flagged delivered or printed has the flag cleared before the edit
                    // and set again in the finally block below, so it keeps its flags even when
                    // the update throws. Clearing and restoring use Convert.ToInt64(ordernr),
                    // which needs a whole-number order number.
                    var wasDelivered = false;
                    var wasPrinted = false;
                    try
                    {
                        helper.AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SORT_BY_VSDVERKNR;
                        if (!helper.MatchOnKeyField(ordernr))
                        {
                            throw new Exception(string.Format("Hittade inte order {0:s}", ordernr));
                        }
                        helper.AsString(OrderField.CustomerNumber);
                        if (helper.AsBoolean(OrderField.OrderDelivered))
                        {
                            wasDelivered = true;
                            Order.SetDelivered(Convert.ToInt64(ordernr), false);
                        }
                        if (helper.AsBoolean(OrderField.DocumentPrinted))
                        {
                            wasPrinted = true;
                            Order.SetPrinted(Convert.ToInt64(ordernr), false);
                        }

                        try
                        {
                            if (PriceQuoteField.OrderCargo == priceEstimationDestination)
                            {
                                // A null result leaves the cargo field unchanged, but UpdateRecord
                                // still runs.
                                var newCargoPrice = GetNewCargoPrice(priceQuote, dp, helper);
                                if (newCargoPrice != null)
                                {
                                    helper.SetAsDouble(OrderField.Cargo, newCargoPrice.Value);
                                }
                            }
                            else if (PriceQuoteField.OrderLocalRemark == priceEstimationDestination)
                            {
                                // The quote and the currency code are joined by one space.
                                var localremark = string.Format("{0:s} {1:s}", priceQuote.PriceQuote.ToString(), priceQuote.PriceQuoteCurrency);
                                helper.SetAsString(OrderField.LocalRemark, localremark);
                            }
                            helper.UpdateRecord();
                        }
                        catch (Exception ex2)
                        {
                            throw new Exception(string.Format("Ett fel uppstod när prisförslag skrevs till order: {0:s}", ex2.Message));
                        }
                    }
                    finally
                    {
                        if (wasPrinted)
                        {
                            Order.SetPrinted(Convert.ToInt64(ordernr), true);
                        }
                        if (wasDelivered)
                        {
                            Order.SetDelivered(Convert.ToInt64(ordernr), true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Misslyckades att skriva prisförslag till Administration", ex);
                }
            }
            finally
            {
                if (orderBuf != 0)
                {
                    Api.AdkDeleteStruct(orderBuf);
                }
            }
            LogController.Instance.AddEvent("Prisförslag hämtat");
        }

        /// <summary>
        /// Works out the cargo amount to store, or null to leave the field unchanged. With
        /// ExtraFeatureCargo on, the order's current cargo value selects the rule: 0 gives null, 1
        /// adds CargoPercentage percent, 2 adds CargoAdditionalAmount, 3 keeps the quote, and any
        /// other value gives null. Rules 1 to 3 round to two decimals. For a quote of 200, rule 1
        /// with 10 gives 220 and rule 2 with 35 gives 235.
        /// </summary>
        private static double? GetNewCargoPrice(info.logtrade.webservices.PriceQuoteResponse priceQuote, SpeditorSetting dp, AdkHelper adkOrderHuvud)
        {
            var price = Convert.ToDouble(priceQuote.PriceQuote);
            double cargoRule;
            if (Globals.Settings.ExtraFeatureCargo)
            {
                cargoRule = adkOrderHuvud.AsDouble(OrderField.Cargo);
                if (cargoRule == 0.0)
                {
                    return null;
                }
                if (cargoRule == 1.0)
                {
                    // This starts at the quote, so with no percentage the result is the bare quote.
                    if (dp.CargoPercentage != null)
                    {
                        if ((dp.CargoPercentage ?? 0.0) != 0.0)
                        {
                            price = price + price * ToDoublePercent(dp.CargoPercentage ?? 0.0);
                        }
                    }
                    price = Math.Round(price, 2);
                    return price;
                }
                if (cargoRule == 2.0)
                {
                    price = price + (dp.CargoAdditionalAmount ?? 0.0);
                    price = Math.Round(price, 2);
                    return price;
                }
                if (cargoRule == 3.0)
                {
                    price = Math.Round(price, 2);
                    return price;
                }
                return null;
            }
            else
            {
                if (dp != null)
                {
                    var cargoFixedAmount = dp.CargoFixedAmount;
                    if (cargoFixedAmount != null && (cargoFixedAmount ?? 0.0) != 0.0)
                    {
                        return cargoFixedAmount.Value;
                    }
                }
                if (dp != null)
                {
                    var cargoPercentage = dp.CargoPercentage;
                    if (cargoPercentage != null && (cargoPercentage ?? 0.0) != 0.0)
                    {
                        price = Math.Round(price + price * ToDoublePercent(cargoPercentage ?? 0.0), 2);
                        return price;
                    }
                }
                if (dp != null)
                {
                    var cargoAdditionalAmount = dp.CargoAdditionalAmount;
                    if (cargoAdditionalAmount != null && (cargoAdditionalAmount ?? 0.0) != 0.0)
                    {
                        price = Math.Round(price + cargoAdditionalAmount.Value, 2);
                    }
                }
                return price;
            }
        }

        /// <summary>
        /// Turns a percentage into a factor: 10 becomes 0.1.
        /// </summary>
        private static double ToDoublePercent(double extraFeatureCargoPercentage)
        {
            return extraFeatureCargoPercentage / 100.0;
        }

        /// <summary>
        /// A row added by the user starts with the last package type set in the grid, if there is
        /// one. Errors from assigning it are ignored.
        /// </summary>
        private void DataGridView3_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            if (lastKnownPackageType != string.Empty)
            {
                var current = goodsItemBindingSource.Current;
                if (current != null)
                {
                    var goodsItem = (info.logtrade.webservices.GoodsItem)current;
                    try
                    {
                        goodsItem.TypeOfPackageCode = lastKnownPackageType;
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void DataGridView3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The package type set on a row is the one new rows start with.
            if (e.RowIndex >= 0 && dataGridView3.Columns[e.ColumnIndex] == typeOfPackageCodeDataGridViewTextBoxColumn)
            {
                lastKnownPackageType = dataGridView3[e.ColumnIndex, e.RowIndex].Value as string ?? string.Empty;
            }
        }

        /// <summary>
        /// Sets the company used by every later ADK connection. A selected item that is not a
        /// CompanyModel becomes null through the "as" cast, and any exception also sets null.
        /// </summary>
        private void MultiCompanyCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Globals.CurrentFTG = (sender as ComboBox).SelectedItem as CompanyModel;
            }
            catch
            {
                Globals.CurrentFTG = null;
            }
        }

        /// <summary>
        /// Refreshes the package types and services allowed for the selected product code.
        /// </summary>
        private void CBProducts_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var text = (sender as ComboBox).SelectedValue.ToString();
                if (text == null)
                {
                    return;
                }
                // Text in braces is the ToString of a whole anonymous item such as "{ ProductCode
                // = A, Description = B }". That happens while ValueMember is not yet set, so the
                // event is skipped until the value is a real product code.
                if (text.StartsWith("{") && text.EndsWith("}"))
                {
                    return;
                }
                // An empty DisplayMember means the list has not been set up yet, so nothing is
                // updated.
                if (sender is ComboBox && string.IsNullOrEmpty(((ComboBox)sender).DisplayMember))
                {
                    return;
                }
                UpdateAllowedPackagesCombo(text);
                UpdateAllowedServices(text);
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("Selected value failed, ", ex);
            }
        }

        private void UpdateAllowedServices(string selectedcode)
        {
            activeServicesUserControl1.SetProduct(selectedcode);
        }

        /// <summary>
        /// The package-type column's choices come from the product's package codes, stored by
        /// TypeOfPackageCode and shown as TypeOfPackages. Failures are logged at debug level and
        /// leave the column as it was.
        /// </summary>
        private void UpdateAllowedPackagesCombo(string selectedcode)
        {
            try
            {
                typeOfPackageCodeDataGridViewTextBoxColumn.DataSource = OrderController.GetProductCodes(selectedcode);
                typeOfPackageCodeDataGridViewTextBoxColumn.ValueMember = "TypeOfPackageCode";
                typeOfPackageCodeDataGridViewTextBoxColumn.DisplayMember = "TypeOfPackages";
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("CBProducts_SelectedValueChanged", ex);
            }
        }

        /// <summary>
        /// Adds the e-mail advice service with template "1" to the bound shipment when the box is
        /// checked, and removes every service of that type when it is not. Failures, such as a data
        /// source that is not a ShipmentModel, are logged at debug level.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var shipmentModel = (ShipmentModel)shipmentModelBindingSource.DataSource;
                info.logtrade.webservices.GenericForwarderLogtradeEmailAdviceService value = null;
                if ((sender as CheckBox).CheckState == CheckState.Checked)
                {
                    value = new info.logtrade.webservices.GenericForwarderLogtradeEmailAdviceService();
                    value.AdviceTemplateId = "1";
                    shipmentModel.AddService(value);
                }
                else
                {
                    shipmentModel.RemoveService(typeof(info.logtrade.webservices.GenericForwarderLogtradeEmailAdviceService));
                }
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("EpostAviseringChanged", ex);
            }
        }
    }
}
