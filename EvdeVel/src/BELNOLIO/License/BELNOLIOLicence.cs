using EvdeVel.RESTModels;
using System.IO;
using System.Xml.Serialization;

namespace BELNOLIO.License
{
    /// <summary>
    /// Den gamla licensen: licensfilen håller licensserverns senaste svar (TValidationResponse) som XML.
    /// </summary>
    public class BELNOLIOLicence
    {
        /// <summary>
        /// Filen licensen sparades i.
        /// </summary>
        private string licensefilename;

        public BELNOLIOLicence(string filename)
        {
            licensefilename = filename;
        }

        /// <summary>
        /// Applikationen som licensen gäller.
        /// </summary>
        public TApp App { get; } = new TApp();

        /// <summary>
        /// Läs in licensserverns senaste svar från den lokala filen.
        /// </summary>
        /// <param name="res">Svaret som lästes in</param>
        public void LoadLocalData(out TValidationResponse res)
        {
            XmlSerializer x = new XmlSerializer(typeof(TValidationResponse));
            using (TextReader streamReader = new StreamReader(licensefilename))
            {
                res = (TValidationResponse)x.Deserialize(streamReader);
            }
        }
    }
}
