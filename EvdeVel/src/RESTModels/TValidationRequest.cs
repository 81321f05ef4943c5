/*
 * Groups auth and app data with an array of param/value extras.
 */
namespace EvdeVel.RESTModels
{
    public class TValidationRequest
    {
        public TAuth auth { get; set; }
        public TApp app { get; set; }
        public TExtraInfo[] extras { get; set; }
    }

}
