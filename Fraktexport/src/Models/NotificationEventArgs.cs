/*
 * Event argument types that each carry one payload to event handlers: a settings profile, or an
 * untyped object for dispatcher, article and dangerous-article events. Each constructor only
 * stores its argument in a public settable property, so a handler can read it or replace it.
 */
using System;

namespace Fraktexport.Models
{
    public class ProfileEventArgs : EventArgs
    {
        public ProfileEventArgs(DataTypes.SettingsProfile profile)
        {
            this.Profile = profile;
        }
        public DataTypes.SettingsProfile Profile { get; set; }
    }

    public class DispatcherEventArgs : EventArgs
    {
        public DispatcherEventArgs(object arg)
        {
            this.Argument = arg;
        }

        public object Argument { get; set; }
    }

    public class ArticleEventArgs : EventArgs
    {
        public ArticleEventArgs(object arg)
        {
            Argument = arg;
        }
        public object Argument { get; set; }
    }

    public class DangerousArticleEventArgs : EventArgs
    {
        public DangerousArticleEventArgs(object arg)
        {
            Argument = arg;
        }
        public object Argument { get; set; }
    }
}
