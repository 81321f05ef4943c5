/*
 * Fills the about dialog's caption, product label and version label from AssemblyInfo.
 */
using System.Windows.Forms;
using BELNOLIO.Helpers;

namespace Fraktexport.Dialogs
{
    /// <summary>
    /// Shows the program's title and version.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            // Must run first, because it creates the labels written below.
            InitializeComponent();
            this.Text = string.Format("Om {0}", AssemblyInfo.Title);
            this.labelProductName.Text = AssemblyInfo.Title;
            this.labelVersion.Text = string.Format("Version {0}", AssemblyInfo.Version);
        }
    }
}
