using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fraktexport.Controllers;
using Fraktexport.Models;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Traces an order: its kolli rows from the business system and, for each shipment number on
    /// them, the status LogTrade's control tower reports.
    /// </summary>
    public partial class FormTraceOrder : Form
    {
        public FormTraceOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the search for the entered order number when the form loads.
        /// </summary>
        public bool SearchOnLoad { get; set; }

        private void FormTraceOrder_Load(object sender, EventArgs e)
        {
            if (this.SearchOnLoad)
            {
                this.Search();
            }
        }

        private void SearchBtn_Click(object sender, EventArgs e)
        {
            this.Search();
        }

        private void TBOrderNo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.Search();
            }
        }

        /// <summary>
        /// Lists the order's kolli rows; the control tower is asked once per shipment number, and
        /// a failed question shows its message in the status column of that shipment's rows.
        /// </summary>
        private void Search()
        {
            this.DGKolli.Rows.Clear();
            if (string.IsNullOrWhiteSpace(this.TBOrderNo.Text))
            {
                return;
            }

            if (!decimal.TryParse(this.TBOrderNo.Text.Trim(), out decimal orderno))
            {
                MessageBox.Show("Ange ett giltigt ordernummer.", "Spåra sändning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TraceOrderModel trace = ApplicationController.Instance.GetTraceKolliInfo(orderno);
                var statuses = new Dictionary<string, string>();
                var controlTower = new ControlTowerController();

                foreach (KolliModel kolli in trace.Items ?? new KolliModel[0])
                {
                    string status = string.Empty;
                    if (!string.IsNullOrEmpty(kolli.BatchNumber))
                    {
                        if (!statuses.TryGetValue(kolli.BatchNumber, out status))
                        {
                            try
                            {
                                status = controlTower.GetStatus(kolli.BatchNumber, null).LatestStatus;
                            }
                            catch (Exception ex)
                            {
                                status = ex.Message;
                            }
                            statuses[kolli.BatchNumber] = status;
                        }
                    }

                    this.DGKolli.Rows.Add(kolli.KolliNo, kolli.Identity, kolli.BatchNumber, kolli.PackageType, kolli.GrossWeight, status);
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format("Misslyckades att spåra order {0}: {1}", orderno, ex.Message);
                LogController.Instance.ItemError(msg, ex);
                MessageBox.Show(msg, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
