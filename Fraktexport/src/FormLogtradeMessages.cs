using Fraktexport.info.logtrade.webservices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Fraktexport
{
    /// <summary>
    /// Docked window with the messages of the last LogTrade response.
    /// </summary>
    public class FormLogtradeMessages : DockContent
    {
        public FormLogtradeMessages()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the result and messages of a response; null clears the window.
        /// </summary>
        public void PopulateFromResponse(CreateShipmentResponse r)
        {
            Clear();
            if (r == null)
            {
                return;
            }
            labelResult.Text = "Resultat: " + r.Result + (string.IsNullOrEmpty(r.ShipmentNumber) ? string.Empty : "  Sändningsnr: " + r.ShipmentNumber);
            if (r.Messages != null)
            {
                foreach (var m in r.Messages)
                {
                    listMessages.Items.Add(m.Message);
                }
            }
        }

        public void Clear()
        {
            labelResult.Text = string.Empty;
            listMessages.Items.Clear();
        }

        #region Windows Form Designer generated code

        private Label labelResult;
        private ListBox listMessages;

        private void InitializeComponent()
        {
            this.labelResult = new System.Windows.Forms.Label();
            this.listMessages = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // labelResult
            // 
            this.labelResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelResult.Height = 20;
            this.labelResult.Name = "labelResult";
            // 
            // listMessages
            // 
            this.listMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMessages.HorizontalScrollbar = true;
            this.listMessages.IntegralHeight = false;
            this.listMessages.Name = "listMessages";
            // 
            // FormLogtradeMessages
            // 
            this.ClientSize = new System.Drawing.Size(600, 150);
            this.Controls.Add(this.listMessages);
            this.Controls.Add(this.labelResult);
            this.Name = "FormLogtradeMessages";
            this.TabText = "LogTrade-meddelanden";
            this.Text = "LogTrade-meddelanden";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
