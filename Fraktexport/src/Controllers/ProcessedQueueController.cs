namespace Fraktexport.Controllers
{
    /// <summary>
    /// Shared queue of processed CommandLineExecuted records, reached through Instance.
    /// </summary>
    public class ProcessedQueueController : AbstractQueueController<CommandLineExecuted>
    {
        private static ProcessedQueueController instance;
        public static ProcessedQueueController Instance
        {
            get
            {
                // If the instance is null, create a new instance
                if (instance == null)
                {
                    // Created on first access; later Instance calls return this same object.
                    instance = new ProcessedQueueController();
                }

                // Return the instance
                return instance;
            }
        }
    }
}
