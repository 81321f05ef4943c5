/*
 * Registration dialog that collects an organization number and a secret, writes them into the
 * BackOfficeLicence given through Lizzie, rebuilds its service container and saves the license
 * file. On load it subscribes to OnValidLicense, reloads the cached file and prefills both text
 * boxes; on close it unsubscribes. Lizzie must be set before the form is shown, because the OK
 * handler uses it without a null check. OK stores the values but does not start a validation
 * itself; the confirmation appears only if a validation on the same license object raises
 * OnValidLicense while the form is subscribed.
 */
using EvdeVel.BackOffice;
using Belnolio.BackOffice.Shared.Models.License;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvdeVel.BackOffice
{
    public class BackOfficeRegistryForm : System.Windows.Forms.Form
    {
        #region fields
        /// <summary>
        /// Our lizzie
        /// </summary>
        /// <see cref="BackOfficeLicence"/>
        private BackOfficeLicence lizzie;
        #endregion

        #region ctor
        public BackOfficeRegistryForm()
        {
			   //
			// Required for Windows Form Designer support
			//
            InitializeComponent();
        }
        #endregion

        #region properties
        /// <summary>
        /// Get or set the lizzie
        /// </summary>
        /// <see cref="BackOfficeLicence"/>        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BackOfficeLicence Lizzie
        {
            get { return lizzie; }
            set { lizzie = value; }
        }
        #endregion

        #region event functions
        /// <summary>
        /// Both buttons are disabled while the work runs and re-enabled in finally, unless the form
        /// is already being disposed after Close.
        /// </summary>
        private void BtnOk_click(object sender, System.EventArgs e)
        {
            try
            {
                if (sender is System.Windows.Forms.Control)
                {
                    (sender as System.Windows.Forms.Control).Enabled = false;
                    btnCancel.Enabled = false;
                }
                

                Cursor.Current = Cursors.WaitCursor;

                // The values go into the in-memory license before ConfigureServices parses Secret
                // as a GUID. A non-GUID secret throws there and is shown in the message box below,
                // and nothing is saved.
                lizzie.BackOfficeLicense.Secret = this.TBSecret.Text;
                lizzie.BackOfficeLicense.OrganizationNumber = this.TBOrgnr.Text;

                this.DialogResult = DialogResult.OK;

                lizzie.ConfigureServices();
                // The object that was just edited is passed in, so the file matches what the user
                // typed.
                lizzie.StoreLocalData(lizzie.BackOfficeLicense);

                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ett fel uppstod: " + ex.Message, "Fel vid registrering", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Close can dispose the form, so its controls are touched only while it is still
                // alive.
                if (!this.IsDisposed && !this.Disposing)
        		{
                    if (sender is System.Windows.Forms.Control)
                    {
                        (sender as System.Windows.Forms.Control).Enabled = true;
                    }
                    btnCancel.Enabled = true;
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Raised by BackOfficeLicence only after a validation that the server reported as valid.
        /// </summary>
        private void ValidatedOk(object sender, System.EventArgs e)
        {
            MessageBox.Show("Din programvara är nu registrerad.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// With no Lizzie, the fields stay empty and the form is not centered.
        /// </summary>
        private void FormRegisterSoftware_Load(object sender, System.EventArgs e)
        {
            if (lizzie != null)
            {
                lizzie.OnValidLicense += new BackOfficeLicence.OnSuccessFulValidation(this.ValidatedOk);

                try
                {
                    // Read errors are ignored, and the boxes then show whatever the license object
                    // already holds, such as the empty default from its constructor.
                    lizzie.LoadLocalData();
                }
                catch
                {
                }

                // kolla om det finns licens
                if (lizzie.BackOfficeLicense != null)
                {
                    this.TBOrgnr.Text = lizzie.BackOfficeLicense.OrganizationNumber;
                    this.TBSecret.Text = lizzie.BackOfficeLicense.Secret;                    
                }
                this.CenterToScreen();
            }
        }


        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        private void FormRegisterSoftware_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Removing a fresh delegate works because delegates compare equal by target and
                // method. The empty catch covers a null lizzie.
                lizzie.OnValidLicense -= new BackOfficeLicence.OnSuccessFulValidation(this.ValidatedOk);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

      #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            TBOrgnr = new TextBox();
            btnOk = new Button();
            TBSecret = new TextBox();
            btnCancel = new Button();
            panel1 = new Panel();
            lblFormCaption = new Label();
            lblCompanyName = new Label();
            lblCompany = new Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // TBOrgnr
            // 
            TBOrgnr.Location = new System.Drawing.Point(18, 88);
            TBOrgnr.Name = "TBOrgnr";
            TBOrgnr.Size = new System.Drawing.Size(279, 20);
            TBOrgnr.TabIndex = 1;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(280, 273);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 7;
            btnOk.Text = "&OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += BtnOk_click;
            // 
            // TBSecret
            // 
            TBSecret.Location = new System.Drawing.Point(18, 146);
            TBSecret.Name = "TBSecret";
            TBSecret.Size = new System.Drawing.Size(279, 20);
            TBSecret.TabIndex = 5;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(361, 273);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "&Avbryt";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += CancelButton_Click;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(lblFormCaption);
            panel1.Location = new System.Drawing.Point(1, 1);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(450, 55);
            panel1.TabIndex = 19;
            // 
            // lblFormCaption
            // 
            lblFormCaption.AutoSize = true;
            lblFormCaption.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFormCaption.Location = new System.Drawing.Point(11, 17);
            lblFormCaption.Name = "lblFormCaption";
            lblFormCaption.Size = new System.Drawing.Size(160, 15);
            lblFormCaption.TabIndex = 20;
            lblFormCaption.Text = "Registrera din programvara";
            // 
            // lblCompanyName
            // 
            lblCompanyName.AutoSize = true;
            lblCompanyName.Location = new System.Drawing.Point(15, 72);
            lblCompanyName.Name = "lblCompanyName";
            lblCompanyName.Size = new System.Drawing.Size(83, 13);
            lblCompanyName.TabIndex = 0;
            lblCompanyName.Text = "Organisationsnr.";
            // 
            // lblCompany
            // 
            lblCompany.AutoSize = true;
            lblCompany.Location = new System.Drawing.Point(15, 130);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new System.Drawing.Size(38, 13);
            lblCompany.TabIndex = 4;
            lblCompany.Text = "Secret";
            // 
            // BackOfficeRegistryForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(448, 309);
            Controls.Add(lblCompany);
            Controls.Add(lblCompanyName);
            Controls.Add(panel1);
            Controls.Add(btnCancel);
            Controls.Add(TBSecret);
            Controls.Add(btnOk);
            Controls.Add(TBOrgnr);
            Name = "BackOfficeRegistryForm";
            Text = "Registrera din programvara";
            FormClosed += FormRegisterSoftware_FormClosed;
            Load += FormRegisterSoftware_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

		#endregion

      #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox TBOrgnr;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox TBSecret;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFormCaption;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblCompany;
      #endregion
		
	}
}
