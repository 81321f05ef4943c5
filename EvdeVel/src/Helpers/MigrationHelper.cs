/*
 * Moves an older license file to the back-office scheme. It reads the file with BELNOLIOLicence
 * and deletes it. If the file held an organization number, it asks the back-office customers-token
 * endpoint for the secret that belongs to that number and the stored serial. It returns the number
 * and the secret, and both are null when the old file had no organization number. Any failure is
 * rethrown with the original as the inner exception.
 */
using BELNOLIO.License;
using EvdeVel.BackOffice;
using EvdeVel.RESTModels;
using EvdeVel.Models;
using Belnolio.BackOffice.Client.Features.Auth.Models;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace EvdeVel.Helpers
{
    public class MigrationHelper
    {
        public MigrationResult Execute(string filePath, string versionShort)
        {
            try
            {
                if (!File.Exists(filePath)) throw new Exception("File does not exist");

                TValidationResponse aResult;
                BELNOLIOLicence belnolioLicence = new BELNOLIOLicence(filePath)
                {
                    App =
                    {
                        appname = "FraktExport"
                        ,users = "1"
                        ,version = versionShort
                    }
                };

                belnolioLicence.LoadLocalData(out aResult);
                // The old file is deleted as soon as it has been read, before the secret request,
                // so a later failure cannot re-read it.
                File.Delete(filePath);

                string organizationNumber = null;
                string secret = null;
                // A null auth on the loaded result throws here and is wrapped by the catch below.
                if (aResult != null && !string.IsNullOrWhiteSpace(aResult.auth.orgnr))
                {
                    // The path is appended directly, so LicensingUrl must end with '/', as its
                    // default does; for example base + "api/v1/customers-token/5561234567/secret".
                    var requestUri = $"{BackOfficeLicence.LicensingUrl}api/v1/customers-token/{aResult.auth.orgnr}/secret";

                    var stringPayload = JsonConvert.SerializeObject(new CustomerSecretRequest { Serial = aResult.auth.serial });
                    var httpContent = new StringContent(stringPayload, Encoding.UTF8, "application/json");

                    var httpClient = new HttpClient();
                    var secretResponse = Task.Run(async () =>
                    {
                        var response = await httpClient.PostAsync(requestUri, httpContent);
                        return await response.Content.ReadAsStringAsync();
                    }).GetAwaiter().GetResult();

                    organizationNumber = aResult.auth.orgnr;
                    // The body is expected as a JSON string literal, so its quotes are stripped,
                    // and "\"abc\"" becomes abc.
                    secret = secretResponse.Replace("\"", string.Empty);
                }

                return new MigrationResult
                {
                    OrganizationNumber = organizationNumber,
                    Secret = secret
                };
            }
            catch (Exception ex)
            {

                throw new Exception("Något gick fel vid migrering av licens.",ex);
            }
        }
    }
}
