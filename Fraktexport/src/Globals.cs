/*
 * Holds the application's shared state in static members: settings, the company list and current
 * company, dispatcher products and speditor package lists, plus one instance that carries shipment
 * templates and the raw company list. Load reads settings and shipment templates from disk and
 * upgrades an older shipment-number setting. Reset then rebuilds every list from its files and
 * from the dispatcher model. Save writes the settings and templates back. Code that must react
 * when the active company changes subscribes to OnCurrentCompanyChange, which the CurrentFTG
 * setter raises.
 */
using BELNOLIO.Helpers.AdkDataDefines;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.Helpers;
using Fraktexport.Models;
using Fraktexport.info.logtrade.webservices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Fraktexport
{
	public class Globals
	{

        /// <summary>
        /// Each of these backing fields starts as null and is created on first use by its property
        /// or reset method.
        /// </summary>
        private static BindingList<gui.helpers.SpeditorWrapper> speditors = null;
		private static BindingList<Speditor> logTradeSpeditorPackages = null;
		private static FraktExportSettings appsettings = null;
        private static bool enableMultipleCompanies = false;

        public delegate void OnCurrentFtgChange();

        /// <summary>
        /// Handlers run synchronously inside the CurrentFTG setter, so a handler that throws will
        /// abort that assignment's caller.
        /// </summary>
        public static OnCurrentFtgChange OnCurrentCompanyChange;

        public static BindingList<CompanyModel> multicompanies;

        private static Globals instance = null;
        /// <summary>
        /// Holds only the companies read from file, without the default entry that ResetCompanies
        /// puts at the head of multicompanies.
        /// </summary>
        public BindingList<CompanyModel> rawmulticompanies;

        /// <summary>
        /// Starts with an empty template model, so ShipmentTemplates is not null before
        /// LoadShipmentTemplates runs or if loading it fails.
        /// </summary>
        public Globals()
        {
            ShipmentTemplates = new ShipmentTemplateModel();
        }

        public ShipmentTemplateModel ShipmentTemplates { get; set; }

        public BindingList<CompanyModel> RawMultiCompanies
        {
            get
            {
                return rawmulticompanies;
            }
            // Assigning a list stores it and then runs ResetCompanies, which clears that same list
            // and refills it from the companies file. The list therefore ends up holding the
            // file's entries rather than what it held when assigned.
            set
            {
                rawmulticompanies = value;
                ResetCompanies();
            }
        }

        public static bool EnableMultipleCompanies
        {
            get
            {
                return enableMultipleCompanies;
            }
            set
            {
                enableMultipleCompanies = value;
            }
        }
        public static CompanyModel CurrentFTG
        {
            get
            {

                // Until something assigns a company, a fallback is built from the path and
                // credentials in the current Settings. It is built once and kept, so later changes
                // to Settings do not update it.
                if (currentFTG == null)
                {
                    currentFTG = new CompanyModel()
                        { CompanyName = "Default", DefaultCompany = false, FTGPath = Globals.Settings.CompanyPath, CompanyUsername = Globals.Settings.CompanyUsername, CompanyPassword = Globals.Settings.CompanyPassword };

                }
                return currentFTG;
            }
            set
            {
                // This compares references, so assigning the same object again does not raise the
                // change event.
                if (currentFTG != value)
                {
                    currentFTG = value;
                    // Announce changed company
                    if (OnCurrentCompanyChange != null)
                    {
                        OnCurrentCompanyChange();
                    }

                }
            }
        }

        public static Globals Instance
        {
            get
            {
                // Created lazily. The setter can replace it, and the static helpers that use
                // Instance then work on the replacement.
                if (instance == null)
                    instance = new Globals();

                return instance;
            }

            set { instance = value; }
        }


        public static FraktExportSettings Settings
		{
			get
			{
				// If Load has not run, this creates default settings. A later Load discards them
				// and replaces them with the settings read from file.
				if (appsettings == null)
				{
					appsettings = new FraktExportSettings();
				}
				return appsettings;
			}
		}

        public static BindingList<gui.helpers.SpeditorWrapper> Speditors
		{
			get 
			{ 
				if (speditors==null)
				{
                    speditors = new BindingList<gui.helpers.SpeditorWrapper>();
				}
				return speditors;
			}
		}
		public static BindingList<Speditor> AllLogTradeSpeditors
		{
			get
			{
				if (logTradeSpeditorPackages == null)
				{
					logTradeSpeditorPackages = new BindingList<Speditor>();
				}
				return logTradeSpeditorPackages;
			}
		}

        private static CompanyModel currentFTG;

		/// <summary>
		/// The order matters: LoadDispatchers must set the dispatcher model before ResetDispatchers
		/// reads from it. ResetCompanies also resets CurrentFTG, which can raise
		/// OnCurrentCompanyChange during this call.
		/// </summary>
		public static void Reset()
		{
			ResetLogTradeSpeditorPackages();
            
            // Hent dispatchere
            LoadDispatchers();
            ResetDispatchers();
            ResetCompanies();

            PackageTranslator.Init(Settings.PackageTranslations);
		}

        /// <summary>
        /// For loading the shipmentTemplates.xml file
        /// </summary>
        private static void LoadShipmentTemplates()
        {
            try
            {
                ShipmentTemplateModel shmModel = ShipmentTemplateModel.Load(Defs.ShipmentTemplatesFilename);
                Instance.ShipmentTemplates = shmModel;
            }
            catch (Exception ex)
            {
                Controllers.LogController.Log.Debug("Failed to load shipmenttemplates", ex);
            }
        }

        /// <summary>
        /// Reset the company list from file.
        /// </summary>
        public static void ResetCompanies()
        {
            // Both lists are cleared in place rather than replaced, so anything bound to these
            // same BindingList objects keeps its binding and sees the new contents.
            if (multicompanies != null)
                multicompanies.Clear();
            else
                multicompanies = new BindingList<CompanyModel>();

            if (Instance.rawmulticompanies != null)
                Instance.rawmulticompanies.Clear();
            else
                Instance.rawmulticompanies = new BindingList<CompanyModel>();

            List<CompanyModel> myCompanies = MultiCompaniesController.Instance.Load(Defs.MultiCompaniesFile);
            if (myCompanies != null)
            {
                foreach (CompanyModel model in myCompanies)
                {
                    multicompanies.Add(model);
                    Instance.rawmulticompanies.Add(model);
                }
            }

            // Only multicompanies gets the default entry, at index 0. For example, a file with two
            // companies gives three entries here and two in rawmulticompanies. CurrentFTG is then
            // set to the default entry.
            multicompanies.Insert(0, MultiCompaniesController.CreateDefaultModel());
            CurrentFTG = multicompanies[0];
        }

        /// <summary>
        /// Getting the Multicompaniesbindinglist
        /// </summary>
        public static BindingList<CompanyModel> MultiCompanies
        {
            get
            {
                if (multicompanies == null)
                    multicompanies = new BindingList<CompanyModel>();

                return multicompanies;
            }
        }

        public static BindingList<LicensedForwardersAndProducts> Dispatchers
        {
            get
            {
                // Stays null until ResetDispatchers first runs.
                return dispatchers;
            }
        }

        public static void ResetDispatchers()
        {
            if (dispatchers == null)
            {
                dispatchers = new BindingList<LicensedForwardersAndProducts>();
            }
            else
            {
                dispatchers.Clear();
            }

            LicensedForwardersAndProducts[] products = LogtradeDispatcherController.TheController.TheModel.GetDispatchers();

            // When the model yields no products, the list is left empty but still exists, so
            // callers of Dispatchers then get an empty list instead of null.
            if (products == null)
            {
                return;
            }

            foreach (LicensedForwardersAndProducts p in products)
            {
                dispatchers.Add(p);
            }
        }

        private static void ResetSpeditors()
        {
            // The property would also create the list, so the Clear below works whichever path
            // runs first.
            if (speditors==null)
            {
                speditors = new BindingList<gui.helpers.SpeditorWrapper>();
            }

            Speditors.Clear();

            
        }

        /// <summary>
        /// Loads dispatchers.xml 
        /// </summary>
        public static void LoadDispatchers()
        {
            LogtradeDispatcherController logtradeController = LogtradeDispatcherController.TheController;

            // Replaces the controller's model with the one read from the dispatchers file.
            logtradeController.TheModel = logtradeController.LoadModel(Defs.LogTradeDispatchersFile);
        }

		private static void ResetLogTradeSpeditorPackages()
		{
			// Going through the property guarantees the backing list exists, which is why the
			// lines below can add to the field directly.
			AllLogTradeSpeditors.Clear();

			List<Speditor> logTradeSpeditors = null;
			List<Speditor> customSpeditors = null;

			if (File.Exists(Defs.LogTradeSpeditorPackageCodesFile)) logTradeSpeditors = Speditor.DeserializeFromXML(Defs.LogTradeSpeditorPackageCodesFile);
			if (File.Exists(Defs.CustomSpeditorPackageCodesFile)) customSpeditors = Speditor.DeserializeFromXML(Defs.CustomSpeditorPackageCodesFile);

			// Log-trade entries come first and custom entries follow. Entries that appear in both
			// files are kept twice. A missing file adds nothing from that source.
			if (logTradeSpeditors != null) foreach (Speditor s in logTradeSpeditors) logTradeSpeditorPackages.Add(s);
			if (customSpeditors != null) foreach (Speditor s in customSpeditors) logTradeSpeditorPackages.Add(s);
        }
        
        public static void Save()
        {
            string settingsFilename = Defs.SettingsFilename;
            string dirName = Path.GetDirectoryName(settingsFilename);
            // Any failure to create the directory is swallowed here, so an error would only
            // surface when the settings file is written.
            if (!Directory.Exists(dirName))
            {
                try
                {
                    Directory.CreateDirectory(dirName);
                }
                catch { }
            }
            // The settings are written as a one-element list, which matches Load reading element
            // [0] back.
            FraktExportSettings.SerializeToXML(new List<FraktExportSettings>() { Settings }, settingsFilename);

            SaveShipmentTemplates();
        }

        /// <summary>
        /// Saving the available shipment templates in ftg folder
        /// </summary>
        private static void SaveShipmentTemplates()
        {
            try
            {
                Instance.ShipmentTemplates.Save(Defs.ShipmentTemplatesFilename);
            }
            catch (Exception ex)
            {
                Controllers.LogController.Log.Debug("Failed to save Shipment templates", ex);
            }
        }

        public static void Load()
        {
            string settingsFilename = Defs.SettingsFilename;
            Console.WriteLine("Load::" + settingsFilename);

            // Cleared first so that a failed read falls through to the fresh defaults below
            // instead of keeping the previous settings.
            appsettings = null;

            try
            {
                // If the file is missing, unreadable or yields an empty list, the exception is
                // only logged at debug level, and defaults are used instead.
                appsettings = FraktExportSettings.DeserializeFromXML(settingsFilename)[0];

            }
            catch (Exception ex)
            {
                Controllers.LogController.Log.Debug("Load", ex);
            }

            if (appsettings == null)
            {
                appsettings = new FraktExportSettings();
            }

            // Load shipment templates form the ftg folder
            LoadShipmentTemplates();

            // Runs on every load. It changes only the in-memory settings, and the result reaches
            // disk on the next Save.
            ConvertSettings(appsettings);
        }

		private static void ConvertSettings(FraktExportSettings appsettings)
		{
			// -1 marks the setting as already converted. The cases map the old field to the new
			// mode: LocalRemark gives LocalRemark, 0 gives ToClipBoard. Other values are left
			// unchanged.
			if (appsettings.FraktExportShipmentField == -1) return;

			switch (appsettings.FraktExportShipmentField)
			{
				case OrderField.LocalRemark:
				{
					appsettings.FraktExportShipmentField = -1;
                    appsettings.StoreShipmentNumber = EnumDefs.SaveShipmentNumbersMode.LocalRemark;
					break;
				}
				case 0:
				{
					appsettings.FraktExportShipmentField = -1;
                    appsettings.StoreShipmentNumber = EnumDefs.SaveShipmentNumbersMode.ToClipBoard;
					break;
				}
				case -1:
				{
					appsettings.FraktExportShipmentField = -1;
                    appsettings.StoreShipmentNumber = EnumDefs.SaveShipmentNumbersMode.Never;
					break;
				}
			}
		}

		/// <summary>
		/// Uses the configured DataPath when it is set. Otherwise it uses a fixed subfolder under
		/// the machine-wide application data folder. A non-blank instance is added as a further
		/// subfolder. For example, with no DataPath and instance "A", the result is
		/// &lt;CommonApplicationData&gt;\…\FraktExport\A.
		/// </summary>
		public string GetCommonDataDir(string instance)
		{
			string dataDir = GeneralAppSettings.Instance.DataPath;

			if (string.IsNullOrWhiteSpace(GeneralAppSettings.Instance.DataPath))
			{
				dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DraraLix", "FraktExport");
				if (!string.IsNullOrWhiteSpace(instance))
					dataDir = Path.Combine(dataDir, instance);

				return dataDir;
			}

			if (!string.IsNullOrWhiteSpace(instance))
				dataDir = Path.Combine(dataDir, instance);

			return dataDir;
		}

		internal string GetLicenseFile()
		{
			// An empty instance name means the license file sits directly in the common data
			// folder.
			return Path.Combine(GetCommonDataDir(String.Empty), "license.xml");
		}

        public static BindingList<LicensedForwardersAndProducts> dispatchers;
    }
}
