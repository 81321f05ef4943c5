/*
 * Reads the open company's name by creating a company data buffer, moving to its first record and
 * reading the trimmed Name field. The buffer is always freed afterwards.
 */
namespace BELNOLIO.Adk
{
    using System;
    using AdkNet4Wrapper;
    using BELNOLIO.Helpers.AdkDataDefines;

    /// <summary>
    /// Reads the company record (the company parameters) of the open company.
    /// </summary>
    public class PrmController
    {
        public string GetCompanyName()
        {
            int buffer = Api.AdkCreateData(AdkTable.Company);
            // A zero buffer is taken to mean no company is open.
            if (buffer == 0)
                throw new Exception("Inget företag är öppnat");
            try
            {
                var helper = new AdkHelper(AdkTable.Company, buffer);
                // A company table with no record gives an empty string, not an exception.
                return helper.AdkNavFirst() ? helper.AsString(CompanyField.Name).Trim() : string.Empty;
            }
            finally
            {
                // Runs on both returns and on any exception, so the buffer is never left
                // allocated.
                Api.AdkDeleteStruct(buffer);
            }
        }
    }
}
