/*
 * A user control that edits a cash-on-delivery service object through a binding source. The
 * object's fields are bound to text boxes and two combo boxes. An activation checkbox enables or
 * disables those inputs, which all start disabled. The DataSource property hands out the edited
 * object and, when assigned, rebinds the binding source to the new object. The combo boxes are
 * filled in the constructor with the values of two giro enums.
 */
using System;
using System.Windows.Forms;

namespace Fraktexport.Gui
{
    public partial class CtrlGenericServiceAdvancedPayment2 : UserControl
    {

        public Fraktexport.info.logtrade.webservices.GenericForwarderCashOnDeliveryService DataSource
        {
            get
            {
                
                // The getter creates an empty service object on first read, so it never returns
                // null, even after null was assigned.
                if (cashOnDeliveryService == null)
                {
                    cashOnDeliveryService =
                        new Fraktexport.info.logtrade.webservices.GenericForwarderCashOnDeliveryService();
                }
                return cashOnDeliveryService;
            }
            set
            {
                cashOnDeliveryService = value;
                
                // The designer sets this DataSource to the service type, so this branch also runs
                // on the first assignment. Setting it to null first detaches the bindings from the
                // previous source, and any exception there is swallowed so the new object is still
                // bound.
                if (this.genericForwarderCashOnDeliveryServiceBindingSource.DataSource != null)
                {
                   
                    try
                    {
                        this.genericForwarderCashOnDeliveryServiceBindingSource.DataSource = null;
                    }
                    catch
                    {
                    }
                    
                }
                this.genericForwarderCashOnDeliveryServiceBindingSource.DataSource = cashOnDeliveryService;

            }
        }

        /// <summary>
        /// Setting this to a value different from the current state raises CheckedChanged, which
        /// enables or disables the inputs.
        /// </summary>
        public bool Activated
        {
            get
            {
                return checkBoxAktivera.Checked;
            }
            set
            {
                checkBoxAktivera.Checked = value;
            }
        }

        /// <summary>
        /// Backing field, null until the getter or the setter assigns it.
        /// </summary>
        Fraktexport.info.logtrade.webservices.GenericForwarderCashOnDeliveryService cashOnDeliveryService;

        public CtrlGenericServiceAdvancedPayment2()
        {
            InitializeComponent();

            // Initieria Comboboxes
            this.comboCodAccountType.ValueMember = "Value";
            this.comboCodAccountType.DisplayMember = "Key";
            // Each combo lists every member of its enum. Its SelectedItem binding then writes the
            // chosen value to the service object.
            this.comboCodAccountType.DataSource =
                Enum.GetValues(typeof(Fraktexport.info.logtrade.webservices.GiroAccountType));
            this.comboCodReferenceType.ValueMember = "Value";
            this.comboCodReferenceType.DisplayMember = "Key";
            this.comboCodReferenceType.DataSource =
                Enum.GetValues(typeof(Fraktexport.info.logtrade.webservices.GiroReferenceType));

        }

        /// <summary>
        /// Disabla, enable, inputkomponenterna.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxAktivera_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables all six inputs and checking enables them again.
            if (!(sender as CheckBox).Checked)
            {
                this.textboxCodAmount.Enabled = false;
                this.textboxCodCurrency.Enabled = false;
                this.textboxCodReference.Enabled = false;
                this.textboxCodAccount.Enabled = false;
                this.comboCodAccountType.Enabled = false;
                this.comboCodReferenceType.Enabled = false;
            }
            else
            {
                this.textboxCodAmount.Enabled = true;
                this.textboxCodCurrency.Enabled = true;
                this.textboxCodReference.Enabled = true;
                this.textboxCodAccount.Enabled = true;
                this.comboCodAccountType.Enabled = true;
                this.comboCodReferenceType.Enabled = true;
            }
        }

        
    }
}
