namespace Fraktexport.Dialogs
{
    partial class SplitDangerousGoodsRowDetailsDialog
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
            this.components = new System.ComponentModel.Container();
            this.NumRowsLabel = new System.Windows.Forms.Label();
            this.NumRowsTB = new System.Windows.Forms.TextBox();
            this.SplitRowBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.DesiredPcsPerRowLabel = new System.Windows.Forms.Label();
            this.DesiredPcsPerRowTB = new System.Windows.Forms.TextBox();
            this.ArgsBS = new System.Windows.Forms.BindingSource(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.ArgsBS)).BeginInit();
            this.SuspendLayout();

            // 
            // NumRowsLabel
            // 
            this.NumRowsLabel.AutoSize = true;
            this.NumRowsLabel.Location = new System.Drawing.Point(12, 12);
            this.NumRowsLabel.Name = "NumRowsLabel";
            this.NumRowsLabel.Size = new System.Drawing.Size(147, 15);
            this.NumRowsLabel.TabIndex = 0;
            this.NumRowsLabel.Text = "&Antal rader att dela upp till";
            // 
            // NumRowsTB
            // 
            this.NumRowsTB.Location = new System.Drawing.Point(15, 29);
            this.NumRowsTB.Name = "NumRowsTB";
            this.NumRowsTB.Size = new System.Drawing.Size(100, 23);
            this.NumRowsTB.TabIndex = 1;
            // 
            // SplitRowBtn
            // 
            this.SplitRowBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitRowBtn.Location = new System.Drawing.Point(36, 94);
            this.SplitRowBtn.Name = "SplitRowBtn";
            this.SplitRowBtn.Size = new System.Drawing.Size(90, 30);
            this.SplitRowBtn.TabIndex = 12;
            this.SplitRowBtn.Text = "&Dela upp";
            this.SplitRowBtn.UseVisualStyleBackColor = true;
            this.SplitRowBtn.Click += new System.EventHandler(this.SplitRowBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(132, 94);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(90, 30);
            this.CancelBtn.TabIndex = 13;
            this.CancelBtn.Text = "Avbryt";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // DesiredPcsPerRowLabel
            // 
            this.DesiredPcsPerRowLabel.AutoSize = true;
            this.DesiredPcsPerRowLabel.Location = new System.Drawing.Point(12, 60);
            this.DesiredPcsPerRowLabel.Name = "DesiredPcsPerRowLabel";
            this.DesiredPcsPerRowLabel.Size = new System.Drawing.Size(113, 15);
            this.DesiredPcsPerRowLabel.TabIndex = 2;
            this.DesiredPcsPerRowLabel.Text = "Önskat antal per rad";
            // 
            // DesiredPcsPerRowTB
            // 
            this.DesiredPcsPerRowTB.Location = new System.Drawing.Point(15, 78);
            this.DesiredPcsPerRowTB.Name = "DesiredPcsPerRowTB";
            this.DesiredPcsPerRowTB.Size = new System.Drawing.Size(100, 23);
            this.DesiredPcsPerRowTB.TabIndex = 3;

            // 
            // SplitDangerousGoodsRowDetailsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(234, 136);
            this.Controls.Add(this.DesiredPcsPerRowTB);
            this.Controls.Add(this.DesiredPcsPerRowLabel);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.SplitRowBtn);
            this.Controls.Add(this.NumRowsTB);
            this.Controls.Add(this.NumRowsLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplitDangerousGoodsRowDetailsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dela upp farligt godsrad";
            this.Load += new System.EventHandler(this.SplitDangerousGoodsRowDetailsDialog_Load);

            ((System.ComponentModel.ISupportInitialize)(this.ArgsBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label NumRowsLabel;
        private System.Windows.Forms.TextBox NumRowsTB;
        private System.Windows.Forms.Button SplitRowBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Label DesiredPcsPerRowLabel;
        private System.Windows.Forms.TextBox DesiredPcsPerRowTB;
        private System.Windows.Forms.BindingSource ArgsBS;
    }
}
