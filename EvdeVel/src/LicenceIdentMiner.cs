/*
 * Builds a device identifier from two values under HKEY_LOCAL_MACHINE: the Windows ProductId and
 * the identifier string of processor 0. A missing key or value contributes an empty string, so the
 * result can be empty, and it changes only if one of those registry values changes.
 */
using Microsoft.Win32;
using System.Security.Principal;

namespace EvdeVel
{
    public static class LicenceIdentMiner
    {
        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <returns></returns>
        public static string GetUniqueIdentifier()
        {
            // The two parts are joined with no separator; for example, "AB" and "CD" give "ABCD".
            return GetProductKey() + GetCPUIdentifier();
        }


        /// <summary>
        /// Gets the product key, we need this.
        /// </summary>
        /// <returns></returns>
        private static string GetProductKey()
        {
            // HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion"
            RegistryKey reg = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion");

            // OpenSubKey returns null when the key does not exist, so both the key and the value
            // are checked before ToString.
            if (reg != null && reg.GetValue("ProductId") != null)
            {
                return reg.GetValue("ProductId").ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the CPU identifier.
        /// </summary>
        /// <returns></returns>
        private static string GetCPUIdentifier()
        {
            // HKEY_LOCAL_MACHINE\Hardware\Description\System\CentralProcessor\0
            RegistryKey reg = Registry.LocalMachine.OpenSubKey("Hardware\\Description\\System\\CentralProcessor\\0");

            // Same null checks as for ProductId; only processor 0 is read, whatever the number of
            // processors.
            if (reg != null && reg.GetValue("Identifier") != null)
            {
                return reg.GetValue("Identifier").ToString();
            }

            return string.Empty;
        }
    }
}
