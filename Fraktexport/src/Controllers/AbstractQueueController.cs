using System.ComponentModel;
using System.Linq;

namespace Fraktexport.Controllers
{
    /// <summary>
    /// Base of the order queue, the error queue and the processed list. Queue is a BindingList so
    /// the docked windows can bind to it directly.
    /// </summary>
    public abstract class AbstractQueueController<T>
    {
        public delegate void OnNewCommandDelegate(object sender, QueueEventArgs e);

        /// <summary>
        /// Raised by EndUpdate when the list holds items after an update.
        /// </summary>
        public event OnNewCommandDelegate OnNewCommand;

        /// <summary>
        /// Raised by EndUpdate when the list is empty after an update.
        /// </summary>
        public event OnNewCommandDelegate OnEmptyList;

        protected AbstractQueueController()
        {
            Queue = new BindingList<T>();
        }

        public BindingList<T> Queue { get; private set; }

        public void Add(T item)
        {
            AddUnique(item);
            EndUpdate();
        }

        /// <summary>
        /// Adds the item unless an equal one is already listed. List change events are held back
        /// until EndUpdate.
        /// </summary>
        protected void AddUnique(T item)
        {
            Queue.RaiseListChangedEvents = false;
            if (!Queue.Contains(item))
            {
                Queue.Add(item);
            }
        }

        /// <summary>
        /// Turns list change events back on, refreshes bound controls once and tells the listeners
        /// whether the list has items.
        /// </summary>
        protected void EndUpdate()
        {
            Queue.RaiseListChangedEvents = true;
            Queue.ResetBindings();
            if (Queue.Count == 0)
            {
                OnEmptyList?.Invoke(this, new QueueEventArgs());
            }
            else
            {
                OnNewCommand?.Invoke(this, new QueueEventArgs { Param = Queue.Last() as CommandLineParams });
            }
        }
    }
}
