using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Fraktexport.Models;

namespace Fraktexport.Controllers
{
    /// <summary>
    /// Reads and writes the companies file (Defs.MultiCompaniesFile) of the multi-company choice.
    /// </summary>
    public class MultiCompaniesController
    {
        private static MultiCompaniesController instance;

        public static MultiCompaniesController Instance
        {
            get
            {
                if (instance == null)
                    instance = new MultiCompaniesController();
                return instance;
            }
        }

        /// <summary>
        /// The companies of the file, or null when there is no file or it cannot be read.
        /// </summary>
        public List<CompanyModel> Load(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<CompanyModel>));
                    using (TextReader tr = new StreamReader(filename))
                    {
                        return (List<CompanyModel>)xs.Deserialize(tr);
                    }
                }
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("MultiCompaniesController.Load", ex);
            }
            return null;
        }

        public void Save(string filename, List<CompanyModel> companies)
        {
            XmlSerializer xs = new XmlSerializer(typeof(List<CompanyModel>));
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, companies);
            }
        }

        /// <summary>
        /// The company of the current settings (company folder and login), which heads the list.
        /// </summary>
        public static CompanyModel CreateDefaultModel()
        {
            return new CompanyModel()
            {
                CompanyName = "Default",
                DefaultCompany = true,
                FTGPath = Globals.Settings.CompanyPath,
                CompanyUsername = Globals.Settings.CompanyUsername,
                CompanyPassword = Globals.Settings.CompanyPassword
            };
        }
    }
}
