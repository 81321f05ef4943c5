using System;
using System.Windows.Forms;
using Fraktexport.Models;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Dialog for splitting a dangerous goods row into multiple rows.
    /// </summary>
    public partial class SplitDangerousGoodsRowDetailsDialog : Form
    {
        /// <summary>
        /// Gets the data source for the dialog.
        /// </summary>
        internal SplitDangerousRowArgs SplitArgs { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SplitDangerousGoodsRowDetailsDialog()
        {
            // InitializeComponent runs before SplitArgs exists, so the bindings are set up in the
            // Load handler instead of in the designer.
            InitializeComponent();
            this.SplitArgs = new SplitDangerousRowArgs();
        }

        /// <summary>
        /// Handles the Click event of the SplitRowBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SplitRowBtn_Click(object sender, EventArgs e)
        {
            int? numRows = this.SplitArgs.NumberOfRows;
            if (numRows == null || numRows < 2)
            {
                MessageBox.Show("Antal rader måste vara minst 2.",
                    "Ogiltigt antal rader", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the rejected value and returning without a DialogResult keeps the
                // dialog open for a new entry.
                this.SplitArgs.NumberOfRows = null;
                return;
            }

            if (this.SplitArgs.DesiredPiecesPerRow < 1)
            {
                MessageBox.Show("Antal kolli per rad måste vara minst 1.",
                    "Ogiltigt antal kolli per rad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.SplitArgs.DesiredPiecesPerRow = null;
                return;
            }

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Common interface for invoking the dialog.
        /// </summary>
        /// <param name="sourceRow">The source dangerous goods row to split.</param>
        /// <returns>Null if the dialog was cancelled or a SplitDangerousRowArgs instance on success.</returns>
        internal static SplitDangerousRowArgs Execute(DangerousGoodsItemModel sourceRow)
        {
            using (var form = new SplitDangerousGoodsRowDetailsDialog())
            {
                DialogResult dialogResult = form.ShowDialog();
                // Cancel and the title-bar close button both yield DialogResult.Cancel, so the
                // caller gets null.
                if (DialogResult.OK != dialogResult)
                {
                    return null;
                }
                return form.SplitArgs;
            }
        }


        /// <summary>
        /// Handles the Load event of the SplitDangerousGoodsRowDetailsDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SplitDangerousGoodsRowDetailsDialog_Load(object sender, EventArgs e)
        {
            // Failures are logged and shown instead of escaping the Load handler; the dialog still
            // opens.
            try
            {
                this.SetupBindings();
            }
            catch (Exception ex)
            {
                string msg = $"Fel uppstod när fönstret initierades: {ex.Message}";
                Controllers.LogController.Instance.ItemError(msg, ex);
                MessageBox.Show(msg, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Setup bindings for the dialog controls.
        /// </summary>
        private void SetupBindings()
        {
            this.ArgsBS.DataSource = this.SplitArgs;

            // Formatting is on so the text converts to the nullable number, and updating on every
            // change keeps the args current when the split button is clicked.
            this.NumRowsTB.DataBindings.Add("Text", this.ArgsBS, "NumberOfRows", true, DataSourceUpdateMode.OnPropertyChanged);
            this.DesiredPcsPerRowTB.DataBindings.Add("Text", this.ArgsBS, "DesiredPiecesPerRow", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
