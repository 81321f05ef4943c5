using System.Windows.Forms;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Shows the command-line parameters the program takes.
    /// </summary>
    public partial class HelpCommandLines : Form
    {
        public HelpCommandLines()
        {
            InitializeComponent();
            this.TBHelpText.Text = CommandLineParams.GetHelpText();
        }
    }
}
