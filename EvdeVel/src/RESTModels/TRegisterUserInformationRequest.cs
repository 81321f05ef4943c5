/*
 * Bundles auth, app and registration data into one request, with a reregister flag.
 */
namespace EvdeVel.RESTModels
{
    public class TRegisterUserInformationRequest
    {
        public TAuth auth { get; set; }
        public TApp app { get; set; }
        public TRegistrationData regdata { get; set; }
        public bool reregister { get; set; }
    }
}
