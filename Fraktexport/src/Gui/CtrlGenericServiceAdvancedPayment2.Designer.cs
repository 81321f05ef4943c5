namespace Fraktexport.Gui
{
    partial class CtrlGenericServiceAdvancedPayment2
    {
        /// <summary>
        /// Component designer variables
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the resources in use.
        /// </summary>
        /// <param name="disposing">True if the managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textboxCodAmount = new System.Windows.Forms.TextBox();
            this.genericForwarderCashOnDeliveryServiceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textboxCodCurrency = new System.Windows.Forms.TextBox();
            this.textboxCodReference = new System.Windows.Forms.TextBox();
            this.textboxCodAccount = new System.Windows.Forms.TextBox();
            this.labelCodAccountNo = new System.Windows.Forms.Label();
            this.labelCodReference = new System.Windows.Forms.Label();
            this.labelCodAmount = new System.Windows.Forms.Label();
            this.labelCodCurrencyCode = new System.Windows.Forms.Label();
            this.labelCodAccountType = new System.Windows.Forms.Label();
            this.labelCodReferenceType = new System.Windows.Forms.Label();
            this.comboCodAccountType = new System.Windows.Forms.ComboBox();
            this.comboCodReferenceType = new System.Windows.Forms.ComboBox();
            this.checkBoxAktivera = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.genericForwarderCashOnDeliveryServiceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // textboxCodAmount
            // 
            this.textboxCodAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.genericForwarderCashOnDeliveryServiceBindingSource, "Amount", true));
            this.textboxCodAmount.Enabled = false;
            this.textboxCodAmount.Location = new System.Drawing.Point(10, 146);
            this.textboxCodAmount.Name = "textboxCodAmount";
            this.textboxCodAmount.Size = new System.Drawing.Size(176, 20);
            this.textboxCodAmount.TabIndex = 10;
            // 
            // genericForwarderCashOnDeliveryServiceBindingSource
            // 
            this.genericForwarderCashOnDeliveryServiceBindingSource.DataSource = typeof(Fraktexport.info.logtrade.webservices.GenericForwarderCashOnDeliveryService);
            // 
            // textboxCodCurrency
            // 
            this.textboxCodCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.genericForwarderCashOnDeliveryServiceBindingSource, "CurrencyCode", true));
            this.textboxCodCurrency.Enabled = false;
            this.textboxCodCurrency.Location = new System.Drawing.Point(191, 146);
            this.textboxCodCurrency.Name = "textboxCodCurrency";
            this.textboxCodCurrency.Size = new System.Drawing.Size(61, 20);
            this.textboxCodCurrency.TabIndex = 12;
            // 
            // textboxCodReference
            // 
            this.textboxCodReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.genericForwarderCashOnDeliveryServiceBindingSource, "Reference", true));
            this.textboxCodReference.Enabled = false;
            this.textboxCodReference.Location = new System.Drawing.Point(10, 96);
            this.textboxCodReference.Name = "textboxCodReference";
            this.textboxCodReference.Size = new System.Drawing.Size(176, 20);
            this.textboxCodReference.TabIndex = 6;
            // 
            // textboxCodAccount
            // 
            this.textboxCodAccount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.genericForwarderCashOnDeliveryServiceBindingSource, "AccountNumber", true));
            this.textboxCodAccount.Enabled = false;
            this.textboxCodAccount.Location = new System.Drawing.Point(9, 45);
            this.textboxCodAccount.Name = "textboxCodAccount";
            this.textboxCodAccount.Size = new System.Drawing.Size(176, 20);
            this.textboxCodAccount.TabIndex = 2;
            // 
            // labelCodAccountNo
            // 
            this.labelCodAccountNo.AutoSize = true;
            this.labelCodAccountNo.Location = new System.Drawing.Point(10, 29);
            this.labelCodAccountNo.Name = "labelCodAccountNo";
            this.labelCodAccountNo.Size = new System.Drawing.Size(44, 13);
            this.labelCodAccountNo.TabIndex = 1;
            this.labelCodAccountNo.Text = "Kontonr";
            // 
            // labelCodReference
            // 
            this.labelCodReference.AutoSize = true;
            this.labelCodReference.Location = new System.Drawing.Point(7, 80);
            this.labelCodReference.Name = "labelCodReference";
            this.labelCodReference.Size = new System.Drawing.Size(50, 13);
            this.labelCodReference.TabIndex = 5;
            this.labelCodReference.Text = "Referens";
            // 
            // labelCodAmount
            // 
            this.labelCodAmount.AutoSize = true;
            this.labelCodAmount.Location = new System.Drawing.Point(10, 130);
            this.labelCodAmount.Name = "labelCodAmount";
            this.labelCodAmount.Size = new System.Drawing.Size(40, 13);
            this.labelCodAmount.TabIndex = 9;
            this.labelCodAmount.Text = "Belopp";
            // 
            // labelCodCurrencyCode
            // 
            this.labelCodCurrencyCode.AutoSize = true;
            this.labelCodCurrencyCode.Location = new System.Drawing.Point(188, 130);
            this.labelCodCurrencyCode.Name = "labelCodCurrencyCode";
            this.labelCodCurrencyCode.Size = new System.Drawing.Size(55, 13);
            this.labelCodCurrencyCode.TabIndex = 11;
            this.labelCodCurrencyCode.Text = "Valutakod";
            // 
            // labelCodAccountType
            // 
            this.labelCodAccountType.AutoSize = true;
            this.labelCodAccountType.Location = new System.Drawing.Point(188, 29);
            this.labelCodAccountType.Name = "labelCodAccountType";
            this.labelCodAccountType.Size = new System.Drawing.Size(49, 13);
            this.labelCodAccountType.TabIndex = 3;
            this.labelCodAccountType.Text = "Kontotyp";
            // 
            // labelCodReferenceType
            // 
            this.labelCodReferenceType.AutoSize = true;
            this.labelCodReferenceType.Location = new System.Drawing.Point(188, 80);
            this.labelCodReferenceType.Name = "labelCodReferenceType";
            this.labelCodReferenceType.Size = new System.Drawing.Size(64, 13);
            this.labelCodReferenceType.TabIndex = 7;
            this.labelCodReferenceType.Text = "Referenstyp";
            // 
            // comboCodAccountType
            // 
            this.comboCodAccountType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.genericForwarderCashOnDeliveryServiceBindingSource, "AccountType", true));
            this.comboCodAccountType.Enabled = false;
            this.comboCodAccountType.FormattingEnabled = true;
            this.comboCodAccountType.Location = new System.Drawing.Point(191, 44);
            this.comboCodAccountType.Name = "comboCodAccountType";
            this.comboCodAccountType.Size = new System.Drawing.Size(181, 21);
            this.comboCodAccountType.TabIndex = 4;
            // 
            // comboCodReferenceType
            // 
            this.comboCodReferenceType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.genericForwarderCashOnDeliveryServiceBindingSource, "ReferenceType", true));
            this.comboCodReferenceType.Enabled = false;
            this.comboCodReferenceType.FormattingEnabled = true;
            this.comboCodReferenceType.Location = new System.Drawing.Point(191, 95);
            this.comboCodReferenceType.Name = "comboCodReferenceType";
            this.comboCodReferenceType.Size = new System.Drawing.Size(181, 21);
            this.comboCodReferenceType.TabIndex = 8;
            // 
            // checkBoxAktivera
            // 
            this.checkBoxAktivera.AutoSize = true;
            this.checkBoxAktivera.Location = new System.Drawing.Point(9, 9);
            this.checkBoxAktivera.Name = "checkBoxAktivera";
            this.checkBoxAktivera.Size = new System.Drawing.Size(65, 17);
            this.checkBoxAktivera.TabIndex = 0;
            this.checkBoxAktivera.Text = "Aktivera";
            this.checkBoxAktivera.UseVisualStyleBackColor = true;
            this.checkBoxAktivera.CheckedChanged += new System.EventHandler(this.checkBoxAktivera_CheckedChanged);
            // 
            // CtrlGenericServiceAdvancedPayment2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxAktivera);
            this.Controls.Add(this.comboCodReferenceType);
            this.Controls.Add(this.comboCodAccountType);
            this.Controls.Add(this.labelCodReferenceType);
            this.Controls.Add(this.labelCodAccountType);
            this.Controls.Add(this.labelCodCurrencyCode);
            this.Controls.Add(this.labelCodAmount);
            this.Controls.Add(this.labelCodReference);
            this.Controls.Add(this.labelCodAccountNo);
            this.Controls.Add(this.textboxCodAccount);
            this.Controls.Add(this.textboxCodReference);
            this.Controls.Add(this.textboxCodCurrency);
            this.Controls.Add(this.textboxCodAmount);
            this.Name = "CtrlGenericServiceAdvancedPayment2";
            this.Size = new System.Drawing.Size(378, 173);
            ((System.ComponentModel.ISupportInitialize)(this.genericForwarderCashOnDeliveryServiceBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource genericForwarderCashOnDeliveryServiceBindingSource;
        private System.Windows.Forms.TextBox textboxCodAmount;
        private System.Windows.Forms.TextBox textboxCodCurrency;
        private System.Windows.Forms.TextBox textboxCodReference;
        private System.Windows.Forms.TextBox textboxCodAccount;
        private System.Windows.Forms.Label labelCodAccountNo;
        private System.Windows.Forms.Label labelCodReference;
        private System.Windows.Forms.Label labelCodAmount;
        private System.Windows.Forms.Label labelCodCurrencyCode;
        private System.Windows.Forms.Label labelCodAccountType;
        private System.Windows.Forms.Label labelCodReferenceType;
        private System.Windows.Forms.ComboBox comboCodAccountType;
        private System.Windows.Forms.ComboBox comboCodReferenceType;
        private System.Windows.Forms.CheckBox checkBoxAktivera;
    }
}
