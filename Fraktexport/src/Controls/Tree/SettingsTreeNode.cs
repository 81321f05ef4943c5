using System.Windows.Forms;

namespace Fraktexport.Controls.Tree
{
    /// <summary>
    /// Base of the nodes in the settings dialog's trees.
    /// </summary>
    public class SettingsTreeNode : TreeNode
    {
    }
}
