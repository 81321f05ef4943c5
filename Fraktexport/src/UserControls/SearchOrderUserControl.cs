/*
 * Collects order-search criteria: nine three-state status checkboxes, a dispatcher drop-down, a
 * sort-order drop-down, an order-number box and a hit limit. On Load, the text box, both combo
 * boxes and the numeric box are bound to one OrderSearchModel, so edits reach it as they happen.
 * The checkbox states are copied into the same model only when SearchMod is read. LoadSettings and
 * SaveSettings move every value to and from GeneralAppSettings, with GetState and SetState mapping
 * checkboxes to nullable booleans. Dispatchers and SortOrders need to be assigned before
 * LoadSettings, because restoring a saved index selects items in those lists.
 */
using Fraktexport.Models;
using FELib;
using System;
using System.Windows.Forms;

namespace Fraktexport.UserControls {
    public partial class SearchOrderUserControl : UserControl {
        /// <summary>
        /// Created once in the constructor and returned by SearchMod, so callers keep a reference
        /// to the same object the bindings update.
        /// </summary>
        private OrderSearchModel searchModel;
        /// <summary>
        /// Hit limit used when there are no saved settings or the saved number is missing or not
        /// positive.
        /// </summary>
        decimal DEFAULT_MAX = 30;
        public SearchOrderUserControl() {
            InitializeComponent();
            searchModel = new OrderSearchModel();
        }

        /// <summary>
        /// Each Clear comes before its Add so that a repeated Load does not add a second binding to
        /// the same property, which the bindings collection rejects. OnPropertyChanged writes to
        /// the model on every keystroke or selection, not only on validation.
        /// </summary>
        private void SearchOrderUserControl_Load(object sender, EventArgs e) {
            bindingSourceSearch.DataSource = searchModel;
            TBOrdernr.DataBindings.Clear();
            TBOrdernr.DataBindings.Add(new Binding("Text", this.bindingSourceSearch, "SearchValue", true, DataSourceUpdateMode.OnPropertyChanged, null));
            dispatchersCombobox.DataBindings.Clear();
            dispatchersCombobox.DataBindings.Add(new Binding("SelectedValue", this.bindingSourceSearch, "Dispatcher", true, DataSourceUpdateMode.OnPropertyChanged, null));
            typeOfSearchCombobox.DataBindings.Clear();
            typeOfSearchCombobox.DataBindings.Add(new Binding("SelectedValue", this.bindingSourceSearch, "SpecificSortOrderVal", true, DataSourceUpdateMode.OnPropertyChanged, null));
            numericUpDownMaxSearchHits.DataBindings.Clear();
            numericUpDownMaxSearchHits.DataBindings.Add(new Binding("Value", this.bindingSourceSearch, "MaxSearchResultSize", true, DataSourceUpdateMode.OnPropertyChanged, null));
        }

        /// <summary>
        /// Shows a fixed message and ignores the error details in the event arguments.
        /// </summary>
        private void DGSokResultat_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            MessageBox.Show("Ett fel uppstod");
        }

        /// <summary>
        /// Bound fields are already current. Only the checkboxes are copied here, each through
        /// GetState. For example, an indeterminate Delivered box gives Delivered = null.
        /// </summary>
        public OrderSearchModel SearchMod {
            get {
                searchModel.BackOrder = GetState(checkBoxBackOrder);
                searchModel.Cancelled = GetState(checkBoxCancelled);
                searchModel.Delivered = GetState(checkBoxDelivered);
                searchModel.ExtraOrderPrinted = GetState(checkBoxExtraDoc);
                searchModel.Invoiced = GetState(checkBoxInvoice);
                searchModel.NotDone = GetState(checkBoxNotDone);
                searchModel.OrderPrinted = GetState(checkBoxOrderAck);
                searchModel.PicklistPrinted = GetState(checkBoxPicklist);
                searchModel.PurchaseOrderPrinted = GetState(checkBoxDeliveryNote);
                return searchModel;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e) {

        }
        public void FocusOnOrderNumber() {
            TBOrdernr.Focus();
        }

        /// <summary>
        /// With ValueMember "Key", SelectedValue is the dispatcher's Key string, and that is what
        /// the binding writes to Dispatcher. The Value string is what the list shows.
        /// </summary>
        public Dispatcher[] Dispatchers {
            set {
                dispatchersCombobox.DataSource = value;
                dispatchersCombobox.ValueMember = "Key";
                dispatchersCombobox.DisplayMember = "Value";
            }
        }

        /// <summary>
        /// SelectedValue becomes the OrderSearchModel.SpecificSortOrder in Key, which is what the
        /// binding stores in SpecificSortOrderVal.
        /// </summary>
        public SpecificSortOrder[] SortOrders {
            set {
                typeOfSearchCombobox.DataSource = value;
                typeOfSearchCombobox.ValueMember = "Key";
                typeOfSearchCombobox.DisplayMember = "Value";
            }
        }

        /// <summary>
        /// Raised whenever the select-all toggle button changes, both when it turns on and when it
        /// turns off.
        /// </summary>
        public event SelectAllHandler Selected;
        internal void SetOrderNumber(string orderNumber) {
            TBOrdernr.Text = orderNumber;
        }

        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e) {
            if (Selected != null)
                Selected(sender, e);
        }

        public class SpecificSortOrder {
            public OrderSearchModel.SpecificSortOrder Key { get; set; }
            public string Value { get; set; }
        }
        public class Dispatcher {
            public string Key { get; set; }
            public string Value { get; set; }
        }
        /// <summary>
        /// Without saved settings, only the hit limit is set and the checkboxes keep the
        /// Indeterminate state given in the designer. An empty saved search value leaves the text
        /// box as it is.
        /// </summary>
        public void LoadSettings() {
            if(GeneralAppSettings.Instance.SearchOrderSettings != null) {
                var settings = GeneralAppSettings.Instance.SearchOrderSettings;
                SetState(checkBoxInvoice, settings.Invoice);
                SetState(checkBoxNotDone, settings.NotDone);
                SetState(checkBoxBackOrder, settings.BackOrder);
                SetState(checkBoxCancelled, settings.Cancelled);
                SetState(checkBoxDelivered, settings.Delivered);
                SetState(checkBoxDeliveryNote, settings.DeliveryNote);
                SetState(checkBoxOrderAck, settings.OrderAck);
                SetState(checkBoxPicklist, settings.PickList);
                SetState(checkBoxExtraDoc, settings.ExtraDoc);

                SetSearchVal(TBOrdernr, settings.SearchVal);
                SetIdx(dispatchersCombobox, settings.DispatcherIdx);
                SetIdx(typeOfSearchCombobox, settings.SortIdx);
                SetValue(numericUpDownMaxSearchHits, settings.MaxSearchNumber);
			} else
				numericUpDownMaxSearchHits.Value = DEFAULT_MAX;
		}

        /// <summary>
        /// Example: a saved value of 0 or null gives 30, and a saved value of 50 gives 50.
        /// </summary>
        private void SetValue(NumericUpDown numericUpDown, decimal? value) {
            if (!value.HasValue || value.Value <= 0)
                numericUpDown.Value = DEFAULT_MAX;
            else
                numericUpDown.Value = value.Value;
        }

        /// <summary>
        /// A null or non-positive index selects the first item. An index past the end leaves the
        /// current selection unchanged, so a saved 3 against two items does nothing.
        /// </summary>
        private void SetIdx(ComboBox comboBox, int? val) {
            if (val == null || val <= 0)
                comboBox.SelectedIndex = 0;
            else if (comboBox.Items.Count > val)
                comboBox.SelectedIndex = val.Value;
        }

        private void SetSearchVal(TextBox textBox, string searchValue) {
            if (!string.IsNullOrEmpty(searchValue))
                textBox.Text = searchValue;
        }

        /// <summary>
        /// Indexes are stored rather than keys, so a restored selection is only correct if the
        /// lists come back in the same order. Properties.Settings.Default.Save persists the values
        /// at the end.
        /// </summary>
        public void SaveSettings() {
            if (GeneralAppSettings.Instance.SearchOrderSettings == null)
                GeneralAppSettings.Instance.SearchOrderSettings = new SearchOrderSettings();
            GeneralAppSettings.Instance.SearchOrderSettings.Invoice = GetState(checkBoxInvoice);
            GeneralAppSettings.Instance.SearchOrderSettings.BackOrder = GetState(checkBoxBackOrder);
            GeneralAppSettings.Instance.SearchOrderSettings.Cancelled = GetState(checkBoxCancelled);
            GeneralAppSettings.Instance.SearchOrderSettings.OrderAck = GetState(checkBoxOrderAck);
            GeneralAppSettings.Instance.SearchOrderSettings.PickList = GetState(checkBoxPicklist);
            GeneralAppSettings.Instance.SearchOrderSettings.Delivered = GetState(checkBoxDelivered);
            GeneralAppSettings.Instance.SearchOrderSettings.DeliveryNote = GetState(checkBoxDeliveryNote);
            GeneralAppSettings.Instance.SearchOrderSettings.ExtraDoc = GetState(checkBoxExtraDoc);
            GeneralAppSettings.Instance.SearchOrderSettings.NotDone = GetState(checkBoxNotDone);
            GeneralAppSettings.Instance.SearchOrderSettings.SearchVal = TBOrdernr.Text;
            GeneralAppSettings.Instance.SearchOrderSettings.DispatcherIdx = dispatchersCombobox.SelectedIndex;
            GeneralAppSettings.Instance.SearchOrderSettings.SortIdx = typeOfSearchCombobox.SelectedIndex;
            GeneralAppSettings.Instance.SearchOrderSettings.MaxSearchNumber = numericUpDownMaxSearchHits.Value;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Indeterminate maps to null, Unchecked to false and Checked to true. Any other pairing of
        /// Checked and CheckState also returns null.
        /// </summary>
        private bool? GetState(CheckBox c) {
            var isChecked = c.Checked;
            var state = c.CheckState;
            if (isChecked && state == CheckState.Indeterminate)
                return null;
            if (!isChecked && state == CheckState.Unchecked)
                return false;
            if (isChecked && CheckState.Checked == state)
                return true;
            return null;
        }
        /// <summary>
        /// Inverse of GetState. CheckState is set first, and Checked is then set to match it, so a
        /// null value saved and loaded again reads back as null.
        /// </summary>
        private void SetState(CheckBox c, bool? val) {
            if (val == null) {
                c.CheckState = CheckState.Indeterminate;
                c.Checked = true;
            } else if(val.Value) {
                c.CheckState = CheckState.Checked;
                c.Checked = true;
            } else if(val == false) {
                c.CheckState = CheckState.Unchecked;
                c.Checked = false;
            }
        }
    }
}
