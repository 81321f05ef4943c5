using System.Windows.Forms;

namespace Fraktexport.gui
{
    /// <summary>
    /// Editor shown for the cold, freeze and heat services. These services carry no values of
    /// their own, so the editor only tells that the service is on the shipment.
    /// </summary>
    public class CtrlGenericServiceTemperature : UserControl
    {
        private Label labelInfo;

        public CtrlGenericServiceTemperature()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(3, 3);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Text = "Temperaturstyrd transport";
            // 
            // CtrlGenericServiceTemperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelInfo);
            this.Name = "CtrlGenericServiceTemperature";
            this.Size = new System.Drawing.Size(160, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
