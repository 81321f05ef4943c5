namespace Fraktexport.Dialogs
{
    partial class FormTraceOrder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.OrderNoLabel = new System.Windows.Forms.Label();
            this.TBOrderNo = new System.Windows.Forms.TextBox();
            this.SearchBtn = new System.Windows.Forms.Button();
            this.DGKolli = new System.Windows.Forms.DataGridView();
            this.ColKolliNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIdentity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColShipmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPackageType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloseBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGKolli)).BeginInit();
            this.SuspendLayout();
            // 
            // OrderNoLabel
            // 
            this.OrderNoLabel.AutoSize = true;
            this.OrderNoLabel.Location = new System.Drawing.Point(12, 16);
            this.OrderNoLabel.Name = "OrderNoLabel";
            this.OrderNoLabel.Size = new System.Drawing.Size(77, 15);
            this.OrderNoLabel.TabIndex = 0;
            this.OrderNoLabel.Text = "&Ordernummer";
            // 
            // TBOrderNo
            // 
            this.TBOrderNo.Location = new System.Drawing.Point(110, 12);
            this.TBOrderNo.Name = "TBOrderNo";
            this.TBOrderNo.Size = new System.Drawing.Size(120, 23);
            this.TBOrderNo.TabIndex = 1;
            this.TBOrderNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TBOrderNo_KeyUp);
            // 
            // SearchBtn
            // 
            this.SearchBtn.Location = new System.Drawing.Point(236, 8);
            this.SearchBtn.Name = "SearchBtn";
            this.SearchBtn.Size = new System.Drawing.Size(90, 30);
            this.SearchBtn.TabIndex = 2;
            this.SearchBtn.Text = "&Sök";
            this.SearchBtn.UseVisualStyleBackColor = true;
            this.SearchBtn.Click += new System.EventHandler(this.SearchBtn_Click);
            // 
            // DGKolli
            // 
            this.DGKolli.AllowUserToAddRows = false;
            this.DGKolli.AllowUserToDeleteRows = false;
            this.DGKolli.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGKolli.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGKolli.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColKolliNo,
            this.ColIdentity,
            this.ColShipmentNo,
            this.ColPackageType,
            this.ColWeight,
            this.ColStatus});
            this.DGKolli.Location = new System.Drawing.Point(12, 44);
            this.DGKolli.Name = "DGKolli";
            this.DGKolli.ReadOnly = true;
            this.DGKolli.RowHeadersVisible = false;
            this.DGKolli.Size = new System.Drawing.Size(760, 320);
            this.DGKolli.TabIndex = 3;
            // 
            // ColKolliNo
            // 
            this.ColKolliNo.HeaderText = "Kolli";
            this.ColKolliNo.Name = "ColKolliNo";
            this.ColKolliNo.ReadOnly = true;
            this.ColKolliNo.Width = 50;
            // 
            // ColIdentity
            // 
            this.ColIdentity.HeaderText = "Kollinummer";
            this.ColIdentity.Name = "ColIdentity";
            this.ColIdentity.ReadOnly = true;
            this.ColIdentity.Width = 150;
            // 
            // ColShipmentNo
            // 
            this.ColShipmentNo.HeaderText = "Sändningsnummer";
            this.ColShipmentNo.Name = "ColShipmentNo";
            this.ColShipmentNo.ReadOnly = true;
            this.ColShipmentNo.Width = 150;
            // 
            // ColPackageType
            // 
            this.ColPackageType.HeaderText = "Kollislag";
            this.ColPackageType.Name = "ColPackageType";
            this.ColPackageType.ReadOnly = true;
            this.ColPackageType.Width = 80;
            // 
            // ColWeight
            // 
            this.ColWeight.HeaderText = "Vikt";
            this.ColWeight.Name = "ColWeight";
            this.ColWeight.ReadOnly = true;
            this.ColWeight.Width = 70;
            // 
            // ColStatus
            // 
            this.ColStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColStatus.HeaderText = "Status";
            this.ColStatus.Name = "ColStatus";
            this.ColStatus.ReadOnly = true;
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point(682, 370);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(90, 30);
            this.CloseBtn.TabIndex = 4;
            this.CloseBtn.Text = "Stäng";
            this.CloseBtn.UseVisualStyleBackColor = true;
            // 
            // FormTraceOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(784, 412);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.DGKolli);
            this.Controls.Add(this.SearchBtn);
            this.Controls.Add(this.TBOrderNo);
            this.Controls.Add(this.OrderNoLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "FormTraceOrder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spåra sändning";
            this.Load += new System.EventHandler(this.FormTraceOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGKolli)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label OrderNoLabel;
        private System.Windows.Forms.TextBox TBOrderNo;
        private System.Windows.Forms.Button SearchBtn;
        private System.Windows.Forms.DataGridView DGKolli;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColKolliNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIdentity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColShipmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPackageType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColStatus;
        private System.Windows.Forms.Button CloseBtn;
    }
}
