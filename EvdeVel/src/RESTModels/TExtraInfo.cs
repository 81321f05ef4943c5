/*
 * Holds one param/value string pair; arrays of these carry extra validation data.
 */
namespace EvdeVel.RESTModels
{
    public class TExtraInfo
    {
        public string param { get; set; }
        public string value { get; set; }
    }
}
