namespace Fraktexport.Dialogs
{
    partial class FormSettings2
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.SettingsPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.DispatcherFieldLabel = new System.Windows.Forms.Label();
            this.CBDispatcherField = new System.Windows.Forms.ComboBox();
            this.PriceQuoteFieldLabel = new System.Windows.Forms.Label();
            this.CBPriceQuoteField = new System.Windows.Forms.ComboBox();
            this.tabPageVisma = new System.Windows.Forms.TabPage();
            this.vismaSettingsControl1 = new Fraktexport.UserControls.VismaSettingsControl();
            this.tabPageDispatchers = new System.Windows.Forms.TabPage();
            this.DispatcherPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.panelDispatcher = new System.Windows.Forms.Panel();
            this.DispatcherCodeLabel = new System.Windows.Forms.Label();
            this.CBDispatcherCode = new System.Windows.Forms.ComboBox();
            this.LogtradeProductLabel = new System.Windows.Forms.Label();
            this.CBLogtradeProduct = new System.Windows.Forms.ComboBox();
            this.panelDispatcherList = new System.Windows.Forms.Panel();
            this.LBDispatchers = new System.Windows.Forms.ListBox();
            this.DispatchersBS = new System.Windows.Forms.BindingSource(this.components);
            this.AddDispatcherBtn = new System.Windows.Forms.Button();
            this.RemoveDispatcherBtn = new System.Windows.Forms.Button();
            this.tabPageDangerous = new System.Windows.Forms.TabPage();
            this.DangerousPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.panelArticleList = new System.Windows.Forms.Panel();
            this.TVDangerousArticles = new System.Windows.Forms.TreeView();
            this.AddArticleBtn = new System.Windows.Forms.Button();
            this.RemoveArticleBtn = new System.Windows.Forms.Button();
            this.ImportArticlesBtn = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.panelGeneral.SuspendLayout();
            this.tabPageVisma.SuspendLayout();
            this.tabPageDispatchers.SuspendLayout();
            this.panelDispatcher.SuspendLayout();
            this.panelDispatcherList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DispatchersBS)).BeginInit();
            this.tabPageDangerous.SuspendLayout();
            this.panelArticleList.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageVisma);
            this.tabControl1.Controls.Add(this.tabPageDispatchers);
            this.tabControl1.Controls.Add(this.tabPageDangerous);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 515);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.SettingsPropertyGrid);
            this.tabPageGeneral.Controls.Add(this.panelGeneral);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 24);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(776, 487);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "Allmänt";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // SettingsPropertyGrid
            // 
            this.SettingsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SettingsPropertyGrid.Location = new System.Drawing.Point(3, 73);
            this.SettingsPropertyGrid.Name = "SettingsPropertyGrid";
            this.SettingsPropertyGrid.Size = new System.Drawing.Size(770, 411);
            this.SettingsPropertyGrid.TabIndex = 1;
            // 
            // panelGeneral
            // 
            this.panelGeneral.Controls.Add(this.DispatcherFieldLabel);
            this.panelGeneral.Controls.Add(this.CBDispatcherField);
            this.panelGeneral.Controls.Add(this.PriceQuoteFieldLabel);
            this.panelGeneral.Controls.Add(this.CBPriceQuoteField);
            this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGeneral.Location = new System.Drawing.Point(3, 3);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(770, 70);
            this.panelGeneral.TabIndex = 0;
            // 
            // DispatcherFieldLabel
            // 
            this.DispatcherFieldLabel.AutoSize = true;
            this.DispatcherFieldLabel.Location = new System.Drawing.Point(6, 9);
            this.DispatcherFieldLabel.Name = "DispatcherFieldLabel";
            this.DispatcherFieldLabel.Size = new System.Drawing.Size(170, 15);
            this.DispatcherFieldLabel.TabIndex = 0;
            this.DispatcherFieldLabel.Text = "Speditörsmappning läses från";
            // 
            // CBDispatcherField
            // 
            this.CBDispatcherField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBDispatcherField.Location = new System.Drawing.Point(200, 6);
            this.CBDispatcherField.Name = "CBDispatcherField";
            this.CBDispatcherField.Size = new System.Drawing.Size(250, 23);
            this.CBDispatcherField.TabIndex = 1;
            // 
            // PriceQuoteFieldLabel
            // 
            this.PriceQuoteFieldLabel.AutoSize = true;
            this.PriceQuoteFieldLabel.Location = new System.Drawing.Point(6, 40);
            this.PriceQuoteFieldLabel.Name = "PriceQuoteFieldLabel";
            this.PriceQuoteFieldLabel.Size = new System.Drawing.Size(150, 15);
            this.PriceQuoteFieldLabel.TabIndex = 2;
            this.PriceQuoteFieldLabel.Text = "Prisförfrågan skrivs till";
            // 
            // CBPriceQuoteField
            // 
            this.CBPriceQuoteField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPriceQuoteField.Location = new System.Drawing.Point(200, 37);
            this.CBPriceQuoteField.Name = "CBPriceQuoteField";
            this.CBPriceQuoteField.Size = new System.Drawing.Size(250, 23);
            this.CBPriceQuoteField.TabIndex = 3;
            // 
            // tabPageVisma
            // 
            this.tabPageVisma.Controls.Add(this.vismaSettingsControl1);
            this.tabPageVisma.Location = new System.Drawing.Point(4, 24);
            this.tabPageVisma.Name = "tabPageVisma";
            this.tabPageVisma.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVisma.Size = new System.Drawing.Size(776, 487);
            this.tabPageVisma.TabIndex = 1;
            this.tabPageVisma.Text = "Visma";
            this.tabPageVisma.UseVisualStyleBackColor = true;
            // 
            // vismaSettingsControl1
            // 
            this.vismaSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vismaSettingsControl1.Location = new System.Drawing.Point(3, 3);
            this.vismaSettingsControl1.Name = "vismaSettingsControl1";
            this.vismaSettingsControl1.Size = new System.Drawing.Size(770, 481);
            this.vismaSettingsControl1.TabIndex = 0;
            // 
            // tabPageDispatchers
            // 
            this.tabPageDispatchers.Controls.Add(this.DispatcherPropertyGrid);
            this.tabPageDispatchers.Controls.Add(this.panelDispatcher);
            this.tabPageDispatchers.Controls.Add(this.panelDispatcherList);
            this.tabPageDispatchers.Location = new System.Drawing.Point(4, 24);
            this.tabPageDispatchers.Name = "tabPageDispatchers";
            this.tabPageDispatchers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDispatchers.Size = new System.Drawing.Size(776, 487);
            this.tabPageDispatchers.TabIndex = 2;
            this.tabPageDispatchers.Text = "Speditörer";
            this.tabPageDispatchers.UseVisualStyleBackColor = true;
            // 
            // DispatcherPropertyGrid
            // 
            this.DispatcherPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DispatcherPropertyGrid.Location = new System.Drawing.Point(203, 73);
            this.DispatcherPropertyGrid.Name = "DispatcherPropertyGrid";
            this.DispatcherPropertyGrid.Size = new System.Drawing.Size(570, 411);
            this.DispatcherPropertyGrid.TabIndex = 2;
            this.DispatcherPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.DispatcherChanged);
            // 
            // panelDispatcher
            // 
            this.panelDispatcher.Controls.Add(this.DispatcherCodeLabel);
            this.panelDispatcher.Controls.Add(this.CBDispatcherCode);
            this.panelDispatcher.Controls.Add(this.LogtradeProductLabel);
            this.panelDispatcher.Controls.Add(this.CBLogtradeProduct);
            this.panelDispatcher.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDispatcher.Location = new System.Drawing.Point(203, 3);
            this.panelDispatcher.Name = "panelDispatcher";
            this.panelDispatcher.Size = new System.Drawing.Size(570, 70);
            this.panelDispatcher.TabIndex = 1;
            // 
            // DispatcherCodeLabel
            // 
            this.DispatcherCodeLabel.AutoSize = true;
            this.DispatcherCodeLabel.Location = new System.Drawing.Point(6, 9);
            this.DispatcherCodeLabel.Name = "DispatcherCodeLabel";
            this.DispatcherCodeLabel.Size = new System.Drawing.Size(130, 15);
            this.DispatcherCodeLabel.TabIndex = 0;
            this.DispatcherCodeLabel.Text = "&Kod i affärssystemet";
            // 
            // CBDispatcherCode
            // 
            this.CBDispatcherCode.Location = new System.Drawing.Point(150, 6);
            this.CBDispatcherCode.Name = "CBDispatcherCode";
            this.CBDispatcherCode.Size = new System.Drawing.Size(200, 23);
            this.CBDispatcherCode.TabIndex = 1;
            this.CBDispatcherCode.Validated += new System.EventHandler(this.DispatcherChanged);
            // 
            // LogtradeProductLabel
            // 
            this.LogtradeProductLabel.AutoSize = true;
            this.LogtradeProductLabel.Location = new System.Drawing.Point(6, 40);
            this.LogtradeProductLabel.Name = "LogtradeProductLabel";
            this.LogtradeProductLabel.Size = new System.Drawing.Size(100, 15);
            this.LogtradeProductLabel.TabIndex = 2;
            this.LogtradeProductLabel.Text = "&LogTrade-produkt";
            // 
            // CBLogtradeProduct
            // 
            this.CBLogtradeProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBLogtradeProduct.Location = new System.Drawing.Point(150, 37);
            this.CBLogtradeProduct.Name = "CBLogtradeProduct";
            this.CBLogtradeProduct.Size = new System.Drawing.Size(400, 23);
            this.CBLogtradeProduct.TabIndex = 3;
            this.CBLogtradeProduct.SelectedIndexChanged += new System.EventHandler(this.CBLogtradeProduct_SelectedIndexChanged);
            // 
            // panelDispatcherList
            // 
            this.panelDispatcherList.Controls.Add(this.LBDispatchers);
            this.panelDispatcherList.Controls.Add(this.AddDispatcherBtn);
            this.panelDispatcherList.Controls.Add(this.RemoveDispatcherBtn);
            this.panelDispatcherList.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDispatcherList.Location = new System.Drawing.Point(3, 3);
            this.panelDispatcherList.Name = "panelDispatcherList";
            this.panelDispatcherList.Size = new System.Drawing.Size(200, 481);
            this.panelDispatcherList.TabIndex = 0;
            // 
            // LBDispatchers
            // 
            this.LBDispatchers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBDispatchers.DataSource = this.DispatchersBS;
            this.LBDispatchers.DisplayMember = "Code";
            this.LBDispatchers.IntegralHeight = false;
            this.LBDispatchers.Location = new System.Drawing.Point(3, 3);
            this.LBDispatchers.Name = "LBDispatchers";
            this.LBDispatchers.Size = new System.Drawing.Size(194, 439);
            this.LBDispatchers.TabIndex = 0;
            // 
            // DispatchersBS
            // 
            this.DispatchersBS.DataSource = typeof(Fraktexport.DataTypes.SpeditorSetting);
            this.DispatchersBS.CurrentChanged += new System.EventHandler(this.DispatchersBS_CurrentChanged);
            // 
            // AddDispatcherBtn
            // 
            this.AddDispatcherBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddDispatcherBtn.Location = new System.Drawing.Point(3, 448);
            this.AddDispatcherBtn.Name = "AddDispatcherBtn";
            this.AddDispatcherBtn.Size = new System.Drawing.Size(90, 30);
            this.AddDispatcherBtn.TabIndex = 1;
            this.AddDispatcherBtn.Text = "&Ny";
            this.AddDispatcherBtn.UseVisualStyleBackColor = true;
            this.AddDispatcherBtn.Click += new System.EventHandler(this.AddDispatcherBtn_Click);
            // 
            // RemoveDispatcherBtn
            // 
            this.RemoveDispatcherBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RemoveDispatcherBtn.Location = new System.Drawing.Point(99, 448);
            this.RemoveDispatcherBtn.Name = "RemoveDispatcherBtn";
            this.RemoveDispatcherBtn.Size = new System.Drawing.Size(90, 30);
            this.RemoveDispatcherBtn.TabIndex = 2;
            this.RemoveDispatcherBtn.Text = "&Ta bort";
            this.RemoveDispatcherBtn.UseVisualStyleBackColor = true;
            this.RemoveDispatcherBtn.Click += new System.EventHandler(this.RemoveDispatcherBtn_Click);
            // 
            // tabPageDangerous
            // 
            this.tabPageDangerous.Controls.Add(this.DangerousPropertyGrid);
            this.tabPageDangerous.Controls.Add(this.panelArticleList);
            this.tabPageDangerous.Location = new System.Drawing.Point(4, 24);
            this.tabPageDangerous.Name = "tabPageDangerous";
            this.tabPageDangerous.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDangerous.Size = new System.Drawing.Size(776, 487);
            this.tabPageDangerous.TabIndex = 3;
            this.tabPageDangerous.Text = "Farligt gods";
            this.tabPageDangerous.UseVisualStyleBackColor = true;
            // 
            // DangerousPropertyGrid
            // 
            this.DangerousPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DangerousPropertyGrid.Location = new System.Drawing.Point(263, 3);
            this.DangerousPropertyGrid.Name = "DangerousPropertyGrid";
            this.DangerousPropertyGrid.Size = new System.Drawing.Size(510, 481);
            this.DangerousPropertyGrid.TabIndex = 1;
            // 
            // panelArticleList
            // 
            this.panelArticleList.Controls.Add(this.TVDangerousArticles);
            this.panelArticleList.Controls.Add(this.AddArticleBtn);
            this.panelArticleList.Controls.Add(this.RemoveArticleBtn);
            this.panelArticleList.Controls.Add(this.ImportArticlesBtn);
            this.panelArticleList.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelArticleList.Location = new System.Drawing.Point(3, 3);
            this.panelArticleList.Name = "panelArticleList";
            this.panelArticleList.Size = new System.Drawing.Size(260, 481);
            this.panelArticleList.TabIndex = 0;
            // 
            // TVDangerousArticles
            // 
            this.TVDangerousArticles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TVDangerousArticles.HideSelection = false;
            this.TVDangerousArticles.Location = new System.Drawing.Point(3, 3);
            this.TVDangerousArticles.Name = "TVDangerousArticles";
            this.TVDangerousArticles.Size = new System.Drawing.Size(254, 439);
            this.TVDangerousArticles.TabIndex = 0;
            this.TVDangerousArticles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDangerousArticles_AfterSelect);
            // 
            // AddArticleBtn
            // 
            this.AddArticleBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddArticleBtn.Location = new System.Drawing.Point(3, 448);
            this.AddArticleBtn.Name = "AddArticleBtn";
            this.AddArticleBtn.Size = new System.Drawing.Size(70, 30);
            this.AddArticleBtn.TabIndex = 1;
            this.AddArticleBtn.Text = "N&y";
            this.AddArticleBtn.UseVisualStyleBackColor = true;
            this.AddArticleBtn.Click += new System.EventHandler(this.AddArticleBtn_Click);
            // 
            // RemoveArticleBtn
            // 
            this.RemoveArticleBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RemoveArticleBtn.Location = new System.Drawing.Point(79, 448);
            this.RemoveArticleBtn.Name = "RemoveArticleBtn";
            this.RemoveArticleBtn.Size = new System.Drawing.Size(70, 30);
            this.RemoveArticleBtn.TabIndex = 2;
            this.RemoveArticleBtn.Text = "Ta b&ort";
            this.RemoveArticleBtn.UseVisualStyleBackColor = true;
            this.RemoveArticleBtn.Click += new System.EventHandler(this.RemoveArticleBtn_Click);
            // 
            // ImportArticlesBtn
            // 
            this.ImportArticlesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImportArticlesBtn.Location = new System.Drawing.Point(155, 448);
            this.ImportArticlesBtn.Name = "ImportArticlesBtn";
            this.ImportArticlesBtn.Size = new System.Drawing.Size(100, 30);
            this.ImportArticlesBtn.TabIndex = 3;
            this.ImportArticlesBtn.Text = "&Importera...";
            this.ImportArticlesBtn.UseVisualStyleBackColor = true;
            this.ImportArticlesBtn.Click += new System.EventHandler(this.ImportArticlesBtn_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.OKBtn);
            this.panelButtons.Controls.Add(this.CancelBtn);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 515);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(784, 46);
            this.panelButtons.TabIndex = 1;
            // 
            // OKBtn
            // 
            this.OKBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKBtn.Location = new System.Drawing.Point(586, 8);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(90, 30);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(682, 8);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(90, 30);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Avbryt";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Excel (*.xlsx)|*.xlsx";
            this.openFileDialog1.Title = "Importera farligt gods";
            // 
            // FormSettings2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelButtons);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "FormSettings2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inställningar";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSettings2_FormClosed);
            this.Load += new System.EventHandler(this.FormSettings2_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.panelGeneral.ResumeLayout(false);
            this.panelGeneral.PerformLayout();
            this.tabPageVisma.ResumeLayout(false);
            this.tabPageDispatchers.ResumeLayout(false);
            this.panelDispatcher.ResumeLayout(false);
            this.panelDispatcher.PerformLayout();
            this.panelDispatcherList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DispatchersBS)).EndInit();
            this.tabPageDangerous.ResumeLayout(false);
            this.panelArticleList.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.PropertyGrid SettingsPropertyGrid;
        private System.Windows.Forms.Panel panelGeneral;
        private System.Windows.Forms.Label DispatcherFieldLabel;
        private System.Windows.Forms.ComboBox CBDispatcherField;
        private System.Windows.Forms.Label PriceQuoteFieldLabel;
        private System.Windows.Forms.ComboBox CBPriceQuoteField;
        private System.Windows.Forms.TabPage tabPageVisma;
        private Fraktexport.UserControls.VismaSettingsControl vismaSettingsControl1;
        private System.Windows.Forms.TabPage tabPageDispatchers;
        private System.Windows.Forms.PropertyGrid DispatcherPropertyGrid;
        private System.Windows.Forms.Panel panelDispatcher;
        private System.Windows.Forms.Label DispatcherCodeLabel;
        private System.Windows.Forms.ComboBox CBDispatcherCode;
        private System.Windows.Forms.Label LogtradeProductLabel;
        private System.Windows.Forms.ComboBox CBLogtradeProduct;
        private System.Windows.Forms.Panel panelDispatcherList;
        private System.Windows.Forms.ListBox LBDispatchers;
        private System.Windows.Forms.BindingSource DispatchersBS;
        private System.Windows.Forms.Button AddDispatcherBtn;
        private System.Windows.Forms.Button RemoveDispatcherBtn;
        private System.Windows.Forms.TabPage tabPageDangerous;
        private System.Windows.Forms.PropertyGrid DangerousPropertyGrid;
        private System.Windows.Forms.Panel panelArticleList;
        private System.Windows.Forms.TreeView TVDangerousArticles;
        private System.Windows.Forms.Button AddArticleBtn;
        private System.Windows.Forms.Button RemoveArticleBtn;
        private System.Windows.Forms.Button ImportArticlesBtn;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
