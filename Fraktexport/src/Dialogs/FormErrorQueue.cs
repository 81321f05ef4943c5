/*
 * Shows ErrorQueueController's failed commands in a read-only grid bound straight to the
 * controller's Queue. Each OnNewCommand notification resets that binding so the rows are read
 * again, and Dispose removes the handler. The error column is filled per cell from each row's
 * exception.
 */
using Fraktexport.Controllers;
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Docked window with the orders that failed (ErrorQueueController): order number, when it
    /// ran and the error. A double-click on a row raises QueueItemClicked so the order can be
    /// loaded again.
    /// </summary>
    public class FormErrorQueue : DockContent
    {
        public event QueueItemClickedHandler QueueItemClicked;

        public FormErrorQueue()
        {
            InitializeComponent();
            queueBindingSource.DataSource = ErrorQueueController.Instance.Queue;
            // Queue_Changed refreshes the grid each time the controller reports a new command.
            ErrorQueueController.Instance.OnNewCommand += Queue_Changed;
        }

        private void Queue_Changed(object sender, QueueEventArgs e)
        {
            // Notifications that arrive after disposal are ignored, so no disposed control is
            // touched.
            if (IsDisposed)
            {
                return;
            }
            // Notifications may come from another thread, so the refresh is posted to the UI
            // thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => queueBindingSource.ResetBindings(false)));
                return;
            }
            queueBindingSource.ResetBindings(false);
        }

        private void gridQueue_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // colError has no DataPropertyName, so its text is set here. A row index of -1 is the
            // header row.
            if (e.RowIndex >= 0 && gridQueue.Columns[e.ColumnIndex] == colError)
            {
                // Rows whose item is not a CommandLineExecuted, or has no exception, get a null
                // value and show an empty cell.
                var item = gridQueue.Rows[e.RowIndex].DataBoundItem as CommandLineExecuted;
                e.Value = item?.Ex?.Message;
            }
        }

        private void gridQueue_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Items that are not CommandLineParams raise no event.
            var param = gridQueue.Rows[e.RowIndex].DataBoundItem as CommandLineParams;
            if (param != null)
            {
                QueueItemClicked?.Invoke(param);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handler means the controller instance no longer holds a reference
                // to this window.
                ErrorQueueController.Instance.OnNewCommand -= Queue_Changed;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DataGridView gridQueue;
        private BindingSource queueBindingSource;
        private DataGridViewTextBoxColumn colOrderNr;
        private DataGridViewTextBoxColumn colTime;
        private DataGridViewTextBoxColumn colError;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridQueue = new System.Windows.Forms.DataGridView();
            this.queueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colOrderNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.queueBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridQueue
            // 
            this.gridQueue.AllowUserToAddRows = false;
            this.gridQueue.AllowUserToDeleteRows = false;
            this.gridQueue.AutoGenerateColumns = false;
            this.gridQueue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNr,
            this.colTime,
            this.colError});
            this.gridQueue.DataSource = this.queueBindingSource;
            this.gridQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridQueue.Name = "gridQueue";
            this.gridQueue.ReadOnly = true;
            this.gridQueue.RowHeadersVisible = false;
            this.gridQueue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridQueue.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridQueue_CellFormatting);
            this.gridQueue.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridQueue_CellDoubleClick);
            // 
            // colOrderNr
            // 
            this.colOrderNr.DataPropertyName = "OrderNr";
            this.colOrderNr.HeaderText = "Ordernr";
            this.colOrderNr.Name = "colOrderNr";
            // 
            // colTime
            // 
            this.colTime.DataPropertyName = "LastExecutionTime";
            this.colTime.HeaderText = "Tid";
            this.colTime.Name = "colTime";
            // 
            // colError
            // 
            this.colError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colError.HeaderText = "Fel";
            this.colError.Name = "colError";
            // 
            // FormErrorQueue
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.gridQueue);
            this.HideOnClose = true;
            this.Name = "FormErrorQueue";
            this.TabText = "Felkö";
            this.Text = "Felkö";
            ((System.ComponentModel.ISupportInitialize)(this.gridQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.queueBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
