using System.Windows.Forms;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Kolli dialog; the main window only sets its window properties.
    /// </summary>
    public partial class DiagKolli : Form
    {
        public DiagKolli()
        {
            InitializeComponent();
        }
    }
}
