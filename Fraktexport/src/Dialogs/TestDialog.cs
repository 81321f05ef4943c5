using System.Windows.Forms;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Test window of the hidden Debug menu.
    /// </summary>
    public partial class TestDialog : Form
    {
        public TestDialog()
        {
            InitializeComponent();
        }
    }
}
