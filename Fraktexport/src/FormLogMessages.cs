using Fraktexport.Controllers;
using Fraktexport.EventLog;
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Fraktexport
{
    /// <summary>
    /// Docked log window: shows what LogController reports (messages, errors, categories, items,
    /// progress, files, profile and company changes), one line each, newest last.
    /// </summary>
    public class FormLogMessages : DockContent
    {
        public FormLogMessages()
        {
            InitializeComponent();

            var log = LogController.Instance;
            log.OnNewMessage += Log_OnNewMessage;
            log.OnItemError += Log_OnItemError;
            log.OnNewCategoryStart += Log_OnNewCategoryStart;
            log.OnNewCategoryStop += Log_OnNewCategoryStop;
            log.OnNewItem += Log_OnNewItem;
            log.OnItemClose += Log_OnItemClose;
            log.OnProgressEventBegin += Log_OnProgressEventBegin;
            log.OnProgressEventStep += Log_OnProgressEventStep;
            log.OnProgressEventClose += Log_OnProgressEventClose;
            log.OnProgressStatus += Log_OnProgressStatus;
            log.OnNewFile += Log_OnNewFile;
            log.OnFileClose += Log_OnFileClose;
            log.OnFileError += Log_OnFileError;
            log.OnProfileChanged += Log_OnProfileChanged;
            log.OnVismaCompanyChanged += Log_OnVismaCompanyChanged;
        }

        private void Unsubscribe()
        {
            var log = LogController.Instance;
            log.OnNewMessage -= Log_OnNewMessage;
            log.OnItemError -= Log_OnItemError;
            log.OnNewCategoryStart -= Log_OnNewCategoryStart;
            log.OnNewCategoryStop -= Log_OnNewCategoryStop;
            log.OnNewItem -= Log_OnNewItem;
            log.OnItemClose -= Log_OnItemClose;
            log.OnProgressEventBegin -= Log_OnProgressEventBegin;
            log.OnProgressEventStep -= Log_OnProgressEventStep;
            log.OnProgressEventClose -= Log_OnProgressEventClose;
            log.OnProgressStatus -= Log_OnProgressStatus;
            log.OnNewFile -= Log_OnNewFile;
            log.OnFileClose -= Log_OnFileClose;
            log.OnFileError -= Log_OnFileError;
            log.OnProfileChanged -= Log_OnProfileChanged;
            log.OnVismaCompanyChanged -= Log_OnVismaCompanyChanged;
        }

        /// <summary>
        /// Adds one line; calls from other threads are posted to the window's thread.
        /// </summary>
        private void AddLine(string text)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddLine), text);
                return;
            }
            listLog.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + text);
            listLog.TopIndex = Math.Max(0, listLog.Items.Count - 1);
        }

        private void Log_OnNewMessage(object sender, NewMessageEventArgs e) => AddLine(e.Message);
        private void Log_OnItemError(object sender, ItemErrorEventArgs e) => AddLine("FEL: " + e.ErrorMessage + (e.Ex != null ? " (" + e.Ex.Message + ")" : string.Empty));
        private void Log_OnNewCategoryStart(object sender, NewCategoryEventArgs e) => AddLine("--- " + e.CategoryName);
        private void Log_OnNewCategoryStop(object sender, NewCategoryEventArgs e) => AddLine("--- " + e.CategoryName + " (klar)");
        private void Log_OnNewItem(object sender, NewItemEventArgs e) => AddLine(e.ItemName);
        private void Log_OnItemClose(object sender, ItemCloseEventArgs e) { }
        private void Log_OnProgressEventBegin(object sender, ProgressEventBeginEventArgs e) => AddLine("Påbörjar " + e.Count + " steg");
        private void Log_OnProgressEventStep(object sender, ProgressEventStepEventArgs e) { }
        private void Log_OnProgressEventClose(object sender, ProgressEventClose e) => AddLine("Klar " + e.EventName);
        private void Log_OnProgressStatus(object sender, ProgressStatusEvent e) => AddLine(e.StatusMessage);
        private void Log_OnNewFile(object sender, FileHandlerEventArgs e) => AddLine("Fil: " + e.Filename);
        private void Log_OnFileClose(object sender, FileHandlerEventArgs e) { }
        private void Log_OnFileError(object sender, FileErrorEventArgs e) => AddLine("Filfel: " + e.ErrorMessage + " " + e.Filename);
        private void Log_OnProfileChanged(object sender, ProfileChangedEventArgs e) => AddLine("Profil: " + e.ProfileName);
        private void Log_OnVismaCompanyChanged(object sender, CompanyChangedEventArgs e) => AddLine("Företag: " + e.CompanyName);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unsubscribe();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private ListBox listLog;

        private void InitializeComponent()
        {
            this.listLog = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listLog
            // 
            this.listLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listLog.HorizontalScrollbar = true;
            this.listLog.IntegralHeight = false;
            this.listLog.Name = "listLog";
            // 
            // FormLogMessages
            // 
            this.ClientSize = new System.Drawing.Size(600, 150);
            this.Controls.Add(this.listLog);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom));
            this.Name = "FormLogMessages";
            this.TabText = "Logg";
            this.Text = "Logg";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
