namespace Belnolio.BackOffice.Client.Features.Usage.Models
{
    /// <summary>
    /// Represents the application usage.
    /// </summary>
    public class BelnolioApplicationUsage
    {
        /// <summary>
        /// Gets or sets the times.
        /// </summary>
        public int Times { get; set; }

        /// <summary>
        /// Gets or sets the resource points.
        /// </summary>
        public int ResourcePoints { get; set; }

        /// <summary>
        /// Gets or sets the action name.
        /// </summary>
        public string ActionName { get; set; }

        /// <summary>
        /// Gets or sets the application name.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets or sets the customer application current seat.
        /// </summary>
        public long? CustomerApplicationCurrentSeat { get; set; }
    }
}
