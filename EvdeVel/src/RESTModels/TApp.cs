/*
 * Plain data holder carrying an application's name, version and users as strings.
 */
namespace EvdeVel.RESTModels
{
    public class TApp
    {
        public string appname { get; set; }
        public string version { get; set; }
        public string users { get; set; }
    }
}
