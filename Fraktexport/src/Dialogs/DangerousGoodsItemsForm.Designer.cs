namespace Fraktexport.Dialogs
{
    partial class DangerousGoodsItemsForm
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
            this.OrderRowsLabel = new System.Windows.Forms.Label();
            this.CBOrderRows = new System.Windows.Forms.ComboBox();
            this.OrderRowsBS = new System.Windows.Forms.BindingSource(this.components);
            this.AddFromOrderRowBtn = new System.Windows.Forms.Button();
            this.DGItems = new Fraktexport.gui.BoundDataGridView();
            this.ItemsBS = new System.Windows.Forms.BindingSource(this.components);
            this.SplitRowBtn = new System.Windows.Forms.Button();
            this.ImportBtn = new System.Windows.Forms.Button();
            this.SaveAsArticleBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.OrderRowsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsBS)).BeginInit();
            this.SuspendLayout();
            // 
            // OrderRowsLabel
            // 
            this.OrderRowsLabel.AutoSize = true;
            this.OrderRowsLabel.Location = new System.Drawing.Point(12, 16);
            this.OrderRowsLabel.Name = "OrderRowsLabel";
            this.OrderRowsLabel.Size = new System.Drawing.Size(62, 15);
            this.OrderRowsLabel.TabIndex = 0;
            this.OrderRowsLabel.Text = "&Orderrad";
            // 
            // CBOrderRows
            // 
            this.CBOrderRows.DataSource = this.OrderRowsBS;
            this.CBOrderRows.DisplayMember = "ArticleNo";
            this.CBOrderRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBOrderRows.Location = new System.Drawing.Point(90, 12);
            this.CBOrderRows.Name = "CBOrderRows";
            this.CBOrderRows.Size = new System.Drawing.Size(200, 23);
            this.CBOrderRows.TabIndex = 1;
            // 
            // OrderRowsBS
            // 
            this.OrderRowsBS.DataSource = typeof(Fraktexport.Dialogs.DangerousRowsItem);
            // 
            // AddFromOrderRowBtn
            // 
            this.AddFromOrderRowBtn.Location = new System.Drawing.Point(296, 8);
            this.AddFromOrderRowBtn.Name = "AddFromOrderRowBtn";
            this.AddFromOrderRowBtn.Size = new System.Drawing.Size(90, 30);
            this.AddFromOrderRowBtn.TabIndex = 2;
            this.AddFromOrderRowBtn.Text = "&Lägg till";
            this.AddFromOrderRowBtn.UseVisualStyleBackColor = true;
            this.AddFromOrderRowBtn.Click += new System.EventHandler(this.AddFromOrderRowBtn_Click);
            // 
            // DGItems
            // 
            this.DGItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGItems.DataSource = this.ItemsBS;
            this.DGItems.Location = new System.Drawing.Point(12, 44);
            this.DGItems.Name = "DGItems";
            this.DGItems.Size = new System.Drawing.Size(860, 360);
            this.DGItems.TabIndex = 3;
            // 
            // ItemsBS
            // 
            this.ItemsBS.DataSource = typeof(Fraktexport.Models.DangerousGoodsItemModel);
            // 
            // SplitRowBtn
            // 
            this.SplitRowBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SplitRowBtn.Location = new System.Drawing.Point(12, 410);
            this.SplitRowBtn.Name = "SplitRowBtn";
            this.SplitRowBtn.Size = new System.Drawing.Size(110, 30);
            this.SplitRowBtn.TabIndex = 4;
            this.SplitRowBtn.Text = "&Dela upp rad";
            this.SplitRowBtn.UseVisualStyleBackColor = true;
            this.SplitRowBtn.Click += new System.EventHandler(this.SplitRowBtn_Click);
            // 
            // ImportBtn
            // 
            this.ImportBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImportBtn.Location = new System.Drawing.Point(128, 410);
            this.ImportBtn.Name = "ImportBtn";
            this.ImportBtn.Size = new System.Drawing.Size(140, 30);
            this.ImportBtn.TabIndex = 5;
            this.ImportBtn.Text = "&Importera från Excel";
            this.ImportBtn.UseVisualStyleBackColor = true;
            this.ImportBtn.Click += new System.EventHandler(this.ImportBtn_Click);
            // 
            // SaveAsArticleBtn
            // 
            this.SaveAsArticleBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveAsArticleBtn.Location = new System.Drawing.Point(274, 410);
            this.SaveAsArticleBtn.Name = "SaveAsArticleBtn";
            this.SaveAsArticleBtn.Size = new System.Drawing.Size(130, 30);
            this.SaveAsArticleBtn.TabIndex = 6;
            this.SaveAsArticleBtn.Text = "Spara som &artikel";
            this.SaveAsArticleBtn.UseVisualStyleBackColor = true;
            this.SaveAsArticleBtn.Click += new System.EventHandler(this.SaveAsArticleBtn_Click);
            // 
            // OKBtn
            // 
            this.OKBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(686, 410);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(90, 30);
            this.OKBtn.TabIndex = 7;
            this.OKBtn.Text = "&Spara";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(782, 410);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(90, 30);
            this.CancelBtn.TabIndex = 8;
            this.CancelBtn.Text = "Avbryt";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Excel (*.xlsx)|*.xlsx";
            this.openFileDialog1.Title = "Importera farligt gods";
            // 
            // DangerousGoodsItemsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(884, 452);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.SaveAsArticleBtn);
            this.Controls.Add(this.ImportBtn);
            this.Controls.Add(this.SplitRowBtn);
            this.Controls.Add(this.DGItems);
            this.Controls.Add(this.AddFromOrderRowBtn);
            this.Controls.Add(this.CBOrderRows);
            this.Controls.Add(this.OrderRowsLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "DangerousGoodsItemsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Farligt gods";
            this.Load += new System.EventHandler(this.DangerousGoodsItemsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.OrderRowsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label OrderRowsLabel;
        private System.Windows.Forms.ComboBox CBOrderRows;
        private System.Windows.Forms.BindingSource OrderRowsBS;
        private System.Windows.Forms.Button AddFromOrderRowBtn;
        private Fraktexport.gui.BoundDataGridView DGItems;
        private System.Windows.Forms.BindingSource ItemsBS;
        private System.Windows.Forms.Button SplitRowBtn;
        private System.Windows.Forms.Button ImportBtn;
        private System.Windows.Forms.Button SaveAsArticleBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
