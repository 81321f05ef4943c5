/*
 * Holds one shared queue of executed command lines; items go through AddUnique and each add call
 * ends with one EndUpdate.
 */
using System.Linq;
using System.Collections.Generic;

namespace Fraktexport.Controllers {
    public class ErrorQueueController : AbstractQueueController<CommandLineExecuted> {
        
        #region Static members
        private static ErrorQueueController instance;
        public static ErrorQueueController Instance {
            get {
                // Created on first access; later calls return the same object.
                if (instance == null) {
                    instance = new ErrorQueueController();
                }
                return instance;
            }
	    }
        #endregion

        public void Add(CommandLineExecuted item) {
            AddUnique(item);
            EndUpdate();
        }

        internal void AddRange(IEnumerable<CommandLineExecuted> items)
        {
            // EndUpdate below runs once per batch, not per item.
            items.ToList().ForEach(w => { AddUnique(w); });
            EndUpdate();
        }
    }
}
