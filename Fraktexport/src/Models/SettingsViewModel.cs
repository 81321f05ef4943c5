/*
 * Holds the settings profiles for the settings view and keeps the first profile's dispatcher list
 * in step with the shared FormMain.SpeditorSettings list. The constructor builds one
 * AppSettingsProfile filled from the shared list and selects it. Adding or removing a dispatcher
 * changes the shared list and that profile, then raises the matching event. Dangerous article
 * changes go to the selected profile instead. Setting SelectedProfile raises OnChangeProfile
 * before PropertyChanged.
 */
using Fraktexport.DataTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Fraktexport.Models {
    public class SettingsViewModel : INotifyPropertyChanged {
        public event OnChangeProfileHandler OnChangeProfile;
        public event OnDispatcherAddedHandler OnDispatcherAdded;
        public event OnDispatcherRemovedHandler OnDispatcherRemoved;
        public event OnDangerousArticleAddedHandler OnDangerousArticleAdded;
        public event OnDangerousArticleRemovedHandler OnDangerousArticleRemoved;

        public delegate void OnDangerousArticleRemovedHandler(object sender, DangerousArticleEventArgs e);
        public delegate void OnDangerousArticleAddedHandler(object sender, DangerousArticleEventArgs e);
        public delegate void OnArticleRemovedHandler(object sender, ArticleEventArgs e);
        public delegate void OnArticleAddedHandler(object sender, ArticleEventArgs e);
        public delegate void OnChangeProfileHandler(object sender, ProfileEventArgs e);
        public delegate void OnDispatcherRemovedHandler(object sender, DispatcherEventArgs e);
        public delegate void OnDispatcherAddedHandler(object sender, DispatcherEventArgs e);

        private SettingsProfile selectedprofile;
        /// <summary>
        /// Every set raises both events, even when the same profile is assigned again.
        /// </summary>
        public SettingsProfile SelectedProfile {
            get { return selectedprofile; }
            set {
                selectedprofile = value;
                if (this.OnChangeProfile != null) {
                    OnChangeProfile(this, new ProfileEventArgs(value));
                }
                this.FirePropertyChanged("SelectedProfile");
            }
        }


        private BindingList<SettingsProfile> profiles;
        public BindingList<SettingsProfile> Profiles {
            get { return profiles; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void FirePropertyChanged(string propertyName) {
            if (this.PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        public SettingsViewModel() {

            this.selectedprofile = null;
            this.profiles = new BindingList<SettingsProfile>();
            LoadProfiles();

            if (this.profiles.Any()) {
                // Written through the field rather than the property, so no OnChangeProfile or
                // PropertyChanged fires while the view model is being built.
                selectedprofile = this.profiles.First();
            }
        }

        /// <summary>
        /// The profile gets a new list filled from FormMain.SpeditorSettings at this moment. Later
        /// changes to either list reach the other only through AddDispatcher and RemoveDispatcher.
        /// </summary>
        private void LoadProfiles() {
            var profileSettings = new AppSettingsProfile();
            profileSettings.DispatcherSettings = new List<SpeditorSetting>();
            profileSettings.DispatcherSettings.AddRange(FormMain.SpeditorSettings.ToArray());
            this.profiles.Add(profileSettings);
        }

        /// <summary>
        /// Adds to the shared list and to the first profile's list, which must be an
        /// AppSettingsProfile. Calling this twice with the same dispatcher adds it twice.
        /// OnDispatcherAdded is raised with the dispatcher itself as sender.
        /// </summary>
        internal void AddDispatcher(SpeditorSetting dispatcher) {
            FormMain.SpeditorSettings.Add(dispatcher);

            if(this.profiles != null && this.profiles.Count > 0) {
                AppSettingsProfile profileSettings = this.profiles.First() as AppSettingsProfile;
                profileSettings.DispatcherSettings.Add(dispatcher);
            }

            if (this.OnDispatcherAdded != null) {
                OnDispatcherAdded(dispatcher, new DispatcherEventArgs(dispatcher));
            }
        }
        /// <summary>
        /// Removes from the shared list and the first profile's list. OnDispatcherRemoved is raised
        /// with this view model as sender, whether or not the dispatcher was present.
        /// </summary>
        internal void RemoveDispatcher(SpeditorSetting dispatcher) {
            FormMain.SpeditorSettings.Remove(dispatcher);
            if (this.profiles != null && this.profiles.Count > 0) {
                AppSettingsProfile profileSettings = this.profiles.First() as AppSettingsProfile;
                profileSettings.DispatcherSettings.Remove(dispatcher);
            }


            if (this.OnDispatcherRemoved != null) {
                OnDispatcherRemoved(this, new DispatcherEventArgs(dispatcher));
            }
        }

        /// <summary>
        /// Matches Code without regard to case and returns the first match. Returns null when
        /// nothing matches or no profile exists. code and every Code must be non-null.
        /// </summary>
        internal object GetDispatcher(string code) {
            if(this.profiles == null || this.profiles.Count == 0) { return null; }
            // Both sides are upper-cased before comparing, so code "abc" matches a dispatcher
            // whose Code is "ABC".
            var matches = (this.profiles.First() as AppSettingsProfile).DispatcherSettings.Where(w => w.Code.ToUpper() == code.ToUpper());
            if (matches.Any()) {
                return matches.First();
            }
            return null;
        }

        /// <summary>
        /// Writes to the selected profile, not to the first profile used by the dispatcher methods.
        /// SelectedProfile must be a non-null AppSettingsProfile.
        /// </summary>
        internal void AddDangerousArticle(DangerousArticleSettings article) {
            (this.SelectedProfile as AppSettingsProfile).DangerousArticleSettings.Add(article);
            if (this.OnDangerousArticleAdded != null) {
                OnDangerousArticleAdded(this, new DangerousArticleEventArgs(article));
            }
        }
        /// <summary>
        /// Same target and precondition as AddDispatcher's counterpart above: the selected profile,
        /// which must be an AppSettingsProfile.
        /// </summary>
        internal void RemoveDangerousArticle(DangerousArticleSettings article) {
            (this.SelectedProfile as AppSettingsProfile).DangerousArticleSettings.Remove(article);
            if (this.OnDangerousArticleRemoved != null) {
                OnDangerousArticleRemoved(this, new DangerousArticleEventArgs(article));
            }
        }
    }
}
