using System;
using System.Windows.Forms;

namespace Fraktexport.gui
{
    /// <summary>
    /// A grid over a BindingSource whose new row works as the DataGridView's does on Windows: entering the new row adds
    /// an item through the binding source, in a row of its own above the new row, and leaving that row with nothing
    /// typed takes the item away again. Mono's DataGridView instead takes its new row away for the added item, so the
    /// item's row is its last row and Mono takes it for the new row: ending an edit there moves onto another new row,
    /// which adds another item, and moving on cancels the typed one, leaving the grid on cells of rows it no longer has.
    /// </summary>
    public class BoundDataGridView : DataGridView
    {
        /// <summary>
        /// The item added for the new row, while nothing is typed into it.
        /// </summary>
        private object addedItem;

        /// <summary>
        /// Raised when entering the new row has added an item; its row is then the current row.
        /// </summary>
        public new event DataGridViewRowEventHandler UserAddedRow;

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            var source = (BindingSource)this.DataSource;
            int column = this.CurrentCell.ColumnIndex;
            if (source.Count != this.NewRowIndex)
            {
                // The list got its first item in code, and Mono moves onto the new row before that item has its row;
                // the item's row is made current once it is in.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke((Action)(() =>
                    {
                        if (!this.IsDisposed && source.Position >= 0 && source.Position < this.NewRowIndex)
                        {
                            this.CurrentCell = this[column, source.Position];
                        }
                    }));
                }
                return;
            }

            this.addedItem = source.AddNew();
            this.CurrentCell = this[column, source.IndexOf(this.addedItem)];
            this.UserAddedRow?.Invoke(this, new DataGridViewRowEventArgs(this.CurrentRow));
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            // Mono gives a combo box cell the text shown for the picked item as its value; as on Windows, it is the
            // item's value.
            if (this.EditingControl is ComboBox combo && combo.ValueMember != string.Empty && combo.SelectedValue != null
                && this.CurrentCell.ColumnIndex == e.ColumnIndex && this.CurrentCell.RowIndex == e.RowIndex
                && !combo.SelectedValue.Equals(this.CurrentCell.Value))
            {
                this.CurrentCell.Value = combo.SelectedValue;
                return;
            }

            if (this.addedItem != null && e.RowIndex == ((BindingSource)this.DataSource).IndexOf(this.addedItem))
            {
                this.addedItem = null;
            }
            base.OnCellValueChanged(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            if (this.addedItem != null && this.CurrentCell != null && this.CurrentCell.RowIndex != ((BindingSource)this.DataSource).IndexOf(this.addedItem))
            {
                var item = this.addedItem;
                this.addedItem = null;
                ((BindingSource)this.DataSource).Remove(item);
            }
            base.OnCurrentCellChanged(e);
        }
    }
}
