/*
 * Shows the loaded global settings, and the selected profile's carrier mappings and dangerous
 * articles, in property grids, combo boxes and a tree, editing the same objects the rest of the
 * program reads. Adding and removing goes through the view model, and its events refresh the
 * binding source or add and remove tree nodes, so the lists follow the model. The
 * showingDispatcher flag guards the product combo, so that displaying a mapping never writes a
 * forwarder or product code back into it. How the dialog closes decides what is kept: OK writes
 * the mappings file, and any other result reloads from disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fraktexport.Controllers;
using Fraktexport.Controls.Tree;
using Fraktexport.DataTypes;
using Fraktexport.gui;
using Fraktexport.Models;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// The settings dialog (Arkiv → Inställningar). It edits the loaded settings in place: the
    /// profile's settings with the Visma connection, the carrier mappings and the dangerous
    /// articles. OK writes the carrier mappings to their file and returns DialogResult.OK, after
    /// which the main window saves the settings and reloads them all; any other close reloads
    /// from disk what the dialog may have changed.
    /// </summary>
    public partial class FormSettings2 : Form
    {
        /// <summary>
        /// Does the adding and removing for mappings and articles; its SelectedProfile is the
        /// profile this dialog edits.
        /// </summary>
        private readonly SettingsViewModel viewModel;

        /// <summary>
        /// Set while the current carrier mapping is shown, so showing it writes nothing back.
        /// </summary>
        private bool showingDispatcher;

        /// <summary>
        /// Runs once per type and changes type metadata for the whole process, so every property
        /// grid expands these maps, not just this dialog's.
        /// </summary>
        static FormSettings2()
        {
            // The field maps of a dangerous article open up to their table and field name.
            TypeDescriptor.AddAttributes(typeof(DangerousGoodsFieldMap), new TypeConverterAttribute(typeof(ExpandableObjectConverter)));
        }

        public FormSettings2()
        {
            InitializeComponent();
            this.viewModel = new SettingsViewModel();
            // Handlers are attached before Load, so every add or remove through the view model,
            // including the import, reaches the list and the tree.
            this.viewModel.OnDispatcherAdded += this.ViewModel_OnDispatcherAdded;
            this.viewModel.OnDispatcherRemoved += this.ViewModel_OnDispatcherRemoved;
            this.viewModel.OnDangerousArticleAdded += this.ViewModel_OnDangerousArticleAdded;
            this.viewModel.OnDangerousArticleRemoved += this.ViewModel_OnDangerousArticleRemoved;
        }

        /// <summary>
        /// A direct cast, so a selected profile of another type throws InvalidCastException, while
        /// a null profile passes through as null.
        /// </summary>
        private AppSettingsProfile Profile
        {
            get { return (AppSettingsProfile)this.viewModel.SelectedProfile; }
        }

        private void FormSettings2_Load(object sender, EventArgs e)
        {
            this.SettingsPropertyGrid.SelectedObject = Globals.Settings;
            // Both combos list an enum as key/value pairs and write SelectedValue to the settings
            // on each change, not on validation.
            this.CBDispatcherField.DataSource = EnumHelper.ToKeyValuePair(typeof(DispatcherFields));
            this.CBDispatcherField.DisplayMember = "Value";
            this.CBDispatcherField.ValueMember = "Key";
            this.CBDispatcherField.DataBindings.Add(new Binding("SelectedValue", Globals.Settings, nameof(FraktExportSettings.FraktExportUseDispatcherField), false, DataSourceUpdateMode.OnPropertyChanged));
            this.CBPriceQuoteField.DataSource = EnumHelper.ToKeyValuePair(typeof(PriceQuoteField));
            this.CBPriceQuoteField.DisplayMember = "Value";
            this.CBPriceQuoteField.ValueMember = "Key";
            this.CBPriceQuoteField.DataBindings.Add(new Binding("SelectedValue", Globals.Settings, nameof(FraktExportSettings.FraktExportPriceEstimationField), false, DataSourceUpdateMode.OnPropertyChanged));

            // The combo lists are filled before the bindings, so filling them changes no mapping.
            this.showingDispatcher = true;
            // The setting for the dispatcher field is read once, here, so changing it later in
            // this dialog does not refill the candidate codes.
            this.CBDispatcherCode.DataSource = GetCodeCandidates();
            this.CBDispatcherCode.DisplayMember = "Code";
            this.CBLogtradeProduct.DataSource = LogtradeDispatcherController.TheController.TheModel.GetPresentableList();
            this.CBLogtradeProduct.DisplayMember = "Text";
            // The binding source wraps the profile's own list, so edits in the grid and combos
            // change the list that OK serializes.
            this.DispatchersBS.DataSource = this.Profile.DispatcherSettings;
            // Binding Text rather than SelectedValue lets a typed code that is not among the
            // candidates still be stored in the current mapping's Code.
            this.CBDispatcherCode.DataBindings.Add(new Binding("Text", this.DispatchersBS, nameof(SpeditorSetting.Code), false, DataSourceUpdateMode.OnPropertyChanged));
            this.showingDispatcher = false;
            // Shows the current mapping once the product list and the bindings are both in place.
            this.ShowDispatcher();

            // Only the articles present at load are added here; later ones arrive through
            // ViewModel_OnDangerousArticleAdded.
            foreach (var prefs in this.Profile.DangerousArticleSettings)
            {
                this.AddArticleNode(prefs);
            }
        }

        /// <summary>
        /// The business system's codes of the kind the mapping is read from, and the codes added
        /// by hand. A business system that cannot be reached gives only the latter.
        /// </summary>
        private static List<CandidateModel> GetCodeCandidates()
        {
            var result = new List<CandidateModel>();
            CandidateModel.CandidateTypes wanted;
            // Example: WayOfDelivery keeps only WayOfDelivery candidates; any value other than
            // WayOfDelivery or TermsOfDelivery falls back to Dispatcher candidates.
            switch ((DispatcherFields)Globals.Settings.FraktExportUseDispatcherField)
            {
                case DispatcherFields.WayOfDelivery:
                    wanted = CandidateModel.CandidateTypes.WayOfDelivery;
                    break;
                case DispatcherFields.TermsOfDelivery:
                    wanted = CandidateModel.CandidateTypes.TermsOfDelivery;
                    break;
                default:
                    wanted = CandidateModel.CandidateTypes.Dispatcher;
                    break;
            }

            try
            {
                // Where is evaluated inside AddRange, so a failure while enumerating the cache is
                // caught and logged here as well.
                result.AddRange(CandidatesController.CandidateCache.Where(x => x.CandidateType == wanted));
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Misslyckades hämta koder från affärssystemet", ex);
            }

            // A null list counts as empty. Hand-added codes get the wanted type and are appended
            // even when the cache already holds the same code.
            foreach (var user in FormMain.UserSpecificSpeditors ?? new List<UserSpecifiedSpeditors>())
            {
                result.Add(new CandidateModel { Code = user.SpeditorCode, Text = user.SpeditorTitle, CandidateType = wanted });
            }
            return result;
        }

        #region Carrier mappings
        private void DispatchersBS_CurrentChanged(object sender, EventArgs e)
        {
            this.ShowDispatcher();
        }

        /// <summary>
        /// Finds the product whose forwarder and product codes both match; no current mapping or no
        /// match clears the combo. The flag keeps the resulting SelectedIndexChanged from rewriting
        /// the mapping.
        /// </summary>
        private void ShowDispatcher()
        {
            this.showingDispatcher = true;
            var current = this.DispatchersBS.Current as SpeditorSetting;
            this.DispatcherPropertyGrid.SelectedObject = current;
            var products = (ProductItem[])this.CBLogtradeProduct.DataSource;
            this.CBLogtradeProduct.SelectedItem = current == null ? null : products.FirstOrDefault(x => x.ForwarderCode == current.ForwarderCode && x.ProductCode == current.ProductCode);
            this.showingDispatcher = false;
        }

        private void CBLogtradeProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes only on a user's choice: the flag must be clear, and there must be both a
            // current mapping and a selected product. A cleared combo leaves the mapping's codes
            // as they were.
            if (!this.showingDispatcher && this.DispatchersBS.Current is SpeditorSetting current && this.CBLogtradeProduct.SelectedItem is ProductItem product)
            {
                current.ForwarderCode = product.ForwarderCode;
                current.ProductCode = product.ProductCode;
                // The property grid does not notice changes made in code, so it is refreshed to
                // show the new codes.
                this.DispatcherPropertyGrid.Refresh();
            }
        }

        private void DispatcherChanged(object sender, EventArgs e)
        {
            // The list shows the code, which does not tell when it changes.
            this.DispatchersBS.ResetCurrentItem();
        }

        private void AddDispatcherBtn_Click(object sender, EventArgs e)
        {
            this.viewModel.AddDispatcher(new SpeditorSetting());
        }

        private void RemoveDispatcherBtn_Click(object sender, EventArgs e)
        {
            if (this.DispatchersBS.Current is SpeditorSetting current)
            {
                this.viewModel.RemoveDispatcher(current);
            }
        }

        private void ViewModel_OnDispatcherAdded(object sender, DispatcherEventArgs e)
        {
            this.DispatchersBS.ResetBindings(false);
            // ResetBindings comes first so the binding source sees the new item; IndexOf can then
            // find it, and it becomes the current mapping.
            this.DispatchersBS.Position = this.DispatchersBS.IndexOf(e.Argument);
        }

        private void ViewModel_OnDispatcherRemoved(object sender, DispatcherEventArgs e)
        {
            this.DispatchersBS.ResetBindings(false);
        }
        #endregion

        #region Dangerous articles
        private DangerousArticleTreeNode AddArticleNode(DangerousArticleSettings prefs)
        {
            var node = new DangerousArticleTreeNode();
            // The article number labels the node, and the title is used only when the number is
            // null or empty.
            node.Text = string.IsNullOrEmpty(prefs.ArticleNo) ? prefs.Title : prefs.ArticleNo;
            // Tag holds the settings object itself, and selection and removal find articles by
            // this reference.
            node.Tag = prefs;
            node.SetProductPrefs(prefs);
            this.TVDangerousArticles.Nodes.Add(node);
            return node;
        }

        private void TVDangerousArticles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A null node clears the grid.
            this.DangerousPropertyGrid.SelectedObject = e.Node?.Tag;
        }

        private void AddArticleBtn_Click(object sender, EventArgs e)
        {
            this.viewModel.AddDangerousArticle(new DangerousArticleSettings());
        }

        private void RemoveArticleBtn_Click(object sender, EventArgs e)
        {
            if (this.TVDangerousArticles.SelectedNode?.Tag is DangerousArticleSettings prefs)
            {
                this.viewModel.RemoveDangerousArticle(prefs);
            }
        }

        private void ImportArticlesBtn_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialog1.ShowDialog())
            {
                this.ImportDangerousArticles(this.openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Adds the articles of the Excel sheet, each in place of an article with the same number.
        /// A sheet that cannot be read adds nothing (the controller logs why).
        /// </summary>
        public void ImportDangerousArticles(string filename)
        {
            List<DangerousArticleSettings> articles = ExcelController.Read_DangerousArticles_FromExcel(filename);
            foreach (var prefs in articles ?? new List<DangerousArticleSettings>())
            {
                // Matching on ArticleNo ignores case, and two null numbers also match. ToList
                // copies the matches before any is removed from the list being searched. Example:
                // importing "ab12" replaces an existing "AB12", and a later sheet row with the
                // same number replaces the earlier imported one.
                foreach (var old in this.Profile.DangerousArticleSettings.Where(x => string.Equals(x.ArticleNo, prefs.ArticleNo, StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    this.viewModel.RemoveDangerousArticle(old);
                }
                this.viewModel.AddDangerousArticle(prefs);
            }
        }

        private void ViewModel_OnDangerousArticleAdded(object sender, DangerousArticleEventArgs e)
        {
            // Each added article becomes selected, so after an import the last one is shown in the
            // grid.
            this.TVDangerousArticles.SelectedNode = this.AddArticleNode((DangerousArticleSettings)e.Argument);
        }

        private void ViewModel_OnDangerousArticleRemoved(object sender, DangerousArticleEventArgs e)
        {
            // Compares references among top-level nodes only and removes just the first node that
            // matches.
            foreach (TreeNode node in this.TVDangerousArticles.Nodes)
            {
                if (node.Tag == e.Argument)
                {
                    node.Remove();
                    break;
                }
            }
        }
        #endregion

        private void OKBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The mapping file's folder is created first; CreateDirectory does nothing when
                // the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(Defs.SpeditorMappingFile));
                SpeditorSetting.SerializeToXML(this.Profile.DispatcherSettings, Defs.SpeditorMappingFile);
                // Set only after a successful write, so a failed save never returns OK, and the
                // main window does not go on to save and reload.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                string msg = "Misslyckades att spara speditörsinställningarna: " + ex.Message;
                LogController.Instance.ItemError(msg, ex);
                MessageBox.Show(msg, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormSettings2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close other than OK, including the window's close box, undoes in-place edits by
            // reloading the settings and the carrier mappings from disk.
            if (this.DialogResult != DialogResult.OK)
            {
                Globals.Load();
                FormMain.LoadSpeditorSettings();
            }
        }
    }
}
