namespace Belnolio.BackOffice.Client.Updater
{
    using System.Collections.Generic;

    /// <summary>
    /// The update instruction model.
    /// </summary>
    public class UpdateInstructionModel
    {
        /// <summary>
        /// The never over writes.
        /// </summary>
        private List<string> neverOverWrites = new List<string>();

        /// <summary>
        /// Gets or sets the never overwrites.
        /// </summary>
        public List<string> NeverOverwrites
        {
            get
            {
                return this.neverOverWrites;
            }

            set
            {
                this.neverOverWrites = value;
            }
        }
    }
}
