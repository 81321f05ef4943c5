/*
 * Carries the same auth, app and extras fields as the validation request, plus an integer asdemo,
 * a DateTime stamp, checksum and message.
 */
using System;

namespace EvdeVel.RESTModels
{
    public class TValidationResponse
    {
        public TAuth auth { get; set; }
        public TApp app { get; set; }
        public TExtraInfo[] extras { get; set; }
        public Int32 asdemo { get; set; }
        public DateTime tstamp { get; set; }
        public String checksum { get; set; }
        public String message { get; set; }
    }
}
