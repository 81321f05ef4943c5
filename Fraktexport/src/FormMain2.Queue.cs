/*
 * Handles this form's buttons, checkboxes and queue events: it loads orders from Visma into the
 * GUI, sends them to LogTrade, and moves them to the processed or error queue. A typed order
 * number goes through FetchEnteredOrder, which enqueues it and loads it through ExportToGUI.
 * ProcessOrdersInChain sends the shipment already on screen through ExportToLogTrade, then hands
 * the remaining queue to ApplicationController. Both paths share ApplicationController.Instance's
 * execution flag: they claim it with TryStartExecute and release it with StopExecute in a finally
 * block. LockDownGui is paired with UnlockGui in the same way. FormMain.DisableGui decides whether
 * busy messages appear in a message box or go to the log.
 */
using BELNOLIO.Adk;
using Fraktexport.Controllers;
using Fraktexport.DataTypes.Exceptions;
using Fraktexport.Dialogs;
using Fraktexport.Helpers;
using Fraktexport.info.logtrade.webservices;
using Fraktexport.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;


namespace Fraktexport {
    public partial class FormMain2 : DockContent {
        /// <summary>
        /// When checked, adds an SMS advice service with template id "1"; when unchecked, removes
        /// it by type. If the binding source holds only the ShipmentModel type, as after
        /// ResetShipmentModelBindingSrc, the cast throws and is only logged at debug level.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e) {
            try {
                ShipmentModel m = (ShipmentModel)shipmentModelBindingSource.DataSource;

                GenericForwarderLogtradeSmsAdviceService adv = null;

                if ((sender as CheckBox).CheckState == CheckState.Checked) {
                    adv = new GenericForwarderLogtradeSmsAdviceService();
                    adv.AdviceTemplateId = "1";

                    m.AddService(adv);
                } else {
                    m.RemoveService(typeof(GenericForwarderLogtradeSmsAdviceService));
                }
            } catch (Exception ex) {
                LogController.Log.Debug("EpostAviseringChanged", ex);
            }
        }

        private void checkBox1_ChangeUICues(object sender, UICuesEventArgs e) {

        }

        /// <summary>
        /// Builds a new email advice service on every toggle and adds it or passes it to
        /// RemoveService. Any error is shown to the user in a message box instead of being logged.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e) {
            try {
                GenericForwarderAdviceService adv = new GenericForwarderAdviceService();
                adv.NotifyType = NotifyType.Email;

                ShipmentModel m = GetShipment();

                if ((sender as CheckBox).CheckState == CheckState.Checked) {
                    m.AddService(adv);
                } else {
                    m.RemoveService(adv);
                    adv = null;
                }
            } catch (Exception ex) {
                MessageBox.Show("Ett fel uppstod: " + ex.Message);
            }
        }

        private void dataGridView4_DataError(object sender, DataGridViewDataErrorEventArgs e) {

        }

        private void dataGridView3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {

        }

        /// <summary>
        /// Resets fields and selectors, then focuses the order number box so the next order can be
        /// typed straight away.
        /// </summary>
        private void ClearTheGUI() {
            ResetGui();

            ResetComponents();

            TBOrderNR.Focus();
        }

        /// <summary>
        /// Failures are logged without the exception object, so the cause is not recorded.
        /// </summary>
        private void btnClearGUI_Click(object sender, EventArgs e) {
            try {
                ClearTheGUI();
            } catch {
                Fraktexport.Controllers.LogController.Instance.ItemError("Kunde inte rensa GUI");
            }
        }
        
        private void btnSendAll_Click(object sender, EventArgs e) {
            try {
                ProcessOrdersInChain();
            } catch (Exception ex) {
                Fraktexport.Controllers.LogController.Instance.ItemError("Kunde inte skicka alla order.", ex);
            }
        }

        /// <summary>
        /// Wraps FrmPrimary.SendToLogTrade. Each known exception type gets its own log text, then
        /// the same exception is rethrown. Callers such as ProcessOrdersInChain and
        /// Instance_OnNextItemInQueue can then route the order to the error queue. The general
        /// Exception catch must stay last, or it would shadow the specific ones.
        /// </summary>
        private void ExportToLogTrade(string orderNumber, CommandLineParams param = null) {
            try {
                FormMain.FrmPrimary.SendToLogTrade(orderNumber, param);
            } catch (NoShipmentInGUIException ex) {
                LogController.Instance.ItemError("Fel uppstod: Ingen sändning är upphämtad i GUI", ex);
                throw;
            } catch (LogTradeValidationException ex) {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte validera sändning", ex);
                throw;
            } catch (PopulateShipmentException ex) {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte populera sändning till LogTrade", ex);
                throw;
            } catch (LogTradeCreateShipmentException ex) {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte skapa sändning hos LogTrade", ex);
                throw;
            } catch (VismaReportBackException ex) {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte återrapportera till Visma", ex);
                throw;
            } catch (CustomEventExecutionException ex) {
                LogController.Instance.ItemError("Fel uppstod: Kunde int exekvera custom events", ex);
                throw;
            } catch (Exception ex) {
                LogController.Instance.ItemError("Fel uppstod", ex);
                throw;
            }
        }

        /// <summary>
        /// The DisableGui value from the parameters is stored on FormMain before the export and is
        /// not restored afterwards, so it also governs later message handling. A null param throws
        /// here, and that exception reaches the general catch.
        /// </summary>
        internal void ExportToGUI(CommandLineParams param) {
            try {
                FormMain.DisableGui = param.DisableGui;
                FormMain.FrmPrimary.RunExport(Globals.CurrentFTG.FTGPath, param.OrderNr, param.UnlockGui);
            } catch (VismaGetArticlesException ex) {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte hämta artiklar från Visma", ex);
                throw;
            } catch (VismaGetDispatchersException ex) {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte hämta speditörer från Visma", ex);
                throw;
            } catch (VismaGetOrderException ex) {
                LogController.Instance.ItemError("Fel uppstod: Kunde inte hämta order från Visma", ex);
                throw;
            } catch (CancelException) {
                // Loading a delivered or invoiced order was declined: no error.
            } catch (Exception ex) {
                LogController.Instance.ItemError("Fel uppstod", ex);
                throw;
            }
        }

        /// <summary>
        /// UnlockGui in finally runs after both the early return and the rethrow, so the GUI is
        /// never left locked by this call.
        /// </summary>
        public void FormErrorQueue_QueueItemClicked(CommandLineParams param) {
            try {
                LockDownGui();

                ExportToGUI(param);
                Focus();
                return;
            } catch (Exception ex) {
                LogController.Instance.ItemError("Kunde inte processera order i kö", ex);
                throw;
            }
            finally {
                UnlockGui();
            }
        }

        /// <summary>
        /// When the queue reports it is empty, the error-queue window is brought up so failed
        /// orders can be seen.
        /// </summary>
        private void Instance_OnEmptyList(object sender, QueueEventArgs args) {
            try {
                FormMain.FormErrorQueue.Show();
            } catch (Exception e) {
                LogController.Instance.ItemError("Kunde inte byta till fel-fönster", e);
            }
        }

        /// <summary>
        /// A new queued command brings the queue window into view; failures to show it are only
        /// logged.
        /// </summary>
        internal void Instance_OnNewCommand(object sender, QueueEventArgs e) {
            try {
                FormMain.FormQueue.Show();
            } catch (Exception ex) {
                LogController.Instance.ItemError("Kunde inte visa kö-fönster", ex);
            }
        }

        /// <summary>
        /// Returns true when processing is already running. With the GUI disabled, the message is
        /// logged instead of shown, so an unattended run does not block on a dialog.
        /// </summary>
        bool CheckAndPrintExecuting() {
            if (ApplicationController.Instance.Executing) {
                if (!FormMain.DisableGui) {
                    MessageBox.Show("Kunde inte påbörja procesering av kön, den processeras redan", "Exekverar...");
                } else {
                    LogController.Instance.ItemError("Kunde inte påbörja procesering av kön, den processeras redan");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries to claim the execution flag. Both branches log the same text, so the result is a
        /// log entry either way, and the method returns false when the claim fails.
        /// </summary>
        bool TryStartExecuteAndPrint() {
            if (!ApplicationController.Instance.TryStartExecute()) {
                if (!FormMain.DisableGui) {
                    LogController.Instance.ItemError("Kunde inte påbörja procesering av kön, den processeras redan");
                } else {
                    LogController.Instance.ItemError("Kunde inte påbörja procesering av kön, den processeras redan");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Processes one queued order. The order is always loaded into the GUI first, and it is
        /// sent to LogTrade only when SendToLogtrade is set. Errors are rethrown so the queue logic
        /// can decide where the order ends up.
        /// </summary>
        private void Instance_OnNextItemInQueue(CommandLineParams param) {
            try {
                ExportToGUI(param);

                if (param.SendToLogtrade) {
                    ExportToLogTrade(param.OrderNr, param);
                }
            } catch (Exception ex) {
                LogController.Instance.ItemError("Kunde inte processera order i kö", ex);
                throw;
            }
        }

        /// <summary>
        /// The busy flag is checked twice: first to tell the user, then through TryStartExecute to
        /// claim it. The early return when that claim fails sits outside the inner try, so
        /// StopExecute only runs when this call actually started execution.
        /// </summary>
        void ProcessOrdersInChain() {
            LogController.Instance.NewMessage("---- Behandlar sändningar ----");

            if (CheckAndPrintExecuting()) {
                return;
            }

            try {
                if (!TryStartExecuteAndPrint()) {
                    return;
                }

                try {
                    LockDownGui();

                    FormMain.FrmLogtradeMessages.Clear();

                    // Only a shipment already loaded in the GUI is sent here. Success moves its
                    // number to processed, and any exception moves it to error, so one failed
                    // shipment does not stop the queue run below.
                    if (shipment != null) {
                        string ordernr = GetShipment().DocumentNo.ToString();
                        try {
                            ExportToLogTrade(ordernr);
                            ApplicationController.Instance.MoveToProcessed(ordernr);
                        } catch (Exception ex) {
                            ApplicationController.Instance.MoveToError(ordernr, ex);
                        }
                    }

                    // The question is asked only in GUI mode, and before queue processing starts,
                    // so the user's answer applies to the whole run.
                    if (!FormMain.DisableGui) {
                        //See if we have any orders that aren't going to be sent to logtrade, and prompt to set them, while it's the best moment
                        if (QueueHelper.AnyOrdersNotSetSendToLogTrade(QueueController.Instance.Queue.ToArray())) {
                            if (DialogResult.Yes == MessageBox.Show("Det finns order i kön som inte är satta att skickas till LogTrade, vill du sätta dem till att skickas till LogTrade?", "Skicka alla order till Logtrade?", MessageBoxButtons.YesNo)) {
                                QueueHelper.UpdateAllOrdersSetSendToLogTrade(QueueController.Instance.Queue.ToArray(), true);
                            }
                        }
                    }


                    // The rest of the queue is processed here, after the on-screen shipment and
                    // while this call still holds the execution flag.
                    ApplicationController.Instance.ProcessNextItemInQueueRecursive(true);

                    // Errors while resetting are swallowed so that a reset problem is not reported
                    // as a failed send run.
                    try {
                        ResetGui();
                        ResetComponents();
                    } catch {
                    }


                } finally {
                    // Runs even if queue processing throws. It unlocks the GUI, releases the
                    // execution flag, and writes the end marker, so the next run can start.
                    UnlockGui();

                    ApplicationController.Instance.StopExecute();

                    LogController.Instance.NewMessage("----Klar med sändningar-----");
                }
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Each reset swallows its own exception, so a failure in one, such as index 0 on an empty
        /// combo box, does not skip the others.
        /// </summary>
        void ResetComponents() {
            ResetCBProduct();
            ResetForwarder();
            ResetShipmentModelBindingSrc();
        }

        void ResetCBProduct() {
            try {
                CBProducts.SelectedIndex = 0;
            } catch {
            }
        }

        void ResetForwarder() {
            try {
                CBForwarder.SelectedIndex = 0;
            } catch {
            }
        }

        /// <summary>
        /// Assigning the type instead of an instance leaves the binding source with no current
        /// ShipmentModel. Handlers that read Current or cast DataSource must cope with that.
        /// </summary>
        void ResetShipmentModelBindingSrc() {
            try {
                shipmentModelBindingSource.DataSource = typeof(ShipmentModel);
            } catch {
            }
        }

        private void panelSearch_Paint(object sender, PaintEventArgs e) {
 
        }

        /// <summary>
        /// Returns null when no row is current or the current item is not a GoodsItemModel.
        /// </summary>
        GoodsItemModel GetSelectedGoodsItem() {
            return (goodsItemBindingSource.Current as GoodsItemModel);
        }

        /// <summary>
        /// Opens the dangerous-goods editor for the selected goods item; nothing happens without a
        /// selection and a loaded shipment.
        /// </summary>
        private void AndraFarligtGodsToolStripMenuItem_Click(object sender, EventArgs e) {
            GoodsItemModel model = GetSelectedGoodsItem();
            if (model == null) {
                return;
            }

            if (shipmentModelBindingSource.Count == 0) {
                return;
            }

            try {
                using (DangerousGoodsItemsForm dgif = new DangerousGoodsItemsForm()) {
                    DangerousGoodsItemsEditModel dm = new DangerousGoodsItemsEditModel();

                    // The dialog edits clones, so Cancel leaves the goods item unchanged. Only OK
                    // writes the edited set back through SetDangerousItems.
                    DangerousGoodsItemModel[] dangerousItemClones = model.GetItemClones();

                    dm.SetItems(dangerousItemClones);

                    dgif.DataSource = dm;

                    var ent = (shipmentModelBindingSource.Current as ShipmentModel);

                    // The shipment's DangerousMap supplies the order rows the dialog offers for
                    // mapping.
                    dgif.SetOrderRows(ent.DangerousMap);

                    if (DialogResult.OK == dgif.ShowDialog()) {
                        model.SetDangerousItems(dm);
                    }
                }
            } catch (Exception ex) {
                LogController.Instance.ItemError("Misslyckades visa fönster", ex);
            }
        }

        /// <summary>
        /// One-shot timer started at the end of FetchEnteredOrder. It turns itself off, moves focus
        /// through the goods group into the goods grid, and toggles ReadOnly so the grid ends up
        /// editable.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e) {
            timer1.Enabled = false;
            kolliradergroup.Focus();
            dataGridView3.ReadOnly = true;
            dataGridView3.ReadOnly = false;
            dataGridView3.Focus();
        }

        /// <summary>
        /// Follows ActiveControl through nested containers down to the innermost focused control. A
        /// non-container input is returned as is; a container with no active control makes the
        /// result null.
        /// </summary>
        public static System.Windows.Forms.Control FindFocusedControl(System.Windows.Forms.Control control) {
            var container = control as System.Windows.Forms.IContainerControl;
            while (container != null) {
                control = container.ActiveControl;
                container = control as System.Windows.Forms.IContainerControl;
            }
            return control;
        }

        private void FetchOrderBtn_Click(object sender, EventArgs e) {
            FetchEnteredOrder();
        }

        /// <summary>
        /// Uses the same two-step busy guard as ProcessOrdersInChain: check Executing and tell the
        /// user, then claim the flag with TryStartExecute.
        /// </summary>
        void FetchEnteredOrder() {
            if (ApplicationController.Instance.Executing) {
                MessageBox.Show("Behandlar redan en order, vänligen vänta tills den är klar.", "Upptagen...");
                return;
            }

            try {
                if (!ApplicationController.Instance.TryStartExecute()) {
                    LogController.Instance.ItemError("Kunde inte påbörja exekvering, kön processas redan");
                    return;
                }

                try {
                    FormMain.FrmLogtradeMessages.Clear();
                    LockDownGui();

                    // The number is trimmed and formatted before queuing so the queue lookup below
                    // matches the queued OrderNr. For example, " 123 " is trimmed to "123" before
                    // formatting.
                    string ordernr = TBOrderNR.Text.Trim();
                    ordernr = AdkHelper.FormatVismaNumeric(ordernr);

                    // The order is enqueued with every option false, then looked up by its
                    // formatted number. If no queued entry matches, FirstOrDefault gives null, and
                    // ExportToGUI receives null.
                    ApplicationController.Instance.Enqueue(ordernr, false, false, false, false, "");
                    CommandLineParams param = QueueController.Instance.Queue.FirstOrDefault(w => w.OrderNr == ordernr);

                    ExportToGUI(param);
                    // The box is cleared only after a successful load, so a failed number stays
                    // visible for correction.
                    TBOrderNR.Text = string.Empty;
                } finally {
                    // Runs whether loading failed or not: it releases the flag and the GUI and
                    // starts timer1, which moves focus to the goods grid.
                    ApplicationController.Instance.StopExecute();
                    UnlockGui();
                    timer1.Enabled = true;
                }
            } catch (Exception vex) {
                LogController.Instance.ItemError("Kunde inte hämta upp order från Visma", vex);
            }
        }

        private void FormMain2_Shown(object sender, EventArgs e) {
            try {
                TBOrderNR.Focus();
            } catch {
            }
        }

        /// <summary>
        /// Disposes the designer's components container, if there is one, before the base
        /// DockContent disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
