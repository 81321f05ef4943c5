/*
 * Settings panel where the user picks Visma folders, enters Visma and SQL credentials, and tests
 * both kinds of connection. The folder pickers write straight into Globals.Settings, and the path
 * text boxes are bound to the same properties through bindingsource. The Load handler has to run
 * before any of these bindings reach real settings, because it swaps the designer's type
 * placeholder for the live Globals.Settings object. One test connects through AdkUtils with the
 * typed values and reads the company name via PrmController. The other sets up a default SQL
 * helper and reads the name from PRM.
 */
using BELNOLIO.Adk;
using BELNOLIOCommonClasses.Models;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.gui;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Fraktexport.UserControls
{
    public partial class VismaSettingsControl : UserControl
    {
        public VismaSettingsControl()
        {
            InitializeComponent();
        }

        private void BtnSelectVismaPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till ditt Visma-företag";
            // All three pickers share this one dialog, so Description and SelectedPath are set
            // again on every click, and browsing starts from the current text.
            folderBrowserDialog1.SelectedPath = TBCompanyPath.Text;
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                // The result goes into the settings object, not the text box; TBCompanyPath shows
                // CompanyPath only through its binding.
                Globals.Settings.CompanyPath = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BrowseCommonFilesBtn_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till de gemensamma filerna";
            folderBrowserDialog1.SelectedPath = TBCommonFiles.Text;
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                Globals.Settings.CommonFiles = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BtnSelectAdkDLLPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till Visma Integration";
            folderBrowserDialog1.SelectedPath = TBIntegrationPath.Text;
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                Globals.Settings.AdkPath = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BtnTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // Values come from the text boxes as typed, so the test uses edits even before
                // they are saved anywhere.
                string companyPath = TBCompanyPath.Text;
                string commonFilesPath = TBCommonFiles.Text;
                string user = TBUsername.Text;
                string pass = TBPassword.Text;
                if(!(Directory.Exists(companyPath)))
                {
                    throw new Exception(string.Format("Sökvägen till företaget saknas: {0}", companyPath));     
                }
                // The company folder must exist. An empty common-files path is passed on as-is;
                // only a non-empty path that is missing is rejected.
                if (!string.IsNullOrEmpty(commonFilesPath) && !Directory.Exists(commonFilesPath))
                {
                    throw new Exception(string.Format("Sökvägen till Visma Administrations gemensamma filer verkar inte finnas: {0}", commonFilesPath));
                }
                using (BELNOLIO.Adk.AdkUtils utils = new AdkUtils(null))
                {
                    try
                    {
                        utils.ConnectAdk(commonFilesPath, companyPath, user, pass);

                        // The name is read while the connection opened above is still open.
                        PrmController prmController = new PrmController();
                        var name = prmController.GetCompanyName();
                        TBCompanyName.Text = name;

                        if (sender is Button button)
                        {
                            button.BackColor = Color.PaleGreen; // indicate everything is OK.
                        }
                        MessageBox.Show(string.Format("Ansluten till företag:\n {0:s}", name));
                    }
                    finally
                    {
                        // Runs even when ConnectAdk or the name lookup throws; the exception then
                        // reaches the outer catch and is shown.
                        utils.DisconnectAdk();
                    }
                }
            }
            catch(Exception ex)
            {
                // The validation exceptions thrown above are also shown here.
                MessageBox.Show(string.Format("Ett fel uppstod: {0:s}", ex.Message));
            }
        }

        private void BtnInstallIntegrationMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // When the list is null or empty, nothing is installed and no message is shown.
                if (ApplicationController.Instance.AdkMenuItems != null && ApplicationController.Instance.AdkMenuItems.Any())
                {
                    foreach (AdkMenuItem menuItem in ApplicationController.Instance.AdkMenuItems)
                    {
                        // If a call throws, the loop stops there. Calls already made are not
                        // undone, and the success message is skipped.
                        BELNOLIO.Adk.AdkUtils.InstallVismaIntegrationKey(menuItem.AppName, menuItem.SubMenu, menuItem.ExePath, menuItem.Params, menuItem.Title, menuItem.ModuleId, menuItem.MenuItemId, false);
                    }
                    MessageBox.Show("Installation i Integrationsmenyn lyckades.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                var errmsg = "Det inträffade ett fel när Integration-menyn skulle uppdateras: " + ex.Message;
                LogController.Instance.ItemError(errmsg, ex);
                MessageBox.Show(errmsg, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void VismaSettingsControl_Load(object sender, EventArgs e)
        {
            // The designer set only the type FraktExportSettings here. Assigning the live object
            // makes the designer bindings for CompanyPath, CommonFiles and AdkPath read and write
            // Globals.Settings.
            bindingsource.DataSource = Globals.Settings;
            TBUsername.DataBindings.Add(new Binding("Text", bindingsource, "CompanyUsername"));
            TBPassword.DataBindings.Add(new Binding("Text", bindingsource, "CompanyPassword"));

            // SQL databindings =>>

            CBSQLAuthMode.DataSource = EnumHelper.ToList(Globals.Settings.CompanySQLAuthMode.GetType());
            // The list is given its data source and Key/Value members before the SelectedValue
            // binding below, so the bound auth mode can be matched to an item.
            CBSQLAuthMode.DisplayMember = "Value";
            CBSQLAuthMode.ValueMember = "Key";
            TBSQLUsername.DataBindings.Add(new Binding("Text", bindingsource, "CompanySQLUsername"));
            TBSQLPassword.DataBindings.Add(new Binding("Text", bindingsource, "CompanySQLPassword"));
            CBSQLAuthMode.DataBindings.Add(new Binding("SelectedValue", bindingsource, "CompanySQLAuthMode"));
        }

        private void buttonTESTSQL_Click(object sender, EventArgs e)
        {
            string sqlResult = "Ingen anslutning";
            // The helper is set up from the current company path, auth mode and credentials before
            // GetSQLHelper is called inside the try.
            AdkUtils.InitDefaultSQLHelper(TBCompanyPath.Text, (IntegrationSqlAuthModes)CBSQLAuthMode.SelectedValue, TBSQLUsername.Text, TBSQLPassword.Text);
            try
            {
                using (var helper = AdkUtils.GetSQLHelper(false))
                {
                    using (var dt = helper.GetAsTable(" select namn from PRM "))
                    {
                        // Only the first column of the first row is used. An empty result throws,
                        // and the exception text is shown in its place. TrimEnd with an empty
                        // array trims trailing whitespace.
                        sqlResult = dt.Rows[0][0].ToString().TrimEnd(new char[] { });
                    }
                }
                tbSQLResult.Text = sqlResult;
            }
            catch (Exception ex)
            {
                tbSQLResult.Text = ex.Message;
            }
        }
    }
}
