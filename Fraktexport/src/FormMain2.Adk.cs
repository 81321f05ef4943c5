using BELNOLIO.Adk;

namespace Fraktexport
{
    public partial class FormMain2
    {
        /// <summary>
        /// Opens FormMain.ADK on the company unless it is already open on it; a session on another
        /// company is closed first. The ADK's common files are those of the settings.
        /// </summary>
        public static void CheckAndConnectAdk(string ftgPath, string user, string pwd)
        {
            if (FormMain.ADK != null && FormMain.ADK.IsConnected && FormMain.ADK.CompanyPath == ftgPath)
                return;

            DisconnectAdk();
            var adk = new AdkUtils((SqlSettings)null);
            adk.ConnectAdk(Globals.Settings.CommonFiles, ftgPath, user, pwd);
            FormMain.ADK = adk;
        }

        /// <summary>
        /// Closes FormMain.ADK; nothing happens when no session is open.
        /// </summary>
        public static void DisconnectAdk()
        {
            if (FormMain.ADK == null)
                return;

            FormMain.ADK.DisconnectAdk();
            FormMain.ADK.Dispose();
            FormMain.ADK = null;
        }
    }
}
