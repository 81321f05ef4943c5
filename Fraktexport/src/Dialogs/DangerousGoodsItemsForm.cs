using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fraktexport.Controllers;
using Fraktexport.gui;
using Fraktexport.Models;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Edits the dangerous-goods rows of a goods row: rows from the order's dangerous articles,
    /// from an Excel sheet or typed in, split into several rows, or saved as an article.
    /// </summary>
    public partial class DangerousGoodsItemsForm : Form
    {
        private DangerousGoodsItemsEditModel dataSource;

        public DangerousGoodsItemsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The rows edited; the caller copies them back when the dialog returns OK.
        /// </summary>
        public DangerousGoodsItemsEditModel DataSource
        {
            get { return this.dataSource; }
            set
            {
                if (this.dataSource != null)
                {
                    this.dataSource.Items.ListChanged -= this.Items_ListChanged;
                }
                this.dataSource = value;
                this.ItemsBS.DataSource = this.dataSource.Items;
                this.dataSource.Items.ListChanged += this.Items_ListChanged;
            }
        }

        /// <summary>
        /// The order's rows with dangerous articles, offered for new dangerous-goods rows.
        /// </summary>
        public void SetOrderRows(List<DangerousGoodsTuple> rows)
        {
            this.OrderRowsBS.DataSource = DangerousGoodsHelper.CreateBindingList(rows);
        }

        /// <summary>
        /// Adds the rows of the Excel sheet; a sheet that cannot be read adds nothing (the
        /// controller logs why).
        /// </summary>
        public async Task ImportFromExcel(string filename)
        {
            List<DangerousGoodsItemModel> items = await ExcelController.Read_DangerousGoodsItemModel_FromExcel(filename);
            if (items == null)
            {
                return;
            }
            foreach (var item in items)
            {
                this.dataSource.Items.Add(item);
            }
        }

        private void DangerousGoodsItemsForm_Load(object sender, EventArgs e)
        {
            // The column headers are the same texts as the Excel sheet's headers.
            foreach (DataGridViewColumn column in this.DGItems.Columns)
            {
                if (Enum.TryParse(column.DataPropertyName, out ExcelController.ColumnPosition position))
                {
                    column.HeaderText = position.GetDescription();
                }
            }
        }

        /// <summary>
        /// A row given an article number of the dangerous-articles register takes that article's
        /// details.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged || e.PropertyDescriptor?.Name != nameof(DangerousGoodsItemModel.ArticleNo))
            {
                return;
            }

            var item = this.dataSource.Items[e.NewIndex];
            var prefs = Globals.Settings.DangerousArticles.FirstOrDefault(x => string.Equals(x.ArticleNo, item.ArticleNo, StringComparison.OrdinalIgnoreCase));
            if (prefs != null)
            {
                DangerousGoodsHelper.UpdateFrom(item, prefs);
                this.DGItems.Invalidate();
            }
        }

        private void AddFromOrderRowBtn_Click(object sender, EventArgs e)
        {
            if (this.OrderRowsBS.Current is DangerousRowsItem row)
            {
                this.dataSource.Items.Add(DangerousGoodsHelper.CreateFrom(row));
            }
        }

        private void SplitRowBtn_Click(object sender, EventArgs e)
        {
            if (!(this.ItemsBS.Current is DangerousGoodsItemModel row))
            {
                return;
            }

            var args = SplitDangerousGoodsRowDetailsDialog.Execute(row);
            if (args == null)
            {
                return;
            }

            var newRows = DangerousGoodsHelper.Split(row, args);
            if (newRows == null)
            {
                MessageBox.Show("Raden har för få kolli för att delas upp så.", "Dela upp farligt godsrad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int index = this.dataSource.Items.IndexOf(row);
            foreach (var newRow in newRows)
            {
                this.dataSource.Items.Insert(++index, newRow);
            }
            this.ItemsBS.ResetBindings(false);
        }

        private async void ImportBtn_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog1.ShowDialog())
            {
                await this.ImportFromExcel(this.openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Puts the row in the dangerous-articles register, in place of an article with the same
        /// number.
        /// </summary>
        private void SaveAsArticleBtn_Click(object sender, EventArgs e)
        {
            if (this.ItemsBS.Current is DangerousGoodsItemModel row)
            {
                var prefs = DangerousGoodsItemModel.ConvertDangerousItem(row);
                Globals.Settings.DangerousArticles.RemoveAll(x => string.Equals(x.ArticleNo, prefs.ArticleNo, StringComparison.OrdinalIgnoreCase));
                Globals.Settings.DangerousArticles.Add(prefs);
            }
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            this.DGItems.EndEdit();
            this.ItemsBS.EndEdit();
        }
    }
}
