/*
 * Keeps one license loaded from an XML file, checks it against the back-office license service,
 * and answers feature lookups from the result. The constructor reads the cached file and registers
 * the object as the static Instance. ValidateSoftware builds the service container through
 * ConfigureServices when it is missing, sends device, version and user data, then writes the
 * server's answer to the file and to BackOfficeLicense before raising OnValidLicense. The static
 * ServiceProvider is shared with ServiceLocator, so ConfigureServices has to run before any
 * lookup. The feature queries read only the in-memory Features list and never contact the server.
 */
using Belnolio.BackOffice.Client.Extensions;
using Belnolio.BackOffice.Client.Features.Auth.Providers;
using Belnolio.BackOffice.Client.Features.License.Models;
using Belnolio.BackOffice.Client.Features.License.Providers;
using Belnolio.BackOffice.Shared.Models.License;
using EvdeVel.Helpers;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvdeVel.Models;
using EvdeVel.RESTModels;
using Microsoft.Extensions.DependencyInjection;

namespace EvdeVel.BackOffice
{
    /// <summary>
    /// Instance points to the most recently constructed object, because each constructor call
    /// overwrites the static field.
    /// </summary>
    public class BackOfficeLicence
    {
        /// <summary>
        /// Bara en instance av DPABLIZZIE i minnet.
        /// </summary>
        private static BackOfficeLicence instance = null;

        /// <summary>
        /// Produktionsservern vi skickar till för licensvalidering.
        /// </summary>
        private static string serviceUri = "http://external.licensing.example/licens";

        /// <summary>
        /// Licensservern (back office) som licensen valideras mot: appSettings "LicensingUrl" i app.config, annars produktionsservern.
        /// </summary>
        public static string LicensingUrl { get; set; } = ConfigurationManager.AppSettings["LicensingUrl"] ?? "https://external.licensing.example/";

        /// <summary>
        /// Hämta intansen av DPABLIZZIE så länge den finns.
        /// </summary>
        public static BackOfficeLicence Instance
        {
            // Stays null until the constructor has run at least once.
            get { return instance; }
        }

        /// <summary>
        /// Filen licensen sparas i.
        /// </summary>
        private string licensefilename;

        /// <summary>
        /// ServiceLocator.GetService reads this and throws while it is null, so ConfigureServices
        /// must assign it before AuthProvider and LicenseProvider can be resolved.
        /// </summary>
        public static IServiceProvider ServiceProvider { get; set; }

        /// <summary>
        /// The Guid constructor parses BackOfficeLicense.Secret and throws if it is null or not a
        /// GUID, so Secret and OrganizationNumber must be filled, from the file or the registration
        /// form, before this runs. Each call replaces the static provider and both provider
        /// properties.
        /// </summary>
        public void ConfigureServices()
        {
            var services = new ServiceCollection();

            services.AddMelreLio(LicensingUrl, new Guid(BackOfficeLicense.Secret), BackOfficeLicense.OrganizationNumber);

            ServiceProvider = services.BuildServiceProvider();

            // These lookups go through ServiceLocator, which reads the ServiceProvider assigned
            // just above, so the two steps cannot be swapped.
            AuthProvider = ServiceLocator.GetService<AuthProvider>();
            LicenseProvider = ServiceLocator.GetService<LicenseProvider>();
        }

        public AuthProvider AuthProvider { get; set; }

        public LicenseProvider LicenseProvider { get; set; }

        public FileVersionInfo FileVersionInfo { get; set; }

        public string OperatingSystemName { get; set; }

        public long? CustomerApplicationCurrentSeatId { get; set; }

        public BackOfficeLicense BackOfficeLicense { get; set; }

        public string ApplicationName { get; set; }

        /// <summary>
        /// Sent as InstancesOnDevice in every validation request, together with ApplicationName.
        /// </summary>
        public int Instances { get; set; }

        /// <summary>
        /// The folder argument is used as the full path of the license file itself, because
        /// LoadLocalData and StoreLocalData open it directly.
        /// </summary>
        public BackOfficeLicence(string folder, FileVersionInfo fileVersionInfo, string operatingSystemName)
        {
            // A default object is created first so BackOfficeLicense is never null when no file
            // exists. LoadLocalData replaces it only when the file deserializes to a value.
            BackOfficeLicense = new BackOfficeLicense();
            licensefilename = folder;
            // A malformed file makes the XML deserializer throw out of the constructor, and in
            // that case instance is never set.
            LoadLocalData();
            FileVersionInfo = fileVersionInfo;
            OperatingSystemName = operatingSystemName;
            instance = this;
        }

        public delegate void OnSuccessFulValidation(object sender, EventArgs e);

        #region events
        /// <summary>
        /// Event som informerar om en lyckad validering i DPABLIZZIE
        /// </summary>
        public event OnSuccessFulValidation OnValidLicense;

        /// <summary>
        /// Hämtar filnamnet av licensen
        /// <see cref="string"/>
        /// </summary>
        public string LicenceFilename
        {
            get { return licensefilename; }
        }
        #endregion

        #region public Functions 
        /// <summary>
        /// Kolla upp giltigheten och licensinformationen
        /// </summary>
        /// <returns></returns>
        public bool Validate(ErpSystem erpSystem, string erpVersion)
        {
            try
            {
                LoadLocalData(out var res);
            }
            catch
            {
                return false;
            }

            return ValidateSoftware(erpSystem, erpVersion);
        }

        /// <summary>
        /// Joins orgnr, appname and asdemo with ':', appends ':' plus each extra's value, hashes
        /// that with MD5, appends orgnr's 10th and 9th characters and hashes again. Example: orgnr
        /// "5561234567", appname "App", asdemo 0, no extras gives "5561234567:App:0", then MD5(...)
        /// + "7" + "6" is hashed. An orgnr shorter than 10 characters throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string CalcChecksum(TValidationResponse aresult)
        {

            String checkstring = string.Format("{0:s}:{1:s}:{2:d}", aresult.auth.orgnr, aresult.app.appname, aresult.asdemo);
            if (aresult.extras != null)
            {

                StringBuilder bSb = new StringBuilder(checkstring);
                for (int nIndex = 0; nIndex < aresult.extras.Length; nIndex++)
                {
                    bSb.Append(":");
                    bSb.Append(aresult.extras[nIndex].value);

                }
                checkstring = bSb.ToString();
            }

            return HashMd5String(HashMd5String(checkstring) + aresult.auth.orgnr[9] + aresult.auth.orgnr[8]);
        }

        /// <summary>
        /// The input is ASCII-encoded, so non-ASCII characters become '?' before hashing. The
        /// result is 32 lowercase hex characters, two per hash byte.
        /// </summary>
        private static string HashMd5String(string value)
        {
            MD5CryptoServiceProvider hMd5Provider = new MD5CryptoServiceProvider();
            byte[] chsh = System.Text.Encoding.ASCII.GetBytes(value);
            chsh = hMd5Provider.ComputeHash(chsh);
            string sHash = string.Empty;
            for (int nString = 0; nString < chsh.Length; nString++)
            {
                sHash += chsh[nString].ToString("x2").ToLower();
            }
            return sHash;
        }

        /// <summary>
        /// Nytt, använde detta tidigare på servern kollar vi lokalt på datorn villket detta visar.
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        private bool ValidateLocalCheckSum(TValidationResponse res)
        {
            if (res == null)
                return false;

            string ourChecksum = CalcChecksum(res);
            return string.Compare(ourChecksum, res.checksum) == 0;
        }

        public bool TimeExpired(TValidationResponse res)
        {
            return true;
        }

        /// <summary>
        /// Läs in information från den lokala filen.
        /// </summary>
        ///
        public void LoadLocalData()
        {
            BackOfficeLicense res;
            LoadLocalData(out res);
        }

        /// <summary>
        /// Läs in information från den lokala filen.
        /// </summary>
        /// <param name="res">Och sätt den som resultatobjekt</param>
        public void LoadLocalData(out BackOfficeLicense res)
        {
            // res stays null when the file is missing or deserializes to null, and
            // BackOfficeLicense then keeps its previous value.
            res = null;
            if (File.Exists(licensefilename))
            {
                BackOfficeLicense aRes = null;
                XmlSerializer x = new XmlSerializer(typeof(BackOfficeLicense));
                using (TextReader streamReader = new StreamReader(LicenceFilename))
                {
                    aRes = (BackOfficeLicense)x.Deserialize(streamReader);
                    streamReader.Close();
                }
                if (aRes == null)
                    return;

                BackOfficeLicense = aRes;
                res = aRes;
            }
        }

        /// <summary>
        /// Spara licensinformationen lokalt.
        /// </summary>
        /// <param name="license"></param>
        /// <returns></returns>
        public void StoreLocalData(BackOfficeLicense license)
        {
            try
            {
                FileInfo info = new FileInfo(LicenceFilename);

                var direcoty = info.Directory;

                if (!direcoty.Exists)
                {
                    direcoty.Create();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Kunde skapa mapp!", ex);
            }
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(BackOfficeLicense));
                using (TextWriter writer = new StreamWriter(LicenceFilename))
                {
                    x.Serialize(writer, license);
                }

                // ModifyLicenceFileOwnership swallows its own errors, so an ACL failure does not
                // make the save fail.
                ModifyLicenceFileOwnership();
            }
            catch (Exception ex)
            {
                throw new Exception("Kunde inte skriva XML data", ex);
            }
        }

        /// <summary>
        /// Replaces the in-memory license only; the file is not touched.
        /// </summary>
        public void UpdateMeFromLocalData(BackOfficeLicense license)
        {
            this.BackOfficeLicense = license;
        }

        /// <summary>
        /// Validate license against backoffice
        /// </summary>
        public bool ValidateSoftware(ErpSystem erpSystem, string erpVersion)
        {
            BackOfficeValidateLicenseRequest request;

            try
            {
                // Builds the container on first use, so the first call requires a valid Secret in
                // BackOfficeLicense.
                if (LicenseProvider == null)
                    ConfigureServices();

                var fileInfo = FileVersionInfo;

                // FileMajorPart, FileMinorPart and FileBuildPart map to Major, Minor and
                // PathVersion. A null FileVersionInfo throws here and is wrapped by the catch
                // below.
                request = new BackOfficeValidateLicenseRequest
                {
                    ApplicationName = ApplicationName,
                    CurrentInstalledVersion = new MelreLio.Features.License.Models.CurrentInstalledVersion
                    {
                        MajorVersion = fileInfo.FileMajorPart,
                        MinorVersion = fileInfo.FileMinorPart,
                        PathVersion = fileInfo.FileBuildPart
                    },
                    DeviceIdentifier = LicenceIdentMiner.GetUniqueIdentifier(),
                    Domain = Environment.UserDomainName,
                    InstancesOnDevice = Instances,
                    OperatingSystem = OperatingSystemName,
                    TypeOfOperatingSystem = TypeOfOperatingSystem.Windows,
                    UserName = Environment.UserName,
                    OrganizationNumber = BackOfficeLicense.OrganizationNumber,
                    ErpSystem = erpSystem,
                    Version = erpVersion
                };

                // Task.Run moves the await off the caller's synchronization context before
                // blocking on GetResult, so a call from the UI thread does not wait on a
                // continuation that needs that same thread.
                var licenseResponse = Task.Run(async () => await LicenseProvider.CreateAsync(request)).GetAwaiter().GetResult();

                // The locally held Secret is copied onto the response before it is cached, so the
                // saved file and the in-memory license keep the value that ConfigureServices
                // parses.
                licenseResponse.Secret = BackOfficeLicense.Secret;
                // The response is saved and adopted even when it is invalid, so the cache holds
                // the server's verdict before the throw below.
                StoreLocalData(licenseResponse);
                UpdateMeFromLocalData(licenseResponse);

                if (!licenseResponse.Valid)
                {
                    throw new Exception(licenseResponse.ReasonForInvalid);
                }

                // Raised only after a valid answer has been stored.
                OnValidLicense?.Invoke(this, EventArgs.Empty);
                return licenseResponse.Valid;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Det gick inte att kontrollera licensen p.g.a. följande fel {0:s}", ex.Message));
            }
        }

        /// <summary>
        /// Modify ownership rights on our cache file.
        /// </summary>
        private void ModifyLicenceFileOwnership()
        {
            try
            {
                FileInfo info = new FileInfo(LicenceFilename);
                FileSecurity sec = info.GetAccessControl();
                AuthorizationRuleCollection rules = sec.GetAccessRules(true, true, typeof(NTAccount));

                bool p;
                FileSystemAccessRule accessRule = new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow);
                sec.ModifyAccessRule(AccessControlModification.Add, accessRule, out p);
                info.SetAccessControl(sec);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Skanna featurenamespace efter en specificerad feature
        /// </summary>
        /// <param name="feat">Namn på egenskapen</param>
        /// <returns>Se PDF för vilka features som finns</returns>
        /// <exception cref="Exception"></exception>
        public string GetFeature(string feat)
        {
            // A null feat becomes "", which matches a feature whose Name is null or empty.
            string feature = (feat ?? string.Empty).ToUpper();
            if (BackOfficeLicense == null)
                throw new Exception("No local data loaded");

            if (BackOfficeLicense.Features == null)
                return string.Empty;

            if (BackOfficeLicense.Features.Count == 0)
                return string.Empty;

            foreach (var f in BackOfficeLicense.Features)
            {
                if (f != null)
                {
                    if (((f.Name ?? string.Empty)).ToUpper() == feature)
                        return f.Value ?? string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// True only for the exact string "1"; values such as "true" or " 1" give false.
        /// </summary>
        public bool GetFeatureAsBool(string feat)
        {
            if (GetFeature(feat) == "1")
                return true;
            return false;
        }

        /// <summary>
        /// Returns def for a missing or blank value, so "" gives def and "25" gives 25. A
        /// non-numeric value throws FormatException and an out-of-range value throws
        /// OverflowException, both from Convert.ToInt64.
        /// </summary>
        public Int64 GetFeatureAsLong(string feat, Int64 def = 0)
        {
            string res = GetFeature(feat);
            if (string.IsNullOrWhiteSpace(res))
                return def;
            return Convert.ToInt64(res);
        }

        /// <summary>
        /// Works like GetFeatureAsBool but compares in lower case and skips nameless entries. Every
        /// exception, including a null Features list, a null license or a null featureName, becomes
        /// false.
        /// </summary>
        public bool HasFeature(string featureName)
        {
            try
            {
                if (BackOfficeLicense.Features == null)
                    throw new Exception("Licensen har inte initierats ordentligt, Extras är null.");

                foreach (var f in BackOfficeLicense.Features)
                {
                    if (f != null && !string.IsNullOrEmpty(f.Name))
                    {
                        if (f.Name.ToLower() == featureName.ToLower())
                        {
                            return (!string.IsNullOrEmpty(f.Value) && f.Value == "1");
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                var error = ex.Message;
                return false;
            }
        }
        #endregion
    }
}
