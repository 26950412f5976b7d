/*
 * Collects a proxy URL in a modal form. The caller fills ProxyURL, ExampleProxyURL and
 * ProxyHelpURL, shows the form, and reads ProxyURL back when the result is OK. Save stays disabled
 * until the text is first edited, then checks the text with Utilities.IsValidUri. A rejected value
 * shows an error, disables Save again and keeps the form open until the next edit. The details
 * link opens ProxyHelpURL with the shell's default handler.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET.Common;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Reaxys
{
    /// <summary>
    /// Lets the user enter a proxy URL. An empty value means restore the default. The caller reads
    /// ProxyURL after an OK result.
    /// </summary>
    public class ReaxysProxyDialog : ChemDrawForm
    {
        public ReaxysProxyDialog()
        {
            // This builds every control, so the properties below, which read and write controls
            // directly, work only after this call.
            InitializeComponent();
        }

        public string ProxyURL
        {
            get
            {
                // Returns the text as typed, with no trimming or checking, so after a Cancel
                // result it may hold a value that was never validated.
                return proxyURLText.Text;
            }

            set
            {
                proxyURLText.Text = value;
            }
        }

        /// <summary>
        /// Read only when the details link is clicked, and it must be set by then, because the null
        /// case would throw before the Win32Exception handler could catch anything.
        /// </summary>
        public Uri ProxyHelpURL { get; set; }

        /// <summary>
        /// The getter strips the 9-character "Example: " prefix that the setter adds, so the two
        /// round-trip.
        /// </summary>
        public Uri ExampleProxyURL
        {
            get
            {
                return new Uri(exampleLabel.Text.Substring(9));
            }

            set
            {
                // The value must be non-null, since ToString is called on it.
                exampleLabel.Text = "Example: " + value.ToString();
            }
        }

        private void ProxyURLText_TextChanged(object sender, EventArgs e)
        {
            // Any edit re-enables Save after a failed validation disabled it.
            saveButton.Enabled = true;
        }

        private void DetailsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the help URL with the shell's default handler. A Win32Exception, for
                // example when no handler is registered, is shown to the user.
                Process.Start(ProxyHelpURL.ToString());
            }
            catch (Win32Exception ex)
            {
                TaskDialog dlg = new TaskDialog(this);
                dlg.Title = "Unable to open link";
                // The full exception text, stack trace included, becomes the dialog content.
                dlg.Content = ex.ToString();
                dlg.Icon = NativeMethods.TaskDialogIcons.Error;
                dlg.AddButton("Close");
                dlg.Run();
            }
        }

        /// <summary>
        /// Save closes the dialog with OK when the text is empty (restore the default) or a valid URL.
        /// The result is set here, after validation, because a button's own DialogResult closes a
        /// modal form at once under some runtimes.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Only a truly empty string restores the default; whitespace-only text goes on to
            // validation and is judged by IsValidUri.
            if (string.IsNullOrEmpty(proxyURLText.Text))
            {
                DialogResult = DialogResult.OK;
                return;
            }

            // Validate the URL that was entered
            if (!Utilities.IsValidUri(proxyURLText.Text))
            {
                TaskDialog taskDialog = new TaskDialog(this);
                taskDialog.Title = "URL is invalid";
                taskDialog.MainInstruction = "Please enter a valid URL or a blank string to restore the default.";
                taskDialog.Content = proxyURLText.Text;
                taskDialog.Icon = NativeMethods.TaskDialogIcons.Error;
                taskDialog.AddButton("Close");
                taskDialog.Run();
                saveButton.Enabled = false; // Prevent an endless loop
                // None keeps the form open for correction.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label instructionLabel1;
        private System.Windows.Forms.Label instructionLabel2;
        private System.Windows.Forms.LinkLabel detailsLinkLabel;
        /// <summary>
        /// The designer creates Save disabled, so the form cannot return OK until the text has been
        /// edited at least once.
        /// </summary>
        private System.Windows.Forms.Button saveButton;
        /// <summary>
        /// Cancel closes the form through the button's own DialogResult, without validation,
        /// leaving whatever text was typed in ProxyURL.
        /// </summary>
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label exampleLabel;
        private System.Windows.Forms.Label proxyURLLabel;
        private ChemDraw.ChemDrawDotNET.Controls.TextBox proxyURLText;
        private ToolTip toolTip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaxysProxyDialog));
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.instructionLabel1 = new System.Windows.Forms.Label();
            this.instructionLabel2 = new System.Windows.Forms.Label();
            this.detailsLinkLabel = new System.Windows.Forms.LinkLabel();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.exampleLabel = new System.Windows.Forms.Label();
            this.proxyURLLabel = new System.Windows.Forms.Label();
            this.proxyURLText = new GalleVan.ChemDraw.ChemDrawDotNET.Controls.TextBox();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            //
            // logoPictureBox
            //
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.logoPictureBox.Location = new System.Drawing.Point(164, 10);
            this.logoPictureBox.Name = "pictureBox1";
            this.logoPictureBox.Size = new System.Drawing.Size(119, 34);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.logoPictureBox.TabIndex = 1;
            this.logoPictureBox.TabStop = false;
            //
            // instructionLabel1
            //
            this.instructionLabel1.AutoSize = true;
            this.instructionLabel1.Location = new System.Drawing.Point(12, 55);
            this.instructionLabel1.Name = "instructionLabel1";
            this.instructionLabel1.Size = new System.Drawing.Size(406, 13);
            this.instructionLabel1.TabIndex = 2;
            this.instructionLabel1.Text = "If your institution requires you to use a proxy to access Reaxys, enter the URL " +
                "below:";
            //
            // instructionLabel2
            //
            this.instructionLabel2.AutoSize = true;
            this.instructionLabel2.Location = new System.Drawing.Point(12, 79);
            this.instructionLabel2.Name = "instructionLabel2";
            this.instructionLabel2.Size = new System.Drawing.Size(143, 13);
            this.instructionLabel2.TabIndex = 3;
            this.instructionLabel2.Text = "Don\'t know your proxy URL?";
            //
            // detailsLinkLabel
            //
            this.detailsLinkLabel.AutoSize = true;
            this.detailsLinkLabel.Location = new System.Drawing.Point(161, 79);
            this.detailsLinkLabel.Name = "detailsLinkLabel";
            this.detailsLinkLabel.Size = new System.Drawing.Size(126, 13);
            this.detailsLinkLabel.TabIndex = 4;
            this.detailsLinkLabel.TabStop = true;
            this.detailsLinkLabel.Text = "View detailed instructions";
            this.detailsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DetailsLinkLabel_LinkClicked);
            //
            // saveButton
            //
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(299, 159);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = "&Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(380, 159);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            //
            // exampleLabel
            //
            this.exampleLabel.AutoSize = true;
            this.exampleLabel.Location = new System.Drawing.Point(12, 134);
            this.exampleLabel.Name = "exampleLabel";
            this.exampleLabel.Size = new System.Drawing.Size(272, 13);
            this.exampleLabel.TabIndex = 7;
            this.exampleLabel.Text = "Example:  http://my.proxy/?url=https://www.reaxys.com";
            //
            // proxyURLLabel
            //
            this.proxyURLLabel.AutoSize = true;
            this.proxyURLLabel.Location = new System.Drawing.Point(12, 108);
            this.proxyURLLabel.Name = "proxyURLLabel";
            this.proxyURLLabel.Size = new System.Drawing.Size(61, 13);
            this.proxyURLLabel.TabIndex = 8;
            this.proxyURLLabel.Text = "Proxy URL:";
            //
            // proxyURLText
            //
            this.proxyURLText.Location = new System.Drawing.Point(79, 103);
            this.proxyURLText.Name = "proxyURLText";
            this.proxyURLText.Size = new System.Drawing.Size(376, 20);
            this.proxyURLText.TabIndex = 9;
            this.toolTip.SetToolTip(this.proxyURLText, "Enter a blank string to restore default settings");
            this.proxyURLText.TextChanged += new System.EventHandler(this.ProxyURLText_TextChanged);
            //
            // ReaxysProxyDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(467, 194);
            this.Controls.Add(this.proxyURLText);
            this.Controls.Add(this.proxyURLLabel);
            this.Controls.Add(this.exampleLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.detailsLinkLabel);
            this.Controls.Add(this.instructionLabel2);
            this.Controls.Add(this.instructionLabel1);
            this.Controls.Add(this.logoPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReaxysProxyDialog";
            this.Text = "Proxy Settings";
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
