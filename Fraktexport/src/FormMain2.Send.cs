/*
 * Copies the form's edits into the shared shipment field and sends that shipment to the remote
 * shipment web service. The flow runs from a commit click through export, post-processing and
 * loading the next queued order. SendToLogTrade calls CommitChangesToShipment to fill
 * this.shipment from the controls. It then validates the shipment, can fetch a price quote,
 * creates or replaces it remotely, reports back, runs custom events and resets the GUI. Each stage
 * fails with a typed exception, which BtnCommit_Click catches and logs. FormMain.DisableGui
 * selects message boxes when false and log entries when true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fraktexport.info.logtrade.webservices;
using System.Data.SqlClient;
using Fraktexport.gui;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using log4net;
using System.IO;
using Fraktexport.Models;
using Fraktexport.Helpers;
using BELNOLIO.Adk;
using BELNOLIO.Helpers.ODBC;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.DataTypes.Exceptions;
using Fraktexport.info.logtrade;
using ShipmentModel = Fraktexport.Models.ShipmentModel;

namespace Fraktexport
{
    public partial class FormMain2 : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Double-click handler for the transport-instruction grid. It takes the row's bound helper
        /// and checks the exact runtime type of the service it wraps. For the four matching service
        /// types it creates a new editor control, stores it in the matching field and adds it to
        /// flowItemMgr1 under a label.
        /// </summary>
        private void DGTransportInstruktioner_DoubleClick(object sender, EventArgs e)
        {
            if (this.DGTransportInstruktioner.DataSource != null)
            {
                // CurrentRow?. yields null when no row is current, which skips everything below; a
                // bound item of another type makes this cast throw InvalidCastException.
                ShipmentServiceHelper sh = (ShipmentServiceHelper)this.DGTransportInstruktioner.CurrentRow?.DataBoundItem;

                if (sh != null)
                {
                    ShipmentServiceBase ss = (ShipmentServiceBase)sh.TheObject;

                    if (ss != null)
                    {
                        Type t = ss.GetType();

                        // Compares exact types with ==, so a subclass of any of these service
                        // types matches no branch and no control is added.
                        if (t == typeof(GenericForwarderColdService))
                        {
                            ctrlCold = new CtrlGenericServiceTemperature();
                            ctrlCold.Visible = true;
                            ctrlCold.Dock = DockStyle.None;
                            this.flowItemMgr1.AddControl("Kyla", ctrlCold);
                        }
                        else if (t == typeof(GenericForwarderFreezeService))
                        {
                            ctrlFreeze = new CtrlGenericServiceTemperature();
                            ctrlFreeze.Dock = DockStyle.Fill;
                            ctrlFreeze.Visible = true;
                            ctrlFreeze.Dock = DockStyle.None;
                            this.flowItemMgr1.AddControl("Frys", ctrlFreeze);
                        }
                        else if (t == typeof(GenericForwarderHotService))
                        {
                            ctrlHot = new CtrlGenericServiceTemperature();
                            ctrlHot.Dock = DockStyle.Fill;
                            ctrlHot.Visible = true;
                            ctrlHot.Dock = DockStyle.None;
                            this.flowItemMgr1.AddControl("Värme", ctrlHot);
                        }
                        else if (t == typeof(GenericForwarderDangerousGoodsService))
                        {
                            // Only the dangerous-goods editor is given the wrapped service as its
                            // BoundObject; the temperature editors above are created without one.
                            ctrlDngr = new GenericServiceDangerousGoodsCtrl();
                            ctrlDngr.Dock = DockStyle.None;
                            ctrlDngr.BoundObject = (GenericForwarderDangerousGoodsService)sh.TheObject;
                            ctrlDngr.Visible = true;
                            this.flowItemMgr1.AddControl("Farligt gods", ctrlDngr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The obsolete attribute's error flag makes any source reference to this method a compile
        /// error; the body only forwards to CommitChangesToShipment with no command-line
        /// parameters.
        /// </summary>
        [Obsolete("BtnCommit_Click_1 is deprecated", true)]
        private void BtnCommit_Click_1(object sender, EventArgs e)
        {
            CommitChangesToShipment();
        }

        /// <summary>
        /// Looks up the order row (document type 'O') in OOF for the given order number and returns
        /// its LEVEANLOC column as text. With no matching row the result is string.Empty; with
        /// several rows the loop keeps the last one's value.
        /// </summary>
        private string GetGLIValueForOrder(string ordernr)
        {            
            ODBCHelper odb = null;

            // The default SQL helper is set up from the company settings on every call, before
            // GetSQLHelper below hands out a helper built on it.
            AdkUtils.InitDefaultSQLHelper(Globals.Settings.CompanyPath, IntegrationSqlAuthModes.SQLLogin, Globals.Settings.CompanySQLUsername, Globals.Settings.CompanySQLPassword);

            DataTable dta = new DataTable();

            try
            {
                odb = AdkUtils.GetSQLHelper(true);

                // OleDb binds ? placeholders by position, so the "@DOKNR" name given below has no
                // effect; only the order of added parameters matters.
                using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("SELECT [DOKTYP],[EANLOC], [LEVEANLOC] FROM [dbo].[OOF] WHERE DOKNR = ? and DOKTYP = 'O'", odb.Connection))
                {
                    // A null order number is passed as an empty string, so the query runs with a
                    // value instead of a null parameter.
                    cmd.Parameters.AddWithValue("@DOKNR", ordernr ?? string.Empty);

                    using (System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cmd))
                    {
                        da.Fill(dta);
                    }
                }
            }
            finally
            {
                // Disposing in finally releases the helper even when Fill throws; the exception
                // still leaves the method and the return below is not reached.
                if (odb != null)
                {
                    odb.Dispose();
                }
            }


            string deliveryEanLoc = string.Empty;

            // Each row overwrites the previous value, so the last row wins; a DBNull cell becomes
            // an empty string through ToString.
            foreach (DataRow dr in dta.Rows)
            {
                deliveryEanLoc = dr["LEVEANLOC"].ToString();
            }

            return deliveryEanLoc;
        }

        /// <summary>
        /// Writes the GUI state onto this.shipment; the ShipmentModel from GetShipment supplies
        /// references, services and advice template ids. With no shipment it only shows or logs a
        /// message and returns without throwing, so callers must check this.shipment again
        /// afterwards.
        /// </summary>
        void CommitChangesToShipment(CommandLineParams param = null)
        {
            if (this.shipment == null)
            {
                if (FormMain.DisableGui == false)
                    MessageBox.Show("Ingen sändning är vald, alt. hämta upp order på nytt");
                else
                    LogController.Instance.ItemError("Ingen sändning är vald, alt. hämta upp order på nytt");
                return;
            }

            ShipmentModel sm = GetShipment();

            this.shipment.RecipientReference = sm.RecipientReference;
            this.shipment.SenderReference =sm.SenderReference;

            // In headless mode a non-blank PrinterQueueId from the command line replaces the
            // application's current print queue item with one that has an empty user. A null,
            // empty or whitespace value keeps whatever item was already set.
            if (FormMain.DisableGui)
            {
                //Lägg till QueueId via commandlineparams.
                string tempPrintQueueId = null;
                if (param != null && !string.IsNullOrEmpty(param.PrinterQueueId))
                {
                    tempPrintQueueId = param.PrinterQueueId;
                }
                if (!string.IsNullOrWhiteSpace(tempPrintQueueId))
                {
                    logger.DebugFormat("PrinterQueueId via commandlineparams = " + tempPrintQueueId);
                    ApplicationController.Instance.CurrentPrintQueueItem = new PrintQueueIdUserItem()
                    {
                        User = string.Empty,
                        PrintQueueId = tempPrintQueueId
                    };
                }
            }

            // CurrentPrintQueueItem must already be set here in every mode, because its
            // PrintQueueId is read without a null check.
            this.shipment.PrintQueueId = ApplicationController.Instance.CurrentPrintQueueItem.PrintQueueId;
            // SelectedValue is null when no product is selected; the cast to string then stores
            // null as the product code.
            this.shipment.ProductCode = (string)this.CBProducts.SelectedValue;
            // An unchecked date picker means the current local time is used as shipment date; only
            // a checked picker supplies its own value.
            if (!this.shipmentDateControl.Checked)
            {
                shipment.ShipmentDate = DateTime.Now;
            }
            else
            {
                shipment.ShipmentDate = this.shipmentDateControl.Value;
            }

            // The delivery date is only overwritten when its picker is checked; otherwise the
            // shipment keeps the value it already had.
            if (this.shipmentDeliveryDate.Checked)
            {
                shipment.DeliveryDate = this.shipmentDeliveryDate.Value;
            }

            // The two debug lines are wrapped so that a logging or formatting failure can never
            // stop the commit.
            try
            {
                logger.DebugFormat("Shipmentdate = {0} ({1})", this.shipment.ShipmentDate, this.shipmentDateControl.Checked);
                logger.DebugFormat("DeliveryDate = {0} ({1})", this.shipment.DeliveryDate, this.shipmentDeliveryDate.Checked);
            }
            catch { } //No log

            // The service list is built in a fixed order: grid transport services, then model
            // services, then cash on delivery. The resulting array keeps that order.
            int cnt = 0;
            var shipmentSvc = new List<ShipmentServiceBase>();
            if (transportServices != null)
            {
                cnt = transportServices.Count;
            }

            if (cnt > 0)
            {
                for (int i = 0; i < cnt; i++)
                {
                    // Each grid entry's TheObject must be a ShipmentServiceBase, or this cast
                    // throws.
                    shipmentSvc.Add((ShipmentServiceBase)transportServices[i].TheObject);
                }
            }

            //LogTrade OrderService
            if (sm.Services.Count > 0)
            {
                for (int i = 0; i < sm.Services.Count; i++)
                {
                    ShipmentServiceBase sb = (ShipmentServiceBase)sm.Services[i].Service;
                    shipmentSvc.Add(sb);

                    // Email and SMS advice services get the template ids chosen in the model;
                    // every other model service is added unchanged.
                    if (sb is GenericForwarderLogtradeEmailAdviceService)
                    {
                        ((GenericForwarderLogtradeEmailAdviceService)sb).AdviceTemplateId = sm.LogtradeEmailTemplateId;
                    }
                    if (sb is GenericForwarderLogtradeSmsAdviceService)
                    {
                        ((GenericForwarderLogtradeSmsAdviceService)sb).AdviceTemplateId = sm.LogtradeSmsTemplateId;
                    }
                }
            }

            // Cash on delivery is only included when its activation box is checked and the binding
            // source actually holds an object.
            if (checkBoxAktivera.Checked)
            {
                ShipmentServiceBase sbase = (ShipmentServiceBase)this.genericForwarderCashOnDeliveryServiceBindingSource.DataSource;
                if (sbase != null)
                {
                    shipmentSvc.Add(sbase);
                }
            }

            // The whole services array is replaced, so services set on the shipment earlier
            // survive only if one of the three sources above supplies them again.
            this.shipment.ShipmentServices = shipmentSvc.ToArray();

            if (this.goodsItems != null)
            {
                // Goods items are replaced only when the goodsItems list exists; otherwise the
                // shipment keeps its current items.
                this.shipment.GoodsItems = this.goodsItems.ToItems().ToArray();
            }

            // A non-blank third-party code rebuilds the address array with three slots. The first
            // two addresses are copied and any beyond index 1 are dropped. The third becomes a
            // FreightPayer carrying the code untrimmed, e.g. " 123 " is stored with its spaces. At
            // least two addresses must exist or the copy throws. A blank code leaves the array as
            // it was.
            if (string.Empty != this.TBThirdPartyCode.Text.Trim())
            {
                ShipmentAddress[] sa = new ShipmentAddress[3];
                sa[0] = shipment.ShipmentAddresses[0];
                sa[1] = shipment.ShipmentAddresses[1];

                this.shipment.ShipmentAddresses = sa;
                this.shipment.ShipmentAddresses[2] = new ShipmentAddress();
                this.shipment.ShipmentAddresses[2].ForwarderCustomerCode = TBThirdPartyCode.Text;
                this.shipment.ShipmentAddresses[2].AddressType = AddressType.FreightPayer;
            }
        }

        /// <summary>
        /// Commit button handler: exports the loaded order, marks it processed and loads the next
        /// queued order into the GUI. Every failure is caught and logged here, so no exception
        /// leaves the click.
        /// </summary>
        private void BtnCommit_Click(object sender, EventArgs e)
        {
            LogController.Instance.CategoryOpen("---Behandlar nästa upphämtad order---");

            try
            {
                // These early returns sit inside the outer try, so CategoryClose still runs. They
                // come before the inner try, so StopExecute is not called for a run that never
                // started.
                if (this.CheckAndPrintExecuting())
                {
                    return; //Avbryt och visa popup
                }

                if (TryStartExecuteAndPrint() == false)
                {
                    return;
                }

                try
                {
                    // Locking happens inside the inner try so that its finally always unlocks the
                    // controls and ends the execution state, even when export throws.
                    LockDownGui();
                    FormMain.FrmLogtradeMessages.Clear();

                    string currentOrderNr = string.Empty;
                    // With no shipment loaded nothing is exported or marked processed, but the
                    // queue is still checked for a next order.
                    if (this.shipment != null)
                    {
                        //Skicka till LogTrade
                        currentOrderNr = GetShipment().DocumentNo.ToString();

                        // MoveToProcessed and ClearTheGUI only run when ExportToLogTrade returns
                        // normally. On an exception the order stays unprocessed and the error
                        // reaches the outer catch blocks after the inner finally.
                        ExportToLogTrade(currentOrderNr);
                        ApplicationController.Instance.MoveToProcessed(currentOrderNr);

                        ClearTheGUI();
                    }

                    // The dequeued item is consumed either way, but it is only loaded when its
                    // order number differs from the one just sent. For example, sending "1001" and
                    // dequeuing "1001" again just clears the GUI. An empty queue also clears it.
                    CommandLineParams par = ApplicationController.Instance.Dequeue();
                    if (par != null && par.OrderNr != currentOrderNr)
                    {
                        ExportToGUI(par);
                    }
                    else
                    {
                        // A failure while clearing is swallowed so the finally below still unlocks
                        // the controls.
                        try
                        {
                            ClearTheGUI();
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    // The execution state ends before the controls are re-enabled.
                    ApplicationController.Instance.StopExecute();
                    UnlockGui();
                }
            }
            catch (NoShipmentInGUIException nig)
            {
                // The catch blocks run from the most specific exception type to the general one.
                // Each logs an item error with its own message and none rethrows.
                LogController.Instance.ItemError("Fel uppstod: Ingen sändning är upphämtad i GUI", nig);
            }
            catch (LogTradeValidationException lte)
            {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte validera sändning", lte);
            }
            catch (PopulateShipmentException pe)
            {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte populera sänding till LogTrade", pe);
            }
            catch (LogTradeCreateShipmentException logTradeCreate)
            {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte skapa sändning hos LogTrade", logTradeCreate);
            }
            catch (VismaReportBackException vme)
            {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte återrapportera till Visma", vme);
            }
            catch (CustomEventExecutionException ceee)
            {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte exekvera custom events", ceee);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Fel uppstod, se loggen för mer information", ex);
            }
            finally
            {
                // Pairs with the CategoryOpen at the start of the handler on every path, early
                // returns included.
                LogController.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Send to logtrade
        /// </summary>
        /// <param name="orderNumber">VismaOrdernummer</param>
        /// <param name="param">Commandline params eller null</param>
        public void SendToLogTrade(string orderNumber, CommandLineParams param = null)
        {
            // The model is read before the null check below; its DocumentNo names the log category
            // and keys the report-back and both custom-event calls.
            ShipmentModel sm = GetShipment();

            // Without a loaded shipment the method shows or logs a message and then throws in both
            // modes. This happens before CategoryOpen, so no log category is left open.
            if (this.shipment == null)
            {
                if (FormMain.DisableGui == false)
                {
                    MessageBox.Show("Ingen sändning har plockats upp än");
                }
                else
                {
                    LogController.Log.Error("[SendToLogTrade]::Ingen sändning har plockats upp än");
                }
                throw new Fraktexport.DataTypes.Exceptions.NoShipmentInGUIException("Ingen sändning har plockats upp än");
            }
            try
            {
                LogController.Instance.CategoryOpen(string.Format("Påbörjar sändning av order {0} till LogTrade", sm.DocumentNo.ToString()));


                // Passing null empties the messages window before this attempt, so it never shows
                // results from an earlier send.
                FormMain.FrmLogtradeMessages.PopulateFromResponse(null);

                try
                {
                    // Any exception from committing the GUI values is reported and rethrown as
                    // PopulateShipmentException, with the original kept as inner exception.
                    this.CommitChangesToShipment(param);
                }
                catch (Exception ex)
                {
                    if (FormMain.DisableGui == false)
                    {
                        MessageBox.Show("Ett fel uppstod: " + ex.Message);
                    }
                    else
                    {
                        LogController.Log.Error("[SendToLogTrade]::Ett fel uppstod", ex);
                    }
                    throw new PopulateShipmentException("Ett fel uppstod: " + ex.Message, ex);
                }

                // CommitChangesToShipment returns quietly when the shipment is null, so this
                // second check turns that case into an exception.
                if (this.shipment == null)
                {
                    throw new NoShipmentInGUIException("Shipment is null");
                }

                try
                {
                    LogController.Instance.AddEvent("Skickar data till LogTrade");
                    CreateShipmentResponse ret;
                    var qresult = default(PriceQuoteResponse);

                    var ws = new WebServices();
                    var authentication = LogtradeConnectionHelper.CreateAuthentication();

                    LogController.Instance.AddEvent("Validerar meddelande");
                    // The first call uses ValidateOnly with Prepare. A Failed result fills and
                    // shows the messages window, dumps the messages and throws
                    // LogTradeValidationException before anything is created.
                    ret = ws.CreateShipment(authentication, ShipmentCommandEnum.ValidateOnly, ShipmentActionEnum.Prepare, this.shipment);
                    if (ret.Result == CreateShipmentResultEnum.Failed) //Felmeddelande kommer från logtrade
                    {
                        if (FormMain.DisableGui == false)
                        {
                            LogController.Instance.ItemError("Valideringsproblem. När informationen skulle behandlas.");
                            LogController.Instance.ItemError("Kontrollera informationen i meddelandefönstret");
                        }
                        else
                        {
                            LogController.Log.Error("[SendToLogTrade]::Problem uppstod när informationen skulle behandlas\r\nKontrollera informationen i meddelandefönstret");
                        }

                        LogController.Log.Error("[SendToLogTrade]::Problem uppstod när informationen skulle behandlas\r\nKontrollera informationen i meddelandefönstret");

                        FormMain.FrmLogtradeMessages.PopulateFromResponse(ret);
                        FormMain.ShowLogTradeWindow();
                        DumpMessages(ret);
                        throw new LogTradeValidationException("Problem uppstod när informationen skulle behandlas. Kontrollera informationen i meddelandefönstret");
                    }
                    else
                    {
                        LogController.Instance.NewMessage("Validering OK.");
                    }

                    // Only runs when a price quote is requested. In GUI mode a failed quote shows
                    // an OK/Cancel prompt with Cancel as default, and anything other than OK
                    // aborts the send. In headless mode the DisableGui test short-circuits, so no
                    // prompt appears and the send continues without a quote.
                    if (this.checkRequestPriceQuote.Checked)
                    {
                        try
                        {
                            qresult = ws.GetPriceQuote(authentication, this.shipment);
                            if (qresult.Success == false)
                            {
                                if (qresult.Messages.Length > 0)
                                {
                                    if (FormMain.DisableGui == false && 
                                        MessageBox.Show("Ett fel uppstod när prisuppgift skulle hämtas " + qresult.Messages[0].Message, "Fortsätt", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK
                                    )
                                        throw new LogTradeValidationException("Fel uppstod vid prisförfrågan");
                                }
                                else if (FormMain.DisableGui == false &&
                                        MessageBox.Show("Ett fel uppstod när prisuppgift skulle hämtas. Inget meddelande om varför.", "Fortsätt", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK
                                )
                                    throw new LogTradeValidationException("Fel uppstod vid prisförfrågan");
                            }
                        }
                        catch (Exception ex)
                        {
                            // The validation exception from a cancelled prompt is rethrown
                            // unchanged. Any other error, such as a failed call, gets its own
                            // generic prompt.
                            if (ex is LogTradeValidationException)
                                throw;
                            if (FormMain.DisableGui == false &&
                                MessageBox.Show("Ett fel uppstod när prisuppgift skulle hämtas", "Fortsätt", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                                throw new LogTradeValidationException("Fel uppstod vid prisförfrågan");
                        }

                        
                    }


                    // Skicka den
                    try
                    {
                        if (this.shipment.ShipmentNumber == null)
                        {
                            ret = ws.CreateShipment(authentication, ShipmentCommandEnum.Create, ShipmentActionEnum.Prepare, this.shipment);
                        }
                        else
                        {
                            ret = ws.CreateShipment(authentication, ShipmentCommandEnum.Replace, ShipmentActionEnum.Prepare, this.shipment);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Communication errors are rethrown with the text of ex.ToString in the
                        // message and without an inner exception.
                        throw new LogTradeCreateShipmentException("Fel vid kommunikation med LogTrade: " + ex?.ToString());
                    }

                    // A Failed create result is handled like a failed validation: messages are
                    // filled, shown and dumped, the user or log is told, and
                    // LogTradeCreateShipmentException is thrown.
                    if (ret.Result == CreateShipmentResultEnum.Failed) //Felmeddelande kommer från logtrade
                    {
                        //Problem uppstod
                        FormMain.FrmLogtradeMessages.PopulateFromResponse(ret);
                        FormMain.ShowLogTradeWindow();
                        DumpMessages(ret);
                        if (FormMain.DisableGui == false)
                        {
                            MessageBox.Show("Problem uppstod när informationen skulle behandlas.\r\nKontrollera informationen i meddelandefönstret");
                        }
                        else
                        {
                            LogController.Log.Error("[SendToLogTrade]::Problem uppstod när informationen skulle behandlas.");
                            LogController.Log.Error("Kontrollera informationen i meddelande fönstret");
                        }
                        throw new LogTradeCreateShipmentException("Fel när sändning skapades");
                    }

                    // The returned number is stored on the shipment, which switches later sends to
                    // Replace, and is recorded in the log.
                    this.shipment.ShipmentNumber = ret.ShipmentNumber;
                    LogController.Instance.NewShipment(ret.ShipmentNumber);

                    // Messages returned with a non-failed result are still shown, without stopping
                    // the send.
                    if (ret.Messages.Length > 0)
                    {
                        FormMain.FrmLogtradeMessages.PopulateFromResponse(ret);
                        FormMain.ShowLogTradeWindow();
                    }

                    // When IsVisma is true, the company connection is checked or re-established
                    // with the current company path and credentials before the price write and
                    // report-back below.
                    if (CurrentErpSystem.IsVisma()) 
                    {
                        //Fixa till uppkopplingar
                        CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);                  
                    }

                    // Only acts on a successful quote. The setting is cast to PriceQuoteField to
                    // pick the target: Disabled does nothing and the two order fields are written
                    // with WritePriceEstimationToVisma. Under IsFigurator those two fields throw
                    // NotSupportedException, and an unknown value throws. Every exception here is
                    // only logged, so a failed price write never undoes or stops the send.
                    if (this.checkRequestPriceQuote.Checked)
                    {
                        try
                        {
                            if (qresult != null && qresult.Success == true)
                            {
                                //Skriv till Visma..
                                PriceQuoteField selected = (PriceQuoteField)Globals.Settings.FraktExportPriceEstimationField;

                                switch (selected)
                                {
                                    case PriceQuoteField.Disabled:
                                        //Gör absolut inget...
                                        break;
                                    case PriceQuoteField.CopyToClipBoard:
                                        // CopyToClipBoard puts the quoted price on the clipboard rather
                                        // than writing it to the order.
                                        System.Windows.Forms.Clipboard.SetText(qresult.PriceQuote.ToString());
                                        break;
                                    case PriceQuoteField.OrderCargo:
                                        if (CurrentErpSystem.IsFigurator())
                                        {
                                            throw new NotSupportedException("Stöds ej i Figurator i nuvarande version");
                                        }
                                        WritePriceEstimationToVisma(sm.DocumentNo.ToString(), selected, qresult, speditorProps);
                                        break;
                                    case PriceQuoteField.OrderLocalRemark:

                                        if (CurrentErpSystem.IsFigurator())
                                        {
                                            throw new NotSupportedException("Stöds ej i Figurator i nuvarande version");
                                        }

                                        WritePriceEstimationToVisma(sm.DocumentNo.ToString(), selected, qresult, speditorProps);
                                        break;
                                    default:
                                        throw new Exception("Ogiltligt alternativ");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogController.Instance.ItemError("Prisförfrågan misslyckades", ex);
                        }
                    }
                    
                    //CustomEvents:
                    try
                    {
                        // Custom-event failures here are logged and swallowed; the send carries
                        // on.
                        ExecuteCustomEventsHelper.ExecuteAfterSentToLogTradeEvents(sm.DocumentNo);
                    }
                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError("Kunde inte exekvera event ::AfterSentToLogTrade:: efter avslutad order", ex);
                    }

                    try
                    {
                        LogController.Instance.AddEvent("Skickar värden till Administration");

                        // Both calls key on DocumentNo converted to double. Any failure in this
                        // block becomes VismaReportBackException, which is thrown after the remote
                        // shipment already exists.
                        ApplicationController.StoreLogtradeShipmentInfo(ret, this.shipment, Convert.ToDouble(sm.DocumentNo));

                        ApplicationController.SetDeliveredState(Convert.ToDouble(sm.DocumentNo));

                        if (CurrentErpSystem.IsFigurator())
                        {
                            var order = FiguratorController.GetOrderFromFigurator(orderNumber);
                            FiguratorController.WriteBackToVisma(ret, order);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new VismaReportBackException(String.Format("Fel uppstod när data skrevs tillbaka till Visma: {0:s}", ex.Message), ex);
                    }

                    // Closes the log item for this order before the optional browser step and GUI
                    // reset.
                    LogController.Instance.NewMessage("Klar med sändning.");
                    LogController.Instance.ItemClose();

                    // Only in GUI mode: the ShouldOpenLogtrade setting decides whether the web
                    // site opens never, always, or after a Yes answer.
                    if (FormMain.DisableGui == false)
                    {
                        switch (Globals.Settings.ShouldOpenLogtrade)
                        {
                            case ShouldOpenLogtradeMode.Never:
                                break;
                            case ShouldOpenLogtradeMode.Always:
                                OpenLogTradeWebSite();
                                break;
                            case ShouldOpenLogtradeMode.Ask:
                                DialogResult dr = MessageBox.Show("Öppna logtrade?", "Öppna logtrade", MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    OpenLogTradeWebSite();
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    //Rensa GUI
                    this.ResetGui();
                    // ResetGui above has already set this.shipment to null, so this call uses the
                    // DocumentNo of the model read at the start; a failure is only logged.
                    try
                    {
                        ExecuteCustomEventsHelper.ExecuteAfterFinishLogTradeEvents(sm.DocumentNo);
                    }
                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError("Kunde inte exekvera ::AfterFinishLogTrade:: event efter avslutad order", ex);
                    }
                }
                catch
                {
                    // Rethrows the caught exception unchanged, keeping its stack trace, while the
                    // finally below still runs.
                    throw;
                }
            }
            finally
            {
                // Pairs with the CategoryOpen inside this try; the throw for a missing shipment
                // happens before the try and needs no close.
                LogController.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// A configured LogtradeURL replaces the built-in default address unless the setting is the
        /// empty string. Disposing the Process only releases its handle; the started program keeps
        /// running.
        /// </summary>
        private static void OpenLogTradeWebSite()
        {
            using (System.Diagnostics.Process pr = new System.Diagnostics.Process())
            {
                string tempUrl = "http://distribution.logtrade.info/";
                if (string.Empty != Globals.Settings.LogtradeURL)
                {
                    tempUrl = Globals.Settings.LogtradeURL;
                }

                pr.StartInfo.FileName = tempUrl;
                pr.Start();
            }
        }

        /// <summary>
        /// Returns the form to an empty state: clears the order number, drops the shipment,
        /// detaches each binding source and empties the goods and service lists. It also clears the
        /// price-quote flag and third-party code and resets template bindings. It ends with the
        /// controls locked, so UnlockGui must run before editing resumes.
        /// </summary>
        public void ResetGui()
        {
            this.TBOrderNR.Clear();
            this.shipment = null;

            try
            {
                // Setting a Type as DataSource keeps the bindings' property schema while holding
                // no shipment instance. Each detach sits in its own try so one failure does not
                // skip the rest.
                shipmentBindingSource.DataSource = typeof(Shipment);
            }
            catch { }

            try
            {
                this.shipmentFreeTextItemBindingSource.DataSource = null;
            }
            catch { }

            try
            {
                this.BSSender.DataSource = null;
            }
            catch { }

            try
            {
                this.BSShipmentRecipient.DataSource = null;
            }
            catch { }

            try
            {
                this.deliveryShipmentInstructionBindingSource.DataSource = null;
            }
            catch { }

            if (this.goodsItems != null)
            {
                this.goodsItems.Clear();
            }

            if (this.transportServices != null)
            {
                this.transportServices.Clear();
            }

            this.checkRequestPriceQuote.Checked = false;
            this.TBThirdPartyCode.Clear();
            
            ResetShipmentTemplateBindings();
            
            // Validate runs validation for the focused control and Update repaints pending regions
            // before the controls are disabled.
            base.Validate();
            base.Update();
            LockDownGui();
        }

        /// <summary>
        /// Disables every control in lockDownControls; a null list makes this a no-op.
        /// </summary>
        private void LockDownGui()
        {
            if (this.lockDownControls != null)
            {
                foreach (Control c in this.lockDownControls)
                {
                    c.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Mirror of LockDownGui: enables every control in lockDownControls, doing nothing when the
        /// list is null.
        /// </summary>
        public void UnlockGui()
        {
            if (this.lockDownControls != null)
            {
                foreach (Control c in this.lockDownControls)
                {
                    c.Enabled = true;
                }
            }
        }
    }
}
