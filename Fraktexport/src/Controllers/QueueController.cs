using System.Collections.Generic;
using System.Linq;

namespace Fraktexport.Controllers
{
    /// <summary>
    /// The orders waiting to be loaded or sent, reached through Instance.
    /// </summary>
    public class QueueController : AbstractQueueController<CommandLineParams>
    {
        private static QueueController instance;
        public static QueueController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new QueueController();
                }
                return instance;
            }
        }

        /// <summary>
        /// Takes the first order off the queue; null when the queue is empty.
        /// </summary>
        public CommandLineParams Next
        {
            get
            {
                var item = Queue.FirstOrDefault();
                if (item != null)
                {
                    Queue.RemoveAt(0);
                }
                return item;
            }
        }

        internal void AddRange(IEnumerable<CommandLineParams> items)
        {
            items.ToList().ForEach(w => { AddUnique(w); });
            EndUpdate();
        }

        /// <summary>
        /// Removes every queued entry with the order number. When the queue is then empty the
        /// listeners hear it through EndUpdate.
        /// </summary>
        internal void Remove(string orderNr)
        {
            Queue.Where(w => w.OrderNr == orderNr).ToList().ForEach(w => Queue.Remove(w));
            if (Queue.Count == 0)
            {
                EndUpdate();
            }
        }
    }
}
