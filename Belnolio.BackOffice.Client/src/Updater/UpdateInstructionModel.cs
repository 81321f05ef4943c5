namespace Belnolio.BackOffice.Client.Updater
{
    using System.Collections.Generic;

    /// <summary>
    /// The update instruction model.
    /// </summary>
    public class UpdateInstructionModel
    {
        /// <summary>
        /// The never overwrites.
        /// </summary>
        private List<string> neverOverwrites = new List<string>();

        /// <summary>
        /// Gets or sets the never overwrites.
        /// </summary>
        public List<string> NeverOverwrites
        {
            get
            {
                return this.neverOverwrites;
            }

            set
            {
                this.neverOverwrites = value;
            }
        }
    }
}
