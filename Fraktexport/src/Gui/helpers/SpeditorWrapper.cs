/*
 * Holds a code and title for a forwarder product, both derived from an arbitrary object and
 * settable afterwards. The obsolete forwarder text is only stored and returned, and
 * GetCompleteList returns a new empty list on each call.
 */
using System.Collections.Generic;

namespace Fraktexport.gui.helpers
{

    /// <summary>
    /// Wraps the data about forwarder-products in a single wrapper/bean class.
    /// </summary>
    public class SpeditorWrapper
    {
        private int code;
        private string title;
        [System.Obsolete("forwarder")]
        private string forwarder;
        public SpeditorWrapper(object ob)
        {
            // The code is the negated hash, so an object hashing to 42 gets -42; a null argument
            // throws here, and a hash of int.MinValue stays unchanged after negation.
            code = -1 * ob.GetHashCode();
            // The title is whatever ToString produces for the wrapped object, read once at
            // construction.
            title = ob.ToString();
        }

        public int Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }
        [System.Obsolete("Forwarder")]
        public string Forwarder
        {
            get
            {
                return forwarder;
            }
            set
            {
                forwarder = value;
            }
        }

        #region Static functions
        /// <summary>
        /// Get a completelist of product.
        /// </summary>
        [System.Obsolete("GetCompleteList")]
        public static List<SpeditorWrapper> GetCompleteList()
        {
            return new List<SpeditorWrapper>();
        }

        #endregion Static functions
    }
}
