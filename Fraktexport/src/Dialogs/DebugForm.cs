using System.Windows.Forms;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Shows an object's properties; the caller sets propertyGrid1.SelectedObject.
    /// </summary>
    public partial class DebugForm : Form
    {
        public DebugForm()
        {
            InitializeComponent();
        }
    }
}
