/*
 * Two WinForms user controls: an abstract base that only sets auto-size and a 250x100 minimum
 * size, and a dangerous-goods editor with one checkbox. The checkbox's Checked and CheckState are
 * both bound through a BindingSource to the SeaTransport property of whatever object is assigned
 * to BoundObject. Until that assignment, the source holds only the type, so the checkbox has no
 * object to read or write.
 */
using System.ComponentModel;
using System.Windows.Forms;
// ReSharper disable MemberCanBePrivate.Global VirtualMemberCallInConstructor

namespace Fraktexport.gui
{
    public abstract class CtrlGenericServiceEditor : UserControl
    {
        protected CtrlGenericServiceEditor()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtrlGenericServiceEditor
            // 
            this.AutoSize = true;
            this.MinimumSize = new System.Drawing.Size(250, 100);
            this.Name = "CtrlGenericServiceEditor";
            this.Size = new System.Drawing.Size(250, 100);
            this.ResumeLayout(false);

        }

    }

    public class GenericServiceDangerousGoodsCtrl : UserControl
    {
        private Fraktexport.info.logtrade.webservices.GenericForwarderDangerousGoodsService item;

        public GenericServiceDangerousGoodsCtrl()
        {
            InitializeComponent();
        }

        public info.logtrade.webservices.GenericForwarderDangerousGoodsService
            BoundObject
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
                // Swapping the DataSource moves both checkbox bindings to the new object, so later
                // clicks write SeaTransport on it.
                this.genericForwarderDangerousGoodsServiceBindingSource.DataSource = item;
            }
        }
  
        protected override void Dispose(bool disposing)
        {
            // The components container owns the BindingSource, so disposing it releases the
            // binding source along with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }








        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.genericForwarderDangerousGoodsServiceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CBSjoTransport = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.genericForwarderDangerousGoodsServiceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // genericForwarderDangerousGoodsServiceBindingSource
            // 
            this.genericForwarderDangerousGoodsServiceBindingSource.DataSource = typeof(Fraktexport.info.logtrade.webservices.GenericForwarderDangerousGoodsService);
            // 
            // CBSjoTransport
            // 
            this.CBSjoTransport.AutoSize = true;
            this.CBSjoTransport.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.genericForwarderDangerousGoodsServiceBindingSource, "SeaTransport", true));
            this.CBSjoTransport.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.genericForwarderDangerousGoodsServiceBindingSource, "SeaTransport", true));
            this.CBSjoTransport.Location = new System.Drawing.Point(3, 3);
            this.CBSjoTransport.Name = "CBSjoTransport";
            this.CBSjoTransport.Size = new System.Drawing.Size(88, 17);
            this.CBSjoTransport.TabIndex = 2;
            this.CBSjoTransport.Text = "Sjötransport?";
            this.CBSjoTransport.UseVisualStyleBackColor = true;
            // 
            // GenericServiceDangerousGoodsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CBSjoTransport);
            this.Name = "GenericServiceDangerousGoodsCtrl";
            this.Size = new System.Drawing.Size(123, 28);
            ((System.ComponentModel.ISupportInitialize)(this.genericForwarderDangerousGoodsServiceBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region auto generated
        private IContainer components;
        private BindingSource genericForwarderDangerousGoodsServiceBindingSource;
        private CheckBox CBSjoTransport;
        #endregion
    }
}
