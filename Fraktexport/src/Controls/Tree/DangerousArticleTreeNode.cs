using System;
using System.ComponentModel;
using Fraktexport.DataTypes;

namespace Fraktexport.Controls.Tree
{
    /// <summary>
    /// Represents a node in the settings tree view that corresponds to a dangerous goods article.
    /// </summary>
    public class DangerousArticleTreeNode : SettingsTreeNode
    {
        /// <summary>
        /// Null until SetProductPrefs is called.
        /// </summary>
        private DangerousArticleSettings prefs;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DangerousArticleTreeNode()
        {
            this.prefs = null;
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~DangerousArticleTreeNode()
        {
            // prefs is still null if SetProductPrefs never ran; the catch absorbs that, since an
            // exception escaping a finalizer ends the process.
            try
            {
                this.prefs.PropertyChanged -= this.Prefs_PropertyChanged;
            }
            catch
            {
                // Don't care, really.
            }
        }

        /// <summary>
        /// Accessor method for object's preferences for bindings.
        /// </summary>
        /// <param name="articlePrefs"></param>
        internal void SetProductPrefs(DangerousArticleSettings articlePrefs)
        {
            this.prefs = articlePrefs;
            // gotta hook this event separately
            this.prefs.PropertyChanged += this.Prefs_PropertyChanged;
        }

        /// <summary>
        /// Event handler for writing back bound property changes.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Identifies changed property.</param>
        private void Prefs_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e is null)
            {
                return;
            }

            try
            {
                // Only an ArticleNo change renames the node; a notification with a null or empty
                // property name leaves the caption as it is.
                if (string.Equals(e.PropertyName, nameof(DangerousArticleSettings.ArticleNo)) && this.prefs != null)
                {
                    this.Text = this.prefs.ArticleNo;
                }
            }
            catch
            {
                // Don't care, really.
            }
        }

    }
}
