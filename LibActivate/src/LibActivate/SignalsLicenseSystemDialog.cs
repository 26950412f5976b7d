/*
 * A fixed-size sign-in form whose AcceptButton is Sign in and CancelButton is Cancel, so Enter and
 * Escape reach them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LibActivate
{
    // The sign-in that ShowLicenseDialog shows for the Signals licence system. A signed-in account makes Signals the
    // licence system; the sign-in service's refusal is shown in labelStatus.
    public class SignalsLicenseSystemDialog : System.Windows.Forms.Form
    {
        private Label labelSignIn;
        private TextBox textBoxEmail;
        private TextBox textBoxPassword;
        private Label labelStatus;
        private Button buttonSignIn;
        private Button buttonCancel;

        public SignalsLicenseSystemDialog()
        {
            InitializeComponent();
        }

        public void InitializeComponent()
        {
            this.labelSignIn = new Label();
            this.textBoxEmail = new TextBox();
            this.textBoxPassword = new TextBox();
            this.labelStatus = new Label();
            this.buttonSignIn = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelSignIn.AutoSize = true;
            this.labelSignIn.Location = new Point(12, 12);
            this.labelSignIn.Name = "labelSignIn";
            this.labelSignIn.Text = "Sign in with the email address and password of your Signals account.";
            this.textBoxEmail.Location = new Point(12, 35);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new Size(354, 20);
            this.textBoxEmail.TabIndex = 0;
            this.textBoxPassword.Location = new Point(12, 61);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(354, 20);
            this.textBoxPassword.TabIndex = 1;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.labelStatus.Location = new Point(12, 87);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(354, 52);
            this.buttonSignIn.Location = new Point(210, 145);
            this.buttonSignIn.Name = "buttonSignIn";
            this.buttonSignIn.Size = new Size(75, 23);
            this.buttonSignIn.TabIndex = 2;
            this.buttonSignIn.Text = "Sign in";
            this.buttonSignIn.Click += new EventHandler(this.buttonSignIn_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(291, 145);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonSignIn;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(378, 178);
            this.Controls.Add(this.labelSignIn);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonSignIn);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignalsLicenseSystemDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Signals";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonSignIn_Click(object sender, EventArgs e)
        {
            // SignIn gives null on success and refusal text otherwise; the label is set either
            // way, so a success clears an earlier refusal, and a refusal returns with the dialog
            // still open.
            string refusal = SignalsSignIn.SignIn(textBoxEmail.Text, textBoxPassword.Text);
            labelStatus.Text = refusal ?? "";
            if (refusal != null) return;
            Module1.SetLicenseSystem(true);
            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
