namespace EvdeVel.RESTModels
{
    /// <summary>
    /// Registreringsuppgifter som skickas med en TRegisterUserInformationRequest.
    /// </summary>
    public class TRegistrationData
    {
    }
}
