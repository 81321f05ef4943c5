/*
 * Builds the Authorization object for web service calls from the program's settings. It trims the
 * user id, license number and application id but not the password, and sets the locale to Swedish.
 */
using System;
using Fraktexport.info.logtrade.webservices;
using Fraktexport.Models;

namespace Fraktexport.Helpers
{
    class LogtradeConnectionHelper
    {
        
        internal static Authorization CreateAuthentication()
        {
            Authorization auth = new Authorization();
            auth.UserId = Globals.Settings.LogTradeDistrUserID.Trim();
            auth.Password = Globals.Settings.LogTradeDistrPassword.ToString();// Passwordet får inte trimmas. Det kan se ut på skrimen, men gör det inte.
            auth.LicenseNumber = Globals.Settings.LogTradeDistrLicenceNumber.Trim();
            auth.Locale = LocaleEnum.sv;
            auth.ApplicationId = GeneralAppSettings.Instance.LogTradeDistrApplicationID.Trim();

            return auth;
        }

        
    }
}
