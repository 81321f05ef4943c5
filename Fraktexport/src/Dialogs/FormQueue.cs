/*
 * Lists the orders waiting in QueueController's queue in a read-only grid, refreshes it on each
 * OnNewCommand, and passes a double-clicked order to QueueItemClicked subscribers. The binding and
 * subscription are made in the constructor and removed in Dispose. HideOnClose is set, so closing
 * the tab only hides the window and the subscription stays active until the form is actually
 * disposed.
 */
using Fraktexport.Controllers;
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Raised when the user picks an order in a queue window.
    /// </summary>
    public delegate void QueueItemClickedHandler(CommandLineParams param);

    /// <summary>
    /// Docked window with the orders waiting in QueueController's queue. A double-click on a row
    /// raises QueueItemClicked with that order.
    /// </summary>
    public class FormQueue : DockContent
    {
        public event QueueItemClickedHandler QueueItemClicked;

        public FormQueue()
        {
            InitializeComponent();
            queueBindingSource.DataSource = QueueController.Instance.Queue;
            QueueController.Instance.OnNewCommand += Queue_Changed;
        }

        private void Queue_Changed(object sender, QueueEventArgs e)
        {
            // BeginInvoke on a disposed control throws, so late events are dropped.
            if (IsDisposed)
            {
                return;
            }
            // Marshal the refresh to the UI thread when the controller raises from another thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => queueBindingSource.ResetBindings(false)));
                return;
            }
            // false means the item schema is unchanged; all rows are re-read from the queue.
            queueBindingSource.ResetBindings(false);
        }

        private void gridQueue_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The as-cast gives null for a bound item that is not CommandLineParams, and then
            // nothing is raised.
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
                // Unsubscribe so the singleton stops calling Queue_Changed on this form.
                QueueController.Instance.OnNewCommand -= Queue_Changed;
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
        private DataGridViewCheckBoxColumn colSendToLogtrade;
        private DataGridViewCheckBoxColumn colDisableGui;
        private DataGridViewCheckBoxColumn colShutdown;
        private DataGridViewTextBoxColumn colPrinterQueueId;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridQueue = new System.Windows.Forms.DataGridView();
            this.queueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colOrderNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSendToLogtrade = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDisableGui = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colShutdown = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPrinterQueueId = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colSendToLogtrade,
            this.colDisableGui,
            this.colShutdown,
            this.colPrinterQueueId});
            this.gridQueue.DataSource = this.queueBindingSource;
            this.gridQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridQueue.Name = "gridQueue";
            this.gridQueue.ReadOnly = true;
            this.gridQueue.RowHeadersVisible = false;
            this.gridQueue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridQueue.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridQueue_CellDoubleClick);
            // 
            // colOrderNr
            // 
            this.colOrderNr.DataPropertyName = "OrderNr";
            this.colOrderNr.HeaderText = "Ordernr";
            this.colOrderNr.Name = "colOrderNr";
            // 
            // colSendToLogtrade
            // 
            this.colSendToLogtrade.DataPropertyName = "SendToLogtrade";
            this.colSendToLogtrade.HeaderText = "Skicka";
            this.colSendToLogtrade.Name = "colSendToLogtrade";
            this.colSendToLogtrade.Width = 50;
            // 
            // colDisableGui
            // 
            this.colDisableGui.DataPropertyName = "DisableGui";
            this.colDisableGui.HeaderText = "Utan GUI";
            this.colDisableGui.Name = "colDisableGui";
            this.colDisableGui.Width = 60;
            // 
            // colShutdown
            // 
            this.colShutdown.DataPropertyName = "Shutdown";
            this.colShutdown.HeaderText = "Avsluta";
            this.colShutdown.Name = "colShutdown";
            this.colShutdown.Width = 50;
            // 
            // colPrinterQueueId
            // 
            this.colPrinterQueueId.DataPropertyName = "PrinterQueueId";
            this.colPrinterQueueId.HeaderText = "Skrivarkö";
            this.colPrinterQueueId.Name = "colPrinterQueueId";
            // 
            // FormQueue
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.gridQueue);
            this.HideOnClose = true;
            this.Name = "FormQueue";
            this.TabText = "Kö";
            this.Text = "Kö";
            ((System.ComponentModel.ISupportInitialize)(this.gridQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.queueBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
