/*
 * Holds one token string as a plain settable property.
 */
namespace Fraktexport.Models {

    public class TokenResponse { 
        public string Token { get; set; }
    }

}
