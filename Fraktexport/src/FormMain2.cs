/*
 * Partial form code that loads a queued order into the GUI, binds the forwarder and
 * shipment-template combo boxes, and lists container controls in lockDownControls. A queue click
 * runs ExportToGUI, logs and rethrows any failure, and returns focus to the form either way. The
 * template combo switches between a value-bound drop-down list and a free-text box, depending on
 * whether any templates exist.
 */
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Fraktexport
{
    public partial class FormMain2 : DockContent
    {
        #region -- Events

        private void FormQueue_QueueItemClicked(CommandLineParams param)
        {
            try
            {
                ExportToGUI(param);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte processera order i kö", ex);
                // A bare throw keeps the original stack trace, so the caller still sees the
                // failure after it has been logged.
                throw;
            }
            finally
            {
                // Runs on both success and failure, so the form regains focus even when the export
                // throws.
                Focus();
            }
        }

        /// <summary>
        /// The forwarder list is bound when the window is first shown, after FormMain_Load has
        /// loaded the settings; Globals keeps that list as one instance that is refilled in place.
        /// </summary>
        private void FormMain2_Load(object sender, EventArgs e)
        {
            CBForwarder.DisplayMember = "ForwarderDescription";
            CBForwarder.ValueMember = "ForwarderCode";
            CBForwarder.DataSource = Globals.Dispatchers;
            MultiCompanyCombo.Visible = Globals.EnableMultipleCompanies;
        }

        #endregion

        /// <summary>
        /// Init shipment template bindings on gui.
        /// </summary>
        private void ResetShipmentTemplateBindings()
        {
            // Each branch adds exactly one binding, so clearing first keeps repeated calls from
            // stacking bindings on the same property.
            templateCombo.DataBindings.Clear();
            if (Globals.Instance.ShipmentTemplates.Items.Count() > 0)
            {
                // ToArray takes a snapshot sorted by Title, so templates added later only appear
                // after this method runs again.
                templateCombo.DataSource = new System.ComponentModel.BindingList<Fraktexport.DataTypes.ShipmentTemplate>(Globals.Instance.ShipmentTemplates.GetTemplates().OrderBy(w => w.Title).ToArray<ShipmentTemplate>());
                templateCombo.DisplayMember = "DisplayName";
                templateCombo.ValueMember = "Code";
                // The shipment's ShipmentTemplate receives the selected template's Code, written
                // back when the combo validates.
                templateCombo.DataBindings.Add(new Binding("SelectedValue", shipmentBindingSource, "ShipmentTemplate", true, DataSourceUpdateMode.OnValidation, null));
                templateCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else
            {
                // With no templates, the combo becomes a typeable text box bound through Text, so
                // a null value shows as an empty string.
                templateCombo.DisplayMember = String.Empty;
                templateCombo.ValueMember = String.Empty;
                templateCombo.DataSource = null;
                templateCombo.DataBindings.Add(new Binding("Text", shipmentBindingSource, "ShipmentTemplate", true, DataSourceUpdateMode.OnValidation, string.Empty));
                templateCombo.DropDownStyle = ComboBoxStyle.Simple;

            }
        }

        private void BuildLockDownList()
        {
            // The list is replaced on each call rather than appended to.
            lockDownControls = new List<Control>
            {
                this.kolliradergroup,
                this.tabControl1, 
                this.tabRecipients, 
                this.GroupTransportInstruktioner,
                this.tabControl2
            };
        }
    }
}
