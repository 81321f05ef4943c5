/*
 * Shows the orders in ProcessedQueueController's queue in a read-only grid and refreshes the grid
 * whenever the controller raises OnNewCommand. The constructor binds the BindingSource to the
 * controller's Queue and subscribes, and Dispose unsubscribes so the singleton stops calling into
 * a closed form.
 */
using Fraktexport.Controllers;
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Docked window with the orders that are done (ProcessedQueueController) and when they ran.
    /// </summary>
    public class FormOrderProcessed : DockContent
    {
        public FormOrderProcessed()
        {
            InitializeComponent();
            queueBindingSource.DataSource = ProcessedQueueController.Instance.Queue;
            ProcessedQueueController.Instance.OnNewCommand += Queue_Changed;
        }

        private void Queue_Changed(object sender, QueueEventArgs e)
        {
            // The controller can still raise the event after this form is disposed, and
            // BeginInvoke on a disposed control throws.
            if (IsDisposed)
            {
                return;
            }
            // The event may come from a worker thread; BeginInvoke queues the refresh on the UI
            // thread without blocking the raiser.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => queueBindingSource.ResetBindings(false)));
                return;
            }
            queueBindingSource.ResetBindings(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without this the singleton keeps referencing the form and calls Queue_Changed
                // after it is gone.
                ProcessedQueueController.Instance.OnNewCommand -= Queue_Changed;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DataGridView gridProcessed;
        private BindingSource queueBindingSource;
        private DataGridViewTextBoxColumn colOrderNr;
        private DataGridViewTextBoxColumn colTime;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridProcessed = new System.Windows.Forms.DataGridView();
            this.queueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colOrderNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.queueBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridProcessed
            // 
            this.gridProcessed.AllowUserToAddRows = false;
            this.gridProcessed.AllowUserToDeleteRows = false;
            this.gridProcessed.AutoGenerateColumns = false;
            this.gridProcessed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNr,
            this.colTime});
            this.gridProcessed.DataSource = this.queueBindingSource;
            this.gridProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProcessed.Name = "gridProcessed";
            this.gridProcessed.ReadOnly = true;
            this.gridProcessed.RowHeadersVisible = false;
            this.gridProcessed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colOrderNr
            // 
            this.colOrderNr.DataPropertyName = "OrderNr";
            this.colOrderNr.HeaderText = "Ordernr";
            this.colOrderNr.Name = "colOrderNr";
            // 
            // colTime
            // 
            this.colTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTime.DataPropertyName = "LastExecutionTime";
            this.colTime.HeaderText = "Tid";
            this.colTime.Name = "colTime";
            // 
            // FormOrderProcessed
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.gridProcessed);
            this.Name = "FormOrderProcessed";
            this.TabText = "Slutförda order";
            this.Text = "Slutförda order";
            ((System.ComponentModel.ISupportInitialize)(this.gridProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.queueBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
