/*
 * Maps one configured event entry's XML attributes to typed read-only properties: an executable
 * path, an optional working directory, an optional wait-for-exit flag and timeout, optional
 * username and password, and a parameter-set version with default v1.
 */
using System.Configuration;

namespace Fraktexport.Interop
{
    public class CustomEvent : ConfigurationElement
    {
        [ConfigurationProperty("paramsetversion", IsRequired = true, DefaultValue = "v1")]
        public string ParamSetVersion
        {
            get { return this["paramsetversion"] as string; }
        }

        /// <summary>
        /// Executable also serves as the key CustomEvents uses to find entries, so each entry needs
        /// its own value.
        /// </summary>
        [ConfigurationProperty("executable", IsRequired = true)]
        public string Executable
        {
            get { return this["executable"] as string; }
        }

        [ConfigurationProperty("workdir", IsRequired = false)]
        public string Workdir
        {
            get { return this["workdir"] as string; }
        }

        [ConfigurationProperty("waitforexit", IsRequired = false)]
        public bool? WaitForExit
        {
            get
            {

                // The as-casts here return null instead of throwing when the stored value is not
                // the nullable type.
                return this["waitforexit"] as bool?;
            }
        }

        [ConfigurationProperty("waittimeout", IsRequired = false)]
        public int? WaitTimeout
        {
            get
            {
                return this["waittimeout"] as int?;
            }
        }

        [ConfigurationProperty("username", IsRequired = false)]
        public string Username
        {
            get { return this["username"] as string; }
        }

        [ConfigurationProperty("password", IsRequired = false)]
        public string Password
        {
            get { return this["password"] as string; }
        }
    }
}
