namespace Fraktexport.Models
{
    /// <summary>
    /// A code from the ERP (dispatcher, delivery term or delivery method) that can be mapped to a
    /// LogTrade forwarder.
    /// </summary>
    public class CandidateModel
    {
        public enum CandidateTypes
        {
            Dispatcher,
            TermsOfDelivery,
            WayOfDelivery
        }

        public string Code { get; set; }
        public string Text { get; set; }
        public CandidateTypes CandidateType { get; set; }
    }

    /// <summary>
    /// A dispatcher, which also has the customer number the dispatcher has in the ERP.
    /// </summary>
    public class DispatcherCandidate : CandidateModel
    {
        public string CustomerNo { get; set; }
    }
}
