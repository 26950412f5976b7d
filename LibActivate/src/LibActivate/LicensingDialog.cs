/*
 * Shows a fixed-size licensing form that offers two options and enables Continue only once one of
 * them is checked. The constructor subscribes to license-system change notifications before the
 * controls are built. It then brings the Continue button into line with the radio buttons, and
 * both radio handlers repeat that same check. Continue and Quit return OK and Cancel as dialog
 * results, and a license-system change also closes the form with OK. Disposing releases unmanaged
 * resources before the base form is disposed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LibActivate
{
    public partial class LicensingDialog : System.Windows.Forms.Form
    {
        #region Private members

        private GCHandle gcHandle;
        private unsafe boost.signals2.scoped_connection* licenseSystemChangeConnection;

        private RadioButton radioButtonSignInToSignals;
        private RadioButton radioButtonUseActivationCode;
        private Button buttonContinue;
        private Button buttonQuit;
        private Label labelLicensing;
        private Label labelSignals;
        private Label labelFlexera;
        private System.ComponentModel.Container components;

        private void UpdateContinueButton()
        {
            // Both options start unchecked in InitializeComponent, so Continue begins disabled
            // until the user picks one.
            buttonContinue.Enabled =
                (radioButtonUseActivationCode.Checked || radioButtonSignInToSignals.Checked);
        }
        #endregion Private members

        #region Constructor

        public LicensingDialog()
        {
            ConnectLicenseSystemChanged();
            InitializeComponent();
            InitializeRadioButtons();
            // Must run after InitializeComponent, because it reads controls that
            // InitializeComponent creates.
            UpdateContinueButton();
            // With the title-bar controls hidden, the form can be left through Continue, Quit, the
            // Escape key (CancelButton) or a license change.
            ControlBox = false;
        }

        public void InitializeComponent()
        {
            this.radioButtonSignInToSignals = new RadioButton();
            this.radioButtonUseActivationCode = new RadioButton();
            this.buttonContinue = new Button();
            this.buttonQuit = new Button();
            this.labelLicensing = new Label();
            this.labelSignals = new Label();
            this.labelFlexera = new Label();
            this.SuspendLayout();
            // 
            // radioButtonSignInToSignals
            // 
            this.radioButtonSignInToSignals.AutoSize = true;
            this.radioButtonSignInToSignals.Location = new Point(12, 35);
            this.radioButtonSignInToSignals.Name = "radioButtonSignInToSignals";
            this.radioButtonSignInToSignals.Size = new Size(101, 17);
            this.radioButtonSignInToSignals.TabIndex = 0;
            this.radioButtonSignInToSignals.Text = "Signals account";
            this.radioButtonSignInToSignals.UseVisualStyleBackColor = true;
            this.radioButtonSignInToSignals.CheckedChanged += new EventHandler(this.radioButtonSignInToSignals_CheckedChanged);
            // 
            // radioButtonUseActivationCode
            // 
            this.radioButtonUseActivationCode.AutoSize = true;
            this.radioButtonUseActivationCode.Location = new Point(12, 91);
            this.radioButtonUseActivationCode.Name = "radioButtonUseActivationCode";
            this.radioButtonUseActivationCode.Size = new Size(99, 17);
            this.radioButtonUseActivationCode.TabIndex = 1;
            this.radioButtonUseActivationCode.Text = "Activation code";
            this.radioButtonUseActivationCode.UseVisualStyleBackColor = true;
            this.radioButtonUseActivationCode.CheckedChanged += new EventHandler(this.radioButtonUseActivationCode_CheckedChanged);
            // 
            // buttonContinue
            // 
            this.buttonContinue.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonContinue.DialogResult = DialogResult.OK;
            this.buttonContinue.Location = new Point(210, 145);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new Size(75, 23);
            this.buttonContinue.TabIndex = 2;
            this.buttonContinue.Text = "Continue";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new EventHandler(this.buttonContinue_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonQuit.DialogResult = DialogResult.Cancel;
            this.buttonQuit.Location = new Point(293, 145);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new Size(75, 23);
            this.buttonQuit.TabIndex = 3;
            this.buttonQuit.Text = "Quit";
            this.buttonQuit.UseVisualStyleBackColor = true;
            // 
            // labelLicensing
            // 
            this.labelLicensing.AutoSize = true;
            this.labelLicensing.Location = new Point(12, 12);
            this.labelLicensing.Margin = new Padding(0);
            this.labelLicensing.Name = "labelLicensing";
            this.labelLicensing.Size = new Size(315, 13);
            this.labelLicensing.TabIndex = 4;
            this.labelLicensing.Text = "This product can be licensed in different ways. Choose an option:";
            // 
            // labelSignals
            // 
            this.labelSignals.AutoSize = true;
            this.labelSignals.Location = new Point(27, 55);
            this.labelSignals.Margin = new Padding(4, 0, 4, 0);
            this.labelSignals.MaximumSize = new Size(350, 0);
            this.labelSignals.Name = "labelSignals";
            this.labelSignals.Size = new Size(346, 26);
            this.labelSignals.TabIndex = 5;
            this.labelSignals.Text = "Use this option if you have a Signals account that includes a license for Signals ChemDraw.";
            // 
            // labelFlexera
            // 
            this.labelFlexera.AutoSize = true;
            this.labelFlexera.Location = new Point(27, 111);
            this.labelFlexera.Margin = new Padding(4, 0, 4, 0);
            this.labelFlexera.MaximumSize = new Size(350, 0);
            this.labelFlexera.Name = "labelFlexera";
            this.labelFlexera.Size = new Size(307, 26);
            this.labelFlexera.TabIndex = 6;
            this.labelFlexera.Text = "Use this option if you have been given an activation code. The activation code will look similar to ABCD-EFGH-IJKL-MNOP.";
            // 
            // LicensingDialog
            // 
            this.AcceptButton = this.buttonContinue;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new Size(378, 178);
            this.Controls.Add(this.buttonQuit);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.radioButtonUseActivationCode);
            this.Controls.Add(this.radioButtonSignInToSignals);
            this.Controls.Add(this.labelLicensing);
            this.Controls.Add(this.labelSignals);
            this.Controls.Add(this.labelFlexera);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicensingDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Licensing";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Constructor

        #region Destructor

        //Make sure everything is deallocated
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes sure the base form is still disposed if releasing
                // unmanaged resources throws.
                try
                {
                    ReleaseUnmanagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion Destructor

        #region Event Handlers
        private void HandleLicenseSystemChanged()
        {
            // Setting DialogResult before Close gives a ShowDialog caller OK, the same result as
            // pressing Continue.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void radioButtonSignInToSignals_CheckedChanged(object sender, EventArgs e)
        {
            UpdateContinueButton();
        }

        private void radioButtonUseActivationCode_CheckedChanged(object sender, EventArgs e)
        {
            UpdateContinueButton();
        }
        #endregion Event Handlers
    }
}
