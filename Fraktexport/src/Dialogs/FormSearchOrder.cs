/*
 * Modal dialog where the user searches orders using the criteria in a SearchOrderUserControl,
 * marks rows in a result grid, and passes the marked order numbers to ApplicationController's
 * queue. Load fills the control's dispatcher and sort-order choices and restores its settings, and
 * FormClosed saves them again. A search binds a BindingList<SearchResult> to
 * searchResultBindingSource. Every later step (select all, reading marks, clearing marks, the info
 * panel) casts that source back to BindingList<SearchResult>, so each one fails or reports nothing
 * until a search has bound such a list. F5 and the queue button enqueue and close with OK, F6 and
 * the process button enqueue and close with Yes, and Escape cancels.
 */
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.Models;
using Fraktexport.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fraktexport.Dialogs
{
    public class FormSearchOrder : Form
    {
        /// <summary>
        /// Last order number passed to SetSelectedOrdernr(int), or -1 after the string overload.
        /// </summary>
        int selecteditem;

        public FormSearchOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the order number of the grid's current row through Convert.ToInt32, or -1 when no
        /// rows are bound; setting it goes through SetSelectedOrdernr(int).
        /// </summary>
        public int SelectedOrdernr
        {
            get
            {
                if (DGSokResultat.DataSource != null
                    && DGSokResultat.Rows.Count > 0)
                {
                    return Convert.ToInt32(((SearchResult)DGSokResultat.CurrentRow.DataBoundItem).Ordernr);
                }

                return -1;
            }
            set
            {
                SetSelectedOrdernr(value);
            }
        }

        /// <summary>
        /// Puts the number into the criteria control's order field and unbinds the results, so the
        /// grid stays empty until the next search; for example, 1234 becomes the text "1234".
        /// </summary>
        public void SetSelectedOrdernr(int value)
        {
            selecteditem = value;
            SearchCriteriasUC.SetOrderNumber(value.ToString());
            searchResultBindingSource.DataSource = null;
        }

        /// <summary>
        /// Resets to no selection: -1, an empty order field and an unbound result list.
        /// </summary>
        public void SetSelectedOrdernr(string str)
        {
            selecteditem = -1;
            SearchCriteriasUC.SetOrderNumber(string.Empty);
            searchResultBindingSource.DataSource = null;
        }

        /// <summary>
        /// Runs once the form is displayed, so focus can land in the order field; the info panel
        /// shows only while a bound result list still has marked rows.
        /// </summary>
        private void FormSearchOrder_Shown(object sender, EventArgs e)
        {
            SearchCriteriasUC.FocusOnOrderNumber();
            toggleInfo();
        }

        private void toggleInfo()
        {
            if (RowsSelected())
                panelInfo.Visible = true;
            else
                panelInfo.Visible = false;
        }

        private bool RowsSelected()
        {
            try
            {
                // A DataSource that is not a BindingList (the design-time type, or the empty array
                // bound at search start) fails the cast, and a null one fails in Where; both land
                // in the catch and count as no marks.
                return ((BindingList<SearchResult>)searchResultBindingSource.DataSource).Where(x => x.Export).Any();
            }
            catch
            {
                LogController.Instance.ItemError("Kunde inte hämta markerade rader");
                return false;
            }
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Binding an empty array first clears the grid, so a search that throws leaves no old
            // rows behind.
            searchResultBindingSource.DataSource = new SearchResult[0];

            try
            {
                // The select-all box is unchecked and relabelled so that it matches the new,
                // unmarked result.
                SearchCriteriasUC.checkBoxSelectAll.Checked = false;
                SetSelectAllText(SearchCriteriasUC.checkBoxSelectAll);
                OrderSearchController controller = new OrderSearchController();
                // The results are wrapped in a BindingList because the casts in the other methods
                // expect that type.
                BindingList<SearchResult> result = new BindingList<SearchResult>(controller.Search(SearchCriteriasUC.SearchMod));
                searchResultBindingSource.DataSource = result;

                if (result != null && result.Count > 0)
                {
                    // With hits, the first row is selected and the grid gets focus for keyboard
                    // marking; with none, focus goes back to the order field.
                    DGSokResultat.Rows[0].Selected = true;
                    DGSokResultat.Focus();
                }
                else
                {
                    SearchCriteriasUC.FocusOnOrderNumber();
                }
            }
            catch (Exception ex)
            {
                string msg = String.Format("Ett fel uppstod vid sökning: {0:s}", ex.Message);
                LogController.Instance.NewMessage(msg);
                MessageBox.Show(msg, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private SearchOrderUserControl.Dispatcher[] GetDispatchers()
        {
            var controller = new OrderSearchController();
            List<SearchOrderUserControl.Dispatcher> dispatchers = new List<SearchOrderUserControl.Dispatcher>();
            OrderSearchController.DispatcherResult[] result = controller.GetDispatchers();

            // An entry with an empty key labelled "Alla" always comes first, ahead of the
            // controller's dispatchers in the order they are returned.
            dispatchers.Add(new SearchOrderUserControl.Dispatcher() { Key = string.Empty, Value = "Alla" });
            foreach (var dispatcher in result)
            {
                dispatchers.Add(new SearchOrderUserControl.Dispatcher() { Key = dispatcher.Key, Value = dispatcher.Value });
            }

            return dispatchers.ToArray();
        }

        private SearchOrderUserControl.SpecificSortOrder[] GetSpecificSortOrders()
        {
            return new List<SearchOrderUserControl.SpecificSortOrder>()
            {
                new SearchOrderUserControl.SpecificSortOrder() { Key = OrderSearchModel.SpecificSortOrder.Order, Value = "Order" },
                new SearchOrderUserControl.SpecificSortOrder() { Key = OrderSearchModel.SpecificSortOrder.NotDelivered, Value = "Ej levererade order" }
            }.ToArray();
        }

        private void TBOrdernr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                BtnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these shortcuts fire on key release even
        /// when a child control has focus. F3 does what the search button does, F5 the queue
        /// button, F6 the queue-and-send button and Escape the cancel button.
        /// </summary>
        private void FormSearchOrder_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    e.Handled = true;
                    BtnSearch_Click(btnSearch, e);
                    break;

                case Keys.F5:
                    e.Handled = true;
                    CloseAndQueue();
                    break;

                case Keys.F6:
                    e.Handled = true;
                    CloseAndProcess();
                    break;

                case Keys.Escape:
                    e.Handled = true;
                    BtnCancel_Click(btnCancel, e);
                    break;

                case Keys.F4:
                    break;

                default:
                    break;
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            CloseAndQueue();
        }

        /// <summary>
        /// Queues the marked order numbers with the second Enqueue argument false. When no result
        /// list is bound, GetSelectedOrders logs it and the form stays open with nothing queued.
        /// With no marks, an empty array is queued.
        /// </summary>
        private void CloseAndQueue()
        {
            string[] orderNrs = GetSelectedOrdersOrStayOpen();
            if (orderNrs == null)
            {
                return;
            }

            ApplicationController.Instance.Enqueue(orderNrs, false, false, false, false, string.Empty);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void DGSokResultat_DoubleClick(object sender, EventArgs e)
        {
        }

        private void FormSearchOrder_Load(object sender, EventArgs e)
        {
            // The checkbox handler is hooked before the settings load; LoadSettings restores what
            // FormClosed last saved.
            SearchCriteriasUC.Selected += SearchCriteriasUC_Selected;
            SearchCriteriasUC.Dispatchers = GetDispatchers();
            SearchCriteriasUC.SortOrders = GetSpecificSortOrders();
            SearchCriteriasUC.LoadSettings();
        }

        private void SearchCriteriasUC_Selected(object sender, EventArgs e)
        {
            try
            {
                // The sender is expected to be the control's select-all CheckBox. If marking
                // fails, the box is unchecked again and the error message is shown, and the outer
                // catch swallows anything else.
                CheckBox cb = sender as CheckBox;

                try
                {
                    SelectOrders(cb);
                    SetSelectAllText(cb);
                }
                catch (Exception ex)
                {
                    try
                    {
                        cb.Checked = false;
                    }
                    catch
                    { }

                    MessageBox.Show(ex.Message);
                }
            }
            catch
            { }
        }

        private void SelectOrders(CheckBox checkBox)
        {
            BindingList<SearchResult> result;

            try
            {
                // Only a bound BindingList passes the cast. The empty array or the design-time
                // type throws here and is reported as an empty list, and so is a list with zero
                // rows.
                result = (BindingList<SearchResult>)searchResultBindingSource.DataSource;
            }
            catch (Exception)
            {
                throw new Exception("Listan är tom.");
            }

            if (result.Count <= 0)
            {
                throw new Exception("Listan är tom.");
            }


            try
            {
                // ToList copies the rows so that ForEach can set Export on each one; every row
                // takes the box's checked state.
                if (checkBox.Checked)
                    result.ToList().ForEach(x => x.Export = true);
                else
                    result.ToList().ForEach(x => x.Export = false);
            }
            catch
            {
                throw new Exception("Kunde inte uppdatera markering");
            }
        }

        private void SetSelectAllText(CheckBox checkBox)
        {
            // The label names the action the next click performs: a checked box offers "Välj
            // ingen", an unchecked one "Välj alla".
            if (checkBox.Checked)
                checkBox.Text = "Välj ingen";
            else
                checkBox.Text = "Välj alla";
        }

        private void FormSearchOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the criteria so that LoadSettings can restore them.
            SearchCriteriasUC.SaveSettings();
            Close();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        internal string[] GetSelectedOrders()
        {
            try
            {
                // Returns the order numbers of the marked rows as strings, in list order. A
                // missing or wrongly typed list is logged and the exception rethrown, and
                // GetSelectedOrdersOrStayOpen relies on that throw.
                return ((BindingList<SearchResult>)searchResultBindingSource.DataSource).Where(x => x.Export).Select(x => x.Ordernr.ToString()).ToArray();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut order");
                LogController.Log.Debug("Kunde inte hämta ut order", ex);
                throw;
            }
        }

        /// <summary>
        /// The marked order numbers, or null with the form kept open when no result list is bound
        /// (GetSelectedOrders logs that).
        /// </summary>
        private string[] GetSelectedOrdersOrStayOpen()
        {
            try
            {
                return GetSelectedOrders();
            }
            catch
            {
                // The queue and process buttons carry DialogResult.OK, which WinForms assigns to
                // the form before their Click handlers run; resetting it to None keeps the modal
                // form from closing.
                DialogResult = DialogResult.None;
                return null;
            }
        }

        internal void DeSelectSelectedOrders()
        {
            // Only the marked rows are copied to a list and cleared; unmarked rows are left as
            // they are. Any failure is logged and rethrown to the caller.
            try
            {
                ((BindingList<SearchResult>)searchResultBindingSource.DataSource).Where(x => x.Export).ToList().ForEach(x => x.Export = false);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte avmarkera ut order");
                LogController.Log.Debug("Kunde inte avmarkera ut order", ex);
                throw;
            }
        }

        private void AddToQueueAndProcessBtn_Click(object sender, EventArgs e)
        {
            CloseAndProcess();
        }

        private void CloseAndProcess()
        {
            string[] orderNrs = GetSelectedOrdersOrStayOpen();
            if (orderNrs == null)
            {
                return;
            }

            // Works like CloseAndQueue, except that the second Enqueue argument is true and the
            // result is Yes rather than OK, so the two exits can be told apart.
            ApplicationController.Instance.Enqueue(orderNrs, true, false, false, false, string.Empty);

            DialogResult = DialogResult.Yes;
            Close();
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the container that holds the two binding sources before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the search group, result grid, info panel and buttons. The grid does not
        /// generate its own columns; each column binds by DataPropertyName to a SearchResult
        /// property. Export is the only column not marked ReadOnly, so marking rows is the one edit
        /// a user can make. The results source starts with the SearchResult type as its schema and
        /// no list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle exportCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSearchOrder));
            this.DGSokResultat = new DataGridView();
            this.Export = new DataGridViewCheckBoxColumn();
            this.ordernrDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Kundnr = new DataGridViewTextBoxColumn();
            this.foretagDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Speditor = new DataGridViewTextBoxColumn();
            this.OrderAck = new DataGridViewCheckBoxColumn();
            this.Delivered = new DataGridViewCheckBoxColumn();
            this.Picklist = new DataGridViewCheckBoxColumn();
            this.BackOrder = new DataGridViewCheckBoxColumn();
            this.DispatchNote = new DataGridViewCheckBoxColumn();
            this.ExtraDocPrinted = new DataGridViewCheckBoxColumn();
            this.faktureradDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.cancelledDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.searchResultBindingSource = new BindingSource(this.components);
            this.AddToQueueAndCloseBtn = new Button();
            this.btnCancel = new Button();
            this.bindingSourceSearch = new BindingSource(this.components);
            this.btnSearch = new Button();
            this.SearchGroupbox = new GroupBox();
            this.SearchCriteriasUC = new SearchOrderUserControl();
            this.panelInfo = new Panel();
            this.RemainingSelectionsExistLabel = new Label();
            this.AddToQueueAndProcessBtn = new Button();
            this.webServices1 = new Fraktexport.info.logtrade.webservices.WebServices();
            ((ISupportInitialize)(this.DGSokResultat)).BeginInit();
            ((ISupportInitialize)(this.searchResultBindingSource)).BeginInit();
            ((ISupportInitialize)(this.bindingSourceSearch)).BeginInit();
            this.SearchGroupbox.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGSokResultat
            // 
            this.DGSokResultat.AccessibleName = "Sökresultat";
            this.DGSokResultat.AllowUserToAddRows = false;
            this.DGSokResultat.AllowUserToDeleteRows = false;
            this.DGSokResultat.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.DGSokResultat.AutoGenerateColumns = false;
            this.DGSokResultat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSokResultat.Columns.AddRange(new DataGridViewColumn[] {
                this.Export,
                this.ordernrDataGridViewTextBoxColumn,
                this.Kundnr,
                this.foretagDataGridViewTextBoxColumn,
                this.Speditor,
                this.OrderAck,
                this.Delivered,
                this.Picklist,
                this.BackOrder,
                this.DispatchNote,
                this.ExtraDocPrinted,
                this.faktureradDataGridViewCheckBoxColumn,
                this.cancelledDataGridViewCheckBoxColumn});
            this.DGSokResultat.DataSource = this.searchResultBindingSource;
            this.DGSokResultat.Location = new Point(14, 165);
            this.DGSokResultat.Margin = new Padding(4, 3, 4, 3);
            this.DGSokResultat.Name = "DGSokResultat";
            this.DGSokResultat.Size = new Size(1164, 263);
            this.DGSokResultat.TabIndex = 3;
            this.DGSokResultat.DoubleClick += new EventHandler(this.DGSokResultat_DoubleClick);
            // 
            // Export
            // 
            this.Export.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Export.DataPropertyName = "Export";
            exportCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            exportCellStyle.BackColor = Color.LightBlue;
            exportCellStyle.NullValue = false;
            exportCellStyle.SelectionBackColor = Color.White;
            this.Export.DefaultCellStyle = exportCellStyle;
            this.Export.FalseValue = "false";
            this.Export.FillWeight = 50F;
            this.Export.Frozen = true;
            this.Export.HeaderText = "Markera";
            this.Export.Name = "Export";
            this.Export.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Export.TrueValue = "true";
            this.Export.Width = 50;
            // 
            // ordernrDataGridViewTextBoxColumn
            // 
            this.ordernrDataGridViewTextBoxColumn.DataPropertyName = "Ordernr";
            this.ordernrDataGridViewTextBoxColumn.Frozen = true;
            this.ordernrDataGridViewTextBoxColumn.HeaderText = "Ordernr";
            this.ordernrDataGridViewTextBoxColumn.Name = "ordernrDataGridViewTextBoxColumn";
            this.ordernrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Kundnr
            // 
            this.Kundnr.DataPropertyName = "Kundnr";
            this.Kundnr.HeaderText = "Kundnr";
            this.Kundnr.Name = "Kundnr";
            this.Kundnr.ReadOnly = true;
            // 
            // foretagDataGridViewTextBoxColumn
            // 
            this.foretagDataGridViewTextBoxColumn.DataPropertyName = "Foretag";
            this.foretagDataGridViewTextBoxColumn.HeaderText = "Kund";
            this.foretagDataGridViewTextBoxColumn.Name = "foretagDataGridViewTextBoxColumn";
            this.foretagDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Speditor
            // 
            this.Speditor.DataPropertyName = "Speditor";
            this.Speditor.FillWeight = 50F;
            this.Speditor.HeaderText = "Speditör";
            this.Speditor.Name = "Speditor";
            this.Speditor.ReadOnly = true;
            this.Speditor.Width = 50;
            // 
            // OrderAck
            // 
            this.OrderAck.DataPropertyName = "OrderAck";
            this.OrderAck.HeaderText = "Ordererk.";
            this.OrderAck.Name = "OrderAck";
            this.OrderAck.ReadOnly = true;
            this.OrderAck.Width = 70;
            // 
            // Delivered
            // 
            this.Delivered.DataPropertyName = "Delivered";
            this.Delivered.HeaderText = "Levererad";
            this.Delivered.Name = "Delivered";
            this.Delivered.ReadOnly = true;
            this.Delivered.Width = 70;
            // 
            // Picklist
            // 
            this.Picklist.DataPropertyName = "Picklist";
            this.Picklist.HeaderText = "Plocklista";
            this.Picklist.Name = "Picklist";
            this.Picklist.ReadOnly = true;
            this.Picklist.Width = 60;
            // 
            // BackOrder
            // 
            this.BackOrder.DataPropertyName = "BackOrder";
            this.BackOrder.HeaderText = "Restorder";
            this.BackOrder.Name = "BackOrder";
            this.BackOrder.ReadOnly = true;
            // 
            // DispatchNote
            // 
            this.DispatchNote.DataPropertyName = "DispatchNote";
            this.DispatchNote.HeaderText = "Följesedel";
            this.DispatchNote.Name = "DispatchNote";
            this.DispatchNote.ReadOnly = true;
            this.DispatchNote.Width = 70;
            // 
            // ExtraDocPrinted
            // 
            this.ExtraDocPrinted.DataPropertyName = "ExtraDocPrinted";
            this.ExtraDocPrinted.HeaderText = "Extra dok.";
            this.ExtraDocPrinted.Name = "ExtraDocPrinted";
            this.ExtraDocPrinted.ReadOnly = true;
            // 
            // faktureradDataGridViewCheckBoxColumn
            // 
            this.faktureradDataGridViewCheckBoxColumn.DataPropertyName = "Fakturerad";
            this.faktureradDataGridViewCheckBoxColumn.HeaderText = "Fakturerad";
            this.faktureradDataGridViewCheckBoxColumn.Name = "faktureradDataGridViewCheckBoxColumn";
            this.faktureradDataGridViewCheckBoxColumn.ReadOnly = true;
            this.faktureradDataGridViewCheckBoxColumn.Width = 70;
            // 
            // cancelledDataGridViewCheckBoxColumn
            // 
            this.cancelledDataGridViewCheckBoxColumn.DataPropertyName = "Cancelled";
            this.cancelledDataGridViewCheckBoxColumn.HeaderText = "Cancelled";
            this.cancelledDataGridViewCheckBoxColumn.Name = "cancelledDataGridViewCheckBoxColumn";
            this.cancelledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.cancelledDataGridViewCheckBoxColumn.Visible = false;
            this.cancelledDataGridViewCheckBoxColumn.Width = 70;
            // 
            // searchResultBindingSource
            // 
            this.searchResultBindingSource.DataSource = typeof(SearchResult);
            // 
            // AddToQueueAndCloseBtn
            // 
            this.AddToQueueAndCloseBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.AddToQueueAndCloseBtn.BackColor = Color.LightGreen;
            this.AddToQueueAndCloseBtn.DialogResult = DialogResult.OK;
            this.AddToQueueAndCloseBtn.Location = new Point(659, 475);
            this.AddToQueueAndCloseBtn.Margin = new Padding(4, 3, 4, 3);
            this.AddToQueueAndCloseBtn.Name = "AddToQueueAndCloseBtn";
            this.AddToQueueAndCloseBtn.Size = new Size(187, 33);
            this.AddToQueueAndCloseBtn.TabIndex = 5;
            this.AddToQueueAndCloseBtn.Text = "F5 - Lägg i kön";
            this.AddToQueueAndCloseBtn.UseVisualStyleBackColor = false;
            this.AddToQueueAndCloseBtn.Click += new EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.BackColor = Color.LightCoral;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(1046, 475);
            this.btnCancel.Margin = new Padding(4, 3, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(105, 33);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "ESC - Avbryt";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.LightSkyBlue;
            this.btnSearch.Location = new Point(597, 22);
            this.btnSearch.Margin = new Padding(4, 3, 4, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(105, 33);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "F3 - Sök";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.BtnSearch_Click);
            // 
            // SearchGroupbox
            // 
            this.SearchGroupbox.Controls.Add(this.SearchCriteriasUC);
            this.SearchGroupbox.Controls.Add(this.btnSearch);
            this.SearchGroupbox.Location = new Point(14, 6);
            this.SearchGroupbox.Margin = new Padding(4, 3, 4, 3);
            this.SearchGroupbox.Name = "SearchGroupbox";
            this.SearchGroupbox.Padding = new Padding(4, 3, 4, 3);
            this.SearchGroupbox.Size = new Size(1164, 153);
            this.SearchGroupbox.TabIndex = 0;
            this.SearchGroupbox.TabStop = false;
            this.SearchGroupbox.Text = "Hämta order";
            // 
            // SearchCriteriasUC
            // 
            this.SearchCriteriasUC.Location = new Point(8, 20);
            this.SearchCriteriasUC.Margin = new Padding(4, 3, 4, 3);
            this.SearchCriteriasUC.Name = "SearchCriteriasUC";
            this.SearchCriteriasUC.Size = new Size(570, 130);
            this.SearchCriteriasUC.TabIndex = 0;
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.panelInfo.BackColor = SystemColors.Info;
            this.panelInfo.Controls.Add(this.RemainingSelectionsExistLabel);
            this.panelInfo.Location = new Point(14, 435);
            this.panelInfo.Margin = new Padding(4, 3, 4, 3);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new Size(1164, 33);
            this.panelInfo.TabIndex = 4;
            // 
            // RemainingSelectionsExistLabel
            // 
            this.RemainingSelectionsExistLabel.AutoSize = true;
            this.RemainingSelectionsExistLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.RemainingSelectionsExistLabel.Location = new Point(96, 7);
            this.RemainingSelectionsExistLabel.Margin = new Padding(4, 0, 4, 0);
            this.RemainingSelectionsExistLabel.Name = "RemainingSelectionsExistLabel";
            this.RemainingSelectionsExistLabel.Size = new Size(830, 15);
            this.RemainingSelectionsExistLabel.TabIndex = 4;
            this.RemainingSelectionsExistLabel.Text = "Det finns markeringar kvar sedan förra överföringen. Vänligen gör nya markeringar om ni inte önskar överföra samma order igen.";
            // 
            // AddToQueueAndProcessBtn
            // 
            this.AddToQueueAndProcessBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.AddToQueueAndProcessBtn.BackColor = Color.LightGreen;
            this.AddToQueueAndProcessBtn.DialogResult = DialogResult.OK;
            this.AddToQueueAndProcessBtn.Location = new Point(853, 475);
            this.AddToQueueAndProcessBtn.Margin = new Padding(4, 3, 4, 3);
            this.AddToQueueAndProcessBtn.Name = "AddToQueueAndProcessBtn";
            this.AddToQueueAndProcessBtn.Size = new Size(187, 33);
            this.AddToQueueAndProcessBtn.TabIndex = 6;
            this.AddToQueueAndProcessBtn.Text = "F6 - Lägg i kö och &skicka";
            this.AddToQueueAndProcessBtn.UseVisualStyleBackColor = false;
            this.AddToQueueAndProcessBtn.Click += new EventHandler(this.AddToQueueAndProcessBtn_Click);
            // 
            // webServices1
            // 
            this.webServices1.Credentials = null;
            this.webServices1.Url = "http://webservices.logtrade.info/distribution/logtrade.distribution.v3.asmx";
            this.webServices1.UseDefaultCredentials = false;
            // 
            // FormSearchOrder
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1192, 523);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.SearchGroupbox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.AddToQueueAndProcessBtn);
            this.Controls.Add(this.AddToQueueAndCloseBtn);
            this.Controls.Add(this.DGSokResultat);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "FormSearchOrder";
            this.ShowIcon = false;
            this.Text = "Fraktexport - Sök order ...";
            this.FormClosed += new FormClosedEventHandler(this.FormSearchOrder_FormClosed);
            this.Load += new EventHandler(this.FormSearchOrder_Load);
            this.Shown += new EventHandler(this.FormSearchOrder_Shown);
            this.KeyUp += new KeyEventHandler(this.FormSearchOrder_KeyUp);
            ((ISupportInitialize)(this.DGSokResultat)).EndInit();
            ((ISupportInitialize)(this.searchResultBindingSource)).EndInit();
            ((ISupportInitialize)(this.bindingSourceSearch)).EndInit();
            this.SearchGroupbox.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private DataGridView DGSokResultat;
        private Button AddToQueueAndCloseBtn;
        private Button btnCancel;
        /// <summary>
        /// Holds the state the form's methods share; every method that reads or changes marks casts
        /// its DataSource to BindingList&lt;SearchResult&gt;.
        /// </summary>
        private BindingSource searchResultBindingSource;
        private BindingSource bindingSourceSearch;
        private Fraktexport.info.logtrade.webservices.WebServices webServices1;
        private Button btnSearch;
        private GroupBox SearchGroupbox;
        private SearchOrderUserControl SearchCriteriasUC;
        private Panel panelInfo;
        private Label RemainingSelectionsExistLabel;
        private Button AddToQueueAndProcessBtn;
        /// <summary>
        /// The editable mark column; checking a cell sets SearchResult.Export, which the queue
        /// methods read.
        /// </summary>
        private DataGridViewCheckBoxColumn Export;
        private DataGridViewTextBoxColumn ordernrDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Kundnr;
        private DataGridViewTextBoxColumn foretagDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Speditor;
        private DataGridViewCheckBoxColumn OrderAck;
        private DataGridViewCheckBoxColumn Delivered;
        private DataGridViewCheckBoxColumn Picklist;
        private DataGridViewCheckBoxColumn BackOrder;
        private DataGridViewCheckBoxColumn DispatchNote;
        private DataGridViewCheckBoxColumn ExtraDocPrinted;
        private DataGridViewCheckBoxColumn faktureradDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn cancelledDataGridViewCheckBoxColumn;
    }
}
