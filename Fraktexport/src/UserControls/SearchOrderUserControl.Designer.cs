namespace Fraktexport.UserControls {
    partial class SearchOrderUserControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            this.numericUpDownMaxSearchHits = new System.Windows.Forms.NumericUpDown();
            this.DispatcherLabel = new System.Windows.Forms.Label();
            this.MaxNumHitsLabel = new System.Windows.Forms.Label();
            this.OrderNumberLabel = new System.Windows.Forms.Label();
            this.TypeOfSearchLabel = new System.Windows.Forms.Label();
            this.typeOfSearchCombobox = new System.Windows.Forms.ComboBox();
            this.OptionsPanel = new System.Windows.Forms.Panel();
            this.checkBoxCancelled = new System.Windows.Forms.CheckBox();
            this.checkBoxInvoice = new System.Windows.Forms.CheckBox();
            this.checkBoxNotDone = new System.Windows.Forms.CheckBox();
            this.checkBoxExtraDoc = new System.Windows.Forms.CheckBox();
            this.checkBoxDeliveryNote = new System.Windows.Forms.CheckBox();
            this.checkBoxPicklist = new System.Windows.Forms.CheckBox();
            this.checkBoxOrderAck = new System.Windows.Forms.CheckBox();
            this.checkBoxBackOrder = new System.Windows.Forms.CheckBox();
            this.checkBoxDelivered = new System.Windows.Forms.CheckBox();
            this.dispatchersCombobox = new System.Windows.Forms.ComboBox();
            this.TBOrdernr = new System.Windows.Forms.TextBox();
            this.bindingSourceSearch = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSearchHits)).BeginInit();
            this.OptionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSelectAll.AutoSize = true;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(5, 96);
            this.checkBoxSelectAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(56, 25);
            this.checkBoxSelectAll.TabIndex = 7;
            this.checkBoxSelectAll.Text = "Välj alla";
            this.checkBoxSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // numericUpDownMaxSearchHits
            // 
            this.numericUpDownMaxSearchHits.Location = new System.Drawing.Point(172, 96);
            this.numericUpDownMaxSearchHits.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numericUpDownMaxSearchHits.Name = "numericUpDownMaxSearchHits";
            this.numericUpDownMaxSearchHits.Size = new System.Drawing.Size(66, 23);
            this.numericUpDownMaxSearchHits.TabIndex = 9;
            // 
            // DispatcherLabel
            // 
            this.DispatcherLabel.AutoSize = true;
            this.DispatcherLabel.Location = new System.Drawing.Point(1, 38);
            this.DispatcherLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DispatcherLabel.Name = "DispatcherLabel";
            this.DispatcherLabel.Size = new System.Drawing.Size(51, 15);
            this.DispatcherLabel.TabIndex = 2;
            this.DispatcherLabel.Text = "Speditör";
            // 
            // MaxNumHitsLabel
            // 
            this.MaxNumHitsLabel.AutoSize = true;
            this.MaxNumHitsLabel.Location = new System.Drawing.Point(83, 100);
            this.MaxNumHitsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MaxNumHitsLabel.Name = "MaxNumHitsLabel";
            this.MaxNumHitsLabel.Size = new System.Drawing.Size(83, 15);
            this.MaxNumHitsLabel.TabIndex = 8;
            this.MaxNumHitsLabel.Text = "Max sökträffar";
            // 
            // OrderNumberLabel
            // 
            this.OrderNumberLabel.AutoSize = true;
            this.OrderNumberLabel.Location = new System.Drawing.Point(1, 69);
            this.OrderNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OrderNumberLabel.Name = "OrderNumberLabel";
            this.OrderNumberLabel.Size = new System.Drawing.Size(48, 15);
            this.OrderNumberLabel.TabIndex = 4;
            this.OrderNumberLabel.Text = "Ordernr";
            // 
            // TypeOfSearchLabel
            // 
            this.TypeOfSearchLabel.AutoSize = true;
            this.TypeOfSearchLabel.Location = new System.Drawing.Point(1, 5);
            this.TypeOfSearchLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TypeOfSearchLabel.Name = "TypeOfSearchLabel";
            this.TypeOfSearchLabel.Size = new System.Drawing.Size(51, 15);
            this.TypeOfSearchLabel.TabIndex = 0;
            this.TypeOfSearchLabel.Text = "Ordning";
            // 
            // typeOfSearchCombobox
            // 
            this.typeOfSearchCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeOfSearchCombobox.FormattingEnabled = true;
            this.typeOfSearchCombobox.Location = new System.Drawing.Point(59, 3);
            this.typeOfSearchCombobox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.typeOfSearchCombobox.Name = "typeOfSearchCombobox";
            this.typeOfSearchCombobox.Size = new System.Drawing.Size(178, 23);
            this.typeOfSearchCombobox.TabIndex = 1;
            // 
            // OptionsPanel
            // 
            this.OptionsPanel.Controls.Add(this.checkBoxCancelled);
            this.OptionsPanel.Controls.Add(this.checkBoxInvoice);
            this.OptionsPanel.Controls.Add(this.checkBoxNotDone);
            this.OptionsPanel.Controls.Add(this.checkBoxExtraDoc);
            this.OptionsPanel.Controls.Add(this.checkBoxDeliveryNote);
            this.OptionsPanel.Controls.Add(this.checkBoxPicklist);
            this.OptionsPanel.Controls.Add(this.checkBoxOrderAck);
            this.OptionsPanel.Controls.Add(this.checkBoxBackOrder);
            this.OptionsPanel.Controls.Add(this.checkBoxDelivered);
            this.OptionsPanel.Location = new System.Drawing.Point(253, 1);
            this.OptionsPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.OptionsPanel.Name = "OptionsPanel";
            this.OptionsPanel.Size = new System.Drawing.Size(304, 89);
            this.OptionsPanel.TabIndex = 6;
            // 
            // checkBoxCancelled
            // 
            this.checkBoxCancelled.AutoSize = true;
            this.checkBoxCancelled.Checked = true;
            this.checkBoxCancelled.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxCancelled.Location = new System.Drawing.Point(104, 62);
            this.checkBoxCancelled.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxCancelled.Name = "checkBoxCancelled";
            this.checkBoxCancelled.Size = new System.Drawing.Size(82, 19);
            this.checkBoxCancelled.TabIndex = 7;
            this.checkBoxCancelled.Text = "Makulerad";
            this.checkBoxCancelled.ThreeState = true;
            this.checkBoxCancelled.UseVisualStyleBackColor = true;
            // 
            // checkBoxInvoice
            // 
            this.checkBoxInvoice.AutoSize = true;
            this.checkBoxInvoice.Checked = true;
            this.checkBoxInvoice.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxInvoice.Location = new System.Drawing.Point(204, 9);
            this.checkBoxInvoice.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxInvoice.Name = "checkBoxInvoice";
            this.checkBoxInvoice.Size = new System.Drawing.Size(82, 19);
            this.checkBoxInvoice.TabIndex = 2;
            this.checkBoxInvoice.Text = "Fakturerad";
            this.checkBoxInvoice.ThreeState = true;
            this.checkBoxInvoice.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotDone
            // 
            this.checkBoxNotDone.AutoSize = true;
            this.checkBoxNotDone.Checked = true;
            this.checkBoxNotDone.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxNotDone.Location = new System.Drawing.Point(104, 9);
            this.checkBoxNotDone.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxNotDone.Name = "checkBoxNotDone";
            this.checkBoxNotDone.Size = new System.Drawing.Size(57, 19);
            this.checkBoxNotDone.TabIndex = 1;
            this.checkBoxNotDone.Text = "Ej klar";
            this.checkBoxNotDone.ThreeState = true;
            // 
            // checkBoxExtraDoc
            // 
            this.checkBoxExtraDoc.AutoSize = true;
            this.checkBoxExtraDoc.Checked = true;
            this.checkBoxExtraDoc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxExtraDoc.Location = new System.Drawing.Point(4, 36);
            this.checkBoxExtraDoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxExtraDoc.Name = "checkBoxExtraDoc";
            this.checkBoxExtraDoc.Size = new System.Drawing.Size(78, 19);
            this.checkBoxExtraDoc.TabIndex = 3;
            this.checkBoxExtraDoc.Text = "Extra dok.";
            this.checkBoxExtraDoc.ThreeState = true;
            this.checkBoxExtraDoc.UseVisualStyleBackColor = true;
            // 
            // checkBoxDeliveryNote
            // 
            this.checkBoxDeliveryNote.AutoSize = true;
            this.checkBoxDeliveryNote.Checked = true;
            this.checkBoxDeliveryNote.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxDeliveryNote.Location = new System.Drawing.Point(204, 62);
            this.checkBoxDeliveryNote.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxDeliveryNote.Name = "checkBoxDeliveryNote";
            this.checkBoxDeliveryNote.Size = new System.Drawing.Size(78, 19);
            this.checkBoxDeliveryNote.TabIndex = 8;
            this.checkBoxDeliveryNote.Text = "Följesedel";
            this.checkBoxDeliveryNote.ThreeState = true;
            this.checkBoxDeliveryNote.UseVisualStyleBackColor = true;
            // 
            // checkBoxPicklist
            // 
            this.checkBoxPicklist.AutoSize = true;
            this.checkBoxPicklist.Checked = true;
            this.checkBoxPicklist.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxPicklist.Location = new System.Drawing.Point(204, 36);
            this.checkBoxPicklist.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxPicklist.Name = "checkBoxPicklist";
            this.checkBoxPicklist.Size = new System.Drawing.Size(76, 19);
            this.checkBoxPicklist.TabIndex = 5;
            this.checkBoxPicklist.Text = "Plocklista";
            this.checkBoxPicklist.ThreeState = true;
            this.checkBoxPicklist.UseVisualStyleBackColor = true;
            // 
            // checkBoxOrderAck
            // 
            this.checkBoxOrderAck.AutoSize = true;
            this.checkBoxOrderAck.Checked = true;
            this.checkBoxOrderAck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxOrderAck.Location = new System.Drawing.Point(104, 36);
            this.checkBoxOrderAck.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxOrderAck.Name = "checkBoxOrderAck";
            this.checkBoxOrderAck.Size = new System.Drawing.Size(75, 19);
            this.checkBoxOrderAck.TabIndex = 4;
            this.checkBoxOrderAck.Text = "Utskriven";
            this.checkBoxOrderAck.ThreeState = true;
            this.checkBoxOrderAck.UseVisualStyleBackColor = true;
            // 
            // checkBoxBackOrder
            // 
            this.checkBoxBackOrder.AutoSize = true;
            this.checkBoxBackOrder.Checked = true;
            this.checkBoxBackOrder.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxBackOrder.Location = new System.Drawing.Point(4, 62);
            this.checkBoxBackOrder.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxBackOrder.Name = "checkBoxBackOrder";
            this.checkBoxBackOrder.Size = new System.Drawing.Size(76, 19);
            this.checkBoxBackOrder.TabIndex = 6;
            this.checkBoxBackOrder.Text = "Restorder";
            this.checkBoxBackOrder.ThreeState = true;
            this.checkBoxBackOrder.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelivered
            // 
            this.checkBoxDelivered.AutoSize = true;
            this.checkBoxDelivered.Checked = true;
            this.checkBoxDelivered.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxDelivered.Location = new System.Drawing.Point(4, 8);
            this.checkBoxDelivered.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxDelivered.Name = "checkBoxDelivered";
            this.checkBoxDelivered.Size = new System.Drawing.Size(77, 19);
            this.checkBoxDelivered.TabIndex = 0;
            this.checkBoxDelivered.Text = "Levererad";
            this.checkBoxDelivered.ThreeState = true;
            this.checkBoxDelivered.UseVisualStyleBackColor = true;
            // 
            // dispatchersCombobox
            // 
            this.dispatchersCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dispatchersCombobox.FormattingEnabled = true;
            this.dispatchersCombobox.Location = new System.Drawing.Point(59, 35);
            this.dispatchersCombobox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dispatchersCombobox.Name = "dispatchersCombobox";
            this.dispatchersCombobox.Size = new System.Drawing.Size(178, 23);
            this.dispatchersCombobox.TabIndex = 3;
            // 
            // TBOrdernr
            // 
            this.TBOrdernr.Location = new System.Drawing.Point(59, 66);
            this.TBOrdernr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TBOrdernr.Name = "TBOrdernr";
            this.TBOrdernr.Size = new System.Drawing.Size(178, 23);
            this.TBOrdernr.TabIndex = 5;
            // 
            // SearchOrderUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxSelectAll);
            this.Controls.Add(this.numericUpDownMaxSearchHits);
            this.Controls.Add(this.DispatcherLabel);
            this.Controls.Add(this.MaxNumHitsLabel);
            this.Controls.Add(this.OrderNumberLabel);
            this.Controls.Add(this.TypeOfSearchLabel);
            this.Controls.Add(this.typeOfSearchCombobox);
            this.Controls.Add(this.OptionsPanel);
            this.Controls.Add(this.dispatchersCombobox);
            this.Controls.Add(this.TBOrdernr);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "SearchOrderUserControl";
            this.Size = new System.Drawing.Size(570, 127);
            this.Load += new System.EventHandler(this.SearchOrderUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSearchHits)).EndInit();
            this.OptionsPanel.ResumeLayout(false);
            this.OptionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox checkBoxSelectAll;
        public System.Windows.Forms.NumericUpDown numericUpDownMaxSearchHits;
        private System.Windows.Forms.Label DispatcherLabel;
        private System.Windows.Forms.Label MaxNumHitsLabel;
        private System.Windows.Forms.Label OrderNumberLabel;
        private System.Windows.Forms.Label TypeOfSearchLabel;
        public System.Windows.Forms.ComboBox typeOfSearchCombobox;
        private System.Windows.Forms.Panel OptionsPanel;
        public System.Windows.Forms.CheckBox checkBoxCancelled;
        public System.Windows.Forms.CheckBox checkBoxInvoice;
        public System.Windows.Forms.CheckBox checkBoxNotDone;
        public System.Windows.Forms.CheckBox checkBoxExtraDoc;
        public System.Windows.Forms.CheckBox checkBoxDeliveryNote;
        public System.Windows.Forms.CheckBox checkBoxPicklist;
        public System.Windows.Forms.CheckBox checkBoxOrderAck;
        public System.Windows.Forms.CheckBox checkBoxBackOrder;
        public System.Windows.Forms.CheckBox checkBoxDelivered;
        public System.Windows.Forms.ComboBox dispatchersCombobox;
        public System.Windows.Forms.TextBox TBOrdernr;
        private System.Windows.Forms.BindingSource bindingSourceSearch;
    }
}
