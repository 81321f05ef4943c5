/*
 * Shows the bound service list in a group box whose caption names the product. The caller sets
 * DataSource to the list and calls SetProduct whenever the product changes.
 */
using System.Windows.Forms;

namespace Fraktexport.gui
{
    /// <summary>
    /// Lists the services active on the loaded shipment (ShipmentModel.Services) under the product
    /// they are booked with.
    /// </summary>
    public class ActiveServicesUserControl : UserControl
    {
        private GroupBox groupServices;
        private ListBox listServices;

        public ActiveServicesUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list of services shown (ActiveServiceItem rows).
        /// </summary>
        public object DataSource
        {
            get { return listServices.DataSource; }
            // No DisplayMember is set, so the list box shows each item's ToString() text.
            set { listServices.DataSource = value; }
        }

        /// <summary>
        /// Shows which product the listed services belong to.
        /// </summary>
        public void SetProduct(string productCode)
        {
            // A null or empty code gives the plain caption; a code of "ABC" gives "Aktiva tjänster
            // för ABC".
            groupServices.Text = string.IsNullOrEmpty(productCode) ? "Aktiva tjänster" : "Aktiva tjänster för " + productCode;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// With IntegralHeight off, the docked list fills the group box exactly instead of snapping
        /// to whole rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupServices = new System.Windows.Forms.GroupBox();
            this.listServices = new System.Windows.Forms.ListBox();
            this.groupServices.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupServices
            // 
            this.groupServices.Controls.Add(this.listServices);
            this.groupServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupServices.Name = "groupServices";
            this.groupServices.Text = "Aktiva tjänster";
            // 
            // listServices
            // 
            this.listServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listServices.IntegralHeight = false;
            this.listServices.Name = "listServices";
            // 
            // ActiveServicesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupServices);
            this.Name = "ActiveServicesUserControl";
            this.Size = new System.Drawing.Size(220, 120);
            this.groupServices.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
