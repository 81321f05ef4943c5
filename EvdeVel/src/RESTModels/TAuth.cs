/*
 * Plain data holder with four string fields: ftgname, orgnr, ucid and serial.
 */
namespace EvdeVel.RESTModels
{
    public class TAuth
    {
        public string ftgname { get; set; }
        public string orgnr { get; set; }
        public string ucid { get; set; }
        public string serial { get; set; }
    }
}
