using System.Drawing;
using System.Windows.Forms;

namespace Fraktexport.gui
{
    /// <summary>
    /// Raised when the user removes an item from a FlowItemMgr.
    /// </summary>
    public delegate void OnRemoveControlHandler(FlowItem source);

    /// <summary>
    /// A flowing list of titled service editors. Each added control is wrapped in a FlowItem with a
    /// remove button; removing it raises OnRemoveControl with that item.
    /// </summary>
    public class FlowItemMgr : FlowLayoutPanel
    {
        public event OnRemoveControlHandler OnRemoveControl;

        public FlowItemMgr()
        {
            this.AutoScroll = true;
            this.WrapContents = true;
        }

        public void AddControl(string title, Control c)
        {
            var item = new FlowItem(title, c);
            item.RemoveClicked += (s, e) => RemoveItem(item);
            this.Controls.Add(item);
        }

        private void RemoveItem(FlowItem item)
        {
            this.Controls.Remove(item);
            OnRemoveControl?.Invoke(item);
            item.Dispose();
        }
    }

    /// <summary>
    /// One titled editor in a FlowItemMgr. Contains(Control) tells whether a given editor is in it.
    /// </summary>
    public class FlowItem : GroupBox
    {
        private readonly Button removeButton;

        internal event System.EventHandler RemoveClicked;

        public FlowItem(string title, Control c)
        {
            this.Text = title;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(3, 3, 3, 3);
            this.MinimumSize = new Size(120, 50);

            removeButton = new Button();
            removeButton.Text = "Ta bort";
            removeButton.AutoSize = true;
            removeButton.Dock = DockStyle.Bottom;
            removeButton.Click += (s, e) => RemoveClicked?.Invoke(this, e);

            c.Dock = DockStyle.Top;
            this.Controls.Add(c);
            this.Controls.Add(removeButton);
        }
    }
}
