using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Fraktexport.Helpers;
using Fraktexport.Models;
using Fraktexport.info.logtrade.webservices;

namespace Fraktexport.Controllers
{
    /// <summary>
    /// Keeps the list of LogTrade's licensed forwarders and their products (TheModel), saved in
    /// the dispatchers file (Defs.LogTradeDispatchersFile) and refreshed from LogTrade.
    /// </summary>
    public class LogtradeDispatcherController
    {
        private static LogtradeDispatcherController instance;

        public static LogtradeDispatcherController TheController
        {
            get
            {
                if (instance == null)
                    instance = new LogtradeDispatcherController();
                return instance;
            }
        }

        public DispatcherModels TheModel { get; set; } = new DispatcherModels();

        /// <summary>
        /// Reads the dispatchers file. A missing or unreadable file gives an empty model, never
        /// null.
        /// </summary>
        public DispatcherModels LoadModel(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(DispatcherModels));
                    using (TextReader tr = new StreamReader(filename))
                    {
                        return (DispatcherModels)xs.Deserialize(tr);
                    }
                }
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("LoadModel", ex);
            }
            return new DispatcherModels();
        }

        public void SaveModel(string filename, DispatcherModels model)
        {
            XmlSerializer xs = new XmlSerializer(typeof(DispatcherModels));
            using (TextWriter tw = new StreamWriter(filename))
            {
                xs.Serialize(tw, model);
            }
        }

        /// <summary>
        /// Fetches the forwarders and products the LogTrade licence holds into the model. A refused
        /// call throws and leaves the model as it was.
        /// </summary>
        public void Update(DispatcherModels model)
        {
            var ws = new WebServices();
            var response = ws.GetLicensedForwardersAndProducts(LogtradeConnectionHelper.CreateAuthentication());
            if (!response.Success)
            {
                // A refused call keeps the saved list and its date, so the next start tries again.
                throw new Exception("Kunde inte hämta speditörer från LogTrade: " +
                    string.Join(", ", (response.Messages ?? new ResponseMessage[0]).Select(m => m.Message)));
            }
            model.Items = response.LicensedForwardersAndProducts;
            model.LastUpdated = DateTime.Now;
        }
    }
}
