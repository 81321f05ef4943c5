namespace Fraktexport.Controllers
{
    using System;
    using Fraktexport.info.logtrade.controltower;
    using Fraktexport.Models;

    /// <summary>
    /// Controllerklass för kontrolltornet.
    /// </summary>
    public class ControlTowerController
    {
        /// <summary>
        /// Skapar ett autenticeringsobjekt med inlästa inställningar.
        /// </summary>
        /// <returns>Ett autenticeringsobjekt.</returns>
        private static Authorization CreateAuthentication()
        {
            // The user ID, licence number and application ID are trimmed before sending, but the
            // password is sent exactly as configured so that surrounding spaces stay part of it.
            return new Authorization
                {
                    UserId = Globals.Settings.LogTradeDistrUserID.ToString().Trim(), 
                    Password = Globals.Settings.LogTradeDistrPassword.ToString(),
                    LicenseNumber = Globals.Settings.LogTradeDistrLicenceNumber.ToString().Trim(), 
                    Locale = LocaleEnum.sv,
                    ApplicationId = GeneralAppSettings.Instance.LogTradeDistrApplicationID.ToString().Trim()
                };
        }

        /// <summary>
        /// Skickar en statusförfrågan givet sändningsnummer och/eller kolliidentitet (om båda anges filtreras sökningen i båda).
        /// </summary>
        /// <param name="consignmentid">Sändningsnumret som ska sökas på.</param>
        /// <param name="shipmentnumber">Kolliidentiteten som ska sökas på.</param>
        /// <returns>Status för skickelse med aktuella sändningsnummer och/eller kolliidentitet.</returns>
        public StatusResponse GetStatus(string consignmentid, string shipmentnumber)
        {
            try 
            {
                // A new SOAP client is created per call and disposed when the call ends, so no
                // channel is kept open between status requests.
                using (var controlTower = new WebServicesSoapClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(GeneralAppSettings.Instance.LogTradeControlTowerURL)))
                {
                    return controlTower.GetStatus(CreateAuthentication(), consignmentid, shipmentnumber);
                }
            }
            catch (Exception ex)
            {
                // The exception goes only to the debug log, then is rethrown unchanged so the
                // caller decides what the user sees.
                LogController.Log.Debug("ControlTowerController.GetStatus", ex);
                throw;
            }
        }
    }
}
