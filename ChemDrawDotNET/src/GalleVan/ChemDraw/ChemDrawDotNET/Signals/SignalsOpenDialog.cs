/*
 * Hosts a Signals web page in a ChemDrawWebBrowser and turns what the page or the user chooses
 * into events for the caller. On Load the browser is initialised, a ScriptHandler is registered
 * for page script, and Reload sends an Authorization header and navigates to the URL given at
 * construction. Page script calls back into ScriptHandler, which stores DAVURL or raises
 * OpenDocument, ClickThisComputer or ClickChemDrawPlus through the form's Handle methods, then
 * closes the form. Every navigation raises BrowserNavigating first. If ShouldShowSignInDialog is
 * then set, the navigation is cancelled and a sign-in prompt is queued; load failures queue a
 * retry alert instead.
 */
using GalleVan.ChemDraw.ChemDrawDotNET.Common;
using GalleVan.ChemDraw.ChemDrawDotNET.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Signals
{
    public class SignalsOpenDialog : ChemDrawForm
    {
        /// <summary>
        /// Page script reaches this object through COM dispatch, which the AutoDual interface
        /// provides. Every method acts on the one dialog passed to the constructor, and every path
        /// through them ends with that dialog closed.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class ScriptHandler
        {
            SignalsOpenDialog dialog;

            public ScriptHandler(SignalsOpenDialog inDialog)
            {
                dialog = inDialog;
            }

            /// <summary>
            /// The message argument is ignored, and the form closes without raising any event.
            /// </summary>
            public void HandleCancel(string message)
            {
                dialog.Close();
            }

            public void HandleOpen(string inURL)
            {
                // A null or empty URL goes to HandleError, which shows the message and closes the
                // form, so OpenDocument is not raised.
                if (inURL == null || inURL == "")
                {
                    HandleError("The WebDAV URL is invalid");
                    return;
                }

                // DAVURL is set before OpenDocument is raised so that handlers can read it from
                // the sender.
                dialog.DAVURL = inURL;
                dialog.HandleOpenDocument(this, EventArgs.Empty);
                dialog.Close();
            }

            public void HandleError(string inMessage)
            {
                // The task dialog is created for the form. After Run returns, whichever button was
                // pressed, the form is closed.
                TaskDialog dlg = new TaskDialog(dialog);
                dlg.MainInstruction = "Signals reported an error";
                dlg.Content = inMessage;
                dlg.Icon = NativeMethods.TaskDialogIcons.Error;

                dlg.AddButton("Close");
                dlg.Run();

                dialog.Close();
            }

            public void HandleThisComputer(string message)
            {
                // The event is raised before Close, so handlers run while the form is still open.
                dialog.HandleClickThisComputer(this, EventArgs.Empty);
                dialog.Close();
            }

            public void HandleChemDrawPlus(string message)
            {
                dialog.HandleClickChemDrawPlus(this, EventArgs.Empty);
                dialog.Close();
            }
        }

        /// <summary>
        /// Each event is raised with the form as sender and empty arguments, so handlers read
        /// DAVURL, NavigatedToURL or AuthHeader from the sender for any details.
        /// </summary>
        public event EventHandler SignalsSignIn;
        public event EventHandler OpenDocument;
        public event EventHandler ClickThisComputer;
        public event EventHandler ClickChemDrawPlus;
        public event EventHandler BrowserNavigating;

        /// <summary>
        /// Read at each Reload, including the first one made from Load. Set it before the form is
        /// shown.
        /// </summary>
        public string AuthHeader { get; set; }
        public string DAVURL { get; set; }
        public string NavigatedToURL { get; set; }

        /// <summary>
        /// Read in Browser_Navigating only after BrowserNavigating has been raised, so a handler of
        /// that event can set it to decide whether the current navigation is cancelled.
        /// </summary>
        public bool ShouldShowSignInDialog { get; set; }

        /// <summary>
        /// The URL stays fixed for the form's life and is reused by every Reload. signInDialog is
        /// non-null from the moment a prompt is queued until it closes or Reload clears it.
        /// navigationErrorAlert is non-null only while the deferred retry alert exists.
        /// </summary>
        Uri signalsOpenURL;
        AlertDialog signInDialog;
        AlertDialog navigationErrorAlert;

        public SignalsOpenDialog(Uri inSignalsOpenURL)
        {
            signalsOpenURL = inSignalsOpenURL;

            InitializeComponent();
        }

        public void HandleSignIn(object sender, EventArgs e)
        {
            if (SignalsSignIn != null)
            {
                SignalsSignIn(this, EventArgs.Empty);
            }
        }

        public void HandleOpenDocument(object sender, EventArgs e)
        {
            if (OpenDocument != null)
            {
                OpenDocument(this, EventArgs.Empty);
            }
        }

        public void HandleClickThisComputer(object sender, EventArgs e)
        {
            if (ClickThisComputer != null)
            {
                ClickThisComputer(this, EventArgs.Empty);
            }
        }

        public void HandleClickChemDrawPlus(object sender, EventArgs e)
        {
            if (ClickChemDrawPlus != null)
            {
                ClickChemDrawPlus(this, EventArgs.Empty);
            }
        }

        public void Reload()
        {
            CloseSignInDialog();
            CloseNavigationAlert();
            this.browser.AddRequestHeader("Authorization", this.AuthHeader, signalsOpenURL.GetLeftPart(UriPartial.Authority) + "/*");
            this.browser.Navigate(this.signalsOpenURL, "");
        }

        /// <summary>
        /// Initialisation must finish before the script object is added and before any navigation.
        /// The browser's own alert and error page are turned off, so failures reach only
        /// Browser_NavigationError and this form's retry alert.
        /// </summary>
        private async void SignalsOpenDialog_Load(object sender, EventArgs e)
        {
            browser.ShowAlertOnNavigationError = false;
            browser.ShowBuiltInErrorPage = false;
            await this.browser.InitializeAsync();
            await this.browser.AddScriptObjectAsync(new SignalsOpenDialog.ScriptHandler(this), "external");
            this.browser.Navigating += this.Browser_Navigating;
            this.browser.NavigationError += this.Browser_NavigationError;
            this.Reload();
        }

        private void Browser_NavigationError(object sender, EventArgs e)
        {
            ShowNavigationErrorAlert();
        }

        private void Browser_Navigating(object sender, ChemDrawWebBrowser.NavigatingEventArgs e)
        {
            // Stored before BrowserNavigating is raised so its handlers can inspect the target
            // URL.
            NavigatedToURL = e.TargetUri.AbsoluteUri;
            if (BrowserNavigating != null)
            {
                BrowserNavigating(this, EventArgs.Empty);
            }

            // A cancelled navigation leaves the current page in place. Repeated cancels while a
            // prompt is pending add no further prompt.
            e.Cancel = ShouldShowSignInDialog;

            if (ShouldShowSignInDialog)
            {
                ShowSignInDialog();
            }
        }

        private void ShowSignInDialog()
        {
            // The sign-in prompt takes precedence, so any retry alert is closed first.
            CloseNavigationAlert();
            if (signInDialog == null)
            {
                // Made at once, so that navigations cancelled before it shows find it and queue no
                // second prompt. Shown with BeginInvoke so the modal loop does not run inside the
                // browser's Navigating callback. The field is cleared when the prompt closes,
                // allowing a later prompt.
                signInDialog = new AlertDialog();
                signInDialog.DialogIcon = SystemIcons.Warning;
                signInDialog.MainInstruction = "Sign in to Signals to continue";
                signInDialog.Content = "You are signed out of Signals. Sign in to open an online drawing, or select “This Computer…” to open a drawing locally.";
                signInDialog.OKButtonLabel = "Sign In";
                signInDialog.ButtonClicked += SignInDialog_ButtonClicked;
                AlertDialog prompt = signInDialog;

                this.BeginInvoke(
                    new Action(() =>
                    {
                        // Reload may have closed it before it was shown.
                        if (!prompt.IsDisposed)
                        {
                            prompt.ShowDialog(NativeWindow.FromHandle(Handle));
                            prompt.Dispose();
                        }
                        // Compared with the captured prompt so that a newer prompt, made after
                        // Reload cleared the field, is not dropped.
                        if (signInDialog == prompt)
                        {
                            signInDialog = null;
                        }
                    }
                    )
                );
            }
        }

        /// <summary>
        /// Index 1 is the OK button, labelled Sign In. Index 2 closes the whole form and 3 raises
        /// ClickThisComputer. Any other index does nothing.
        /// </summary>
        private void SignInDialog_ButtonClicked(object sender, int buttonIndex)
        {
            if (buttonIndex == 1)
            {
                HandleSignIn(this, EventArgs.Empty);
            }
            else if (buttonIndex == 2)
            {
                this.Close();
            }
            else if (buttonIndex == 3)
            {
                HandleClickThisComputer(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Closing and disposing here means a prompt still waiting in BeginInvoke sees IsDisposed
        /// and is never shown.
        /// </summary>
        private void CloseSignInDialog()
        {
            if (signInDialog != null)
            {
                signInDialog.Close();
                signInDialog.Dispose();
                signInDialog = null;
            }
        }

        private void ShowNavigationErrorAlert()
        {
            // No retry alert appears while a sign-in prompt is pending or shown.
            if (signInDialog != null)
            {
                return;
            }

            if (navigationErrorAlert == null)
            {
                // The alert is built inside the deferred action, so the field stays null until
                // that action runs. After ShowDialog returns, the alert is disposed and cleared,
                // which allows a later alert.
                this.BeginInvoke(
                    new Action(() =>
                    {
                        navigationErrorAlert = new AlertDialog();
                        navigationErrorAlert.DialogIcon = SystemIcons.Error;
                        navigationErrorAlert.MainInstruction = "Unable to connect to Signals";
                        navigationErrorAlert.Content = "Check your Signals URL and internet connection and try again";
                        navigationErrorAlert.OKButtonLabel = "Retry";
                        navigationErrorAlert.ButtonClicked += NavigationAlert_ButtonClicked;

                        navigationErrorAlert.ShowDialog(NativeWindow.FromHandle(Handle));
                        navigationErrorAlert?.Dispose();
                        navigationErrorAlert = null;
                    }
                    )
                );
            }
        }

        /// <summary>
        /// Retry calls Reload, and Reload disposes this alert through CloseNavigationAlert. The
        /// null-conditional Dispose after ShowDialog then finds the field already null.
        /// </summary>
        private void NavigationAlert_ButtonClicked(object sender, int buttonIndex)
        {
            if (buttonIndex == 1)
            {
                // Retry
                this.Reload();
            }
            else if (buttonIndex == 2)
            {
                this.Close();
            }
            else if (buttonIndex == 3)
            {
                HandleClickThisComputer(this, EventArgs.Empty);
            }
        }

        private void CloseNavigationAlert()
        {
            if (navigationErrorAlert != null)
            {
                navigationErrorAlert.Close();
                navigationErrorAlert.Dispose();
                navigationErrorAlert = null;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ChemDrawWebBrowser browser;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only if designer components are added. The browser sits in
            // Controls and is disposed by base.Dispose.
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
            this.browser = new GalleVan.ChemDraw.ChemDrawDotNET.Controls.ChemDrawWebBrowser();
            this.SuspendLayout();
            //
            // browser
            //
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(0, 0);
            this.browser.Name = "browser";
            this.browser.NavigationErrorAlertTitle = "ChemDraw";
            this.browser.NavigationErrorContent = "Check you are connected to the internet and that content is not being blocked";
            this.browser.NavigationErrorMainInstruction = "Unable to load web content";
            this.browser.Size = new System.Drawing.Size(1184, 711);
            this.browser.TabIndex = 0;
            //
            // SignalsOpenDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1184, 711);
            this.Controls.Add(this.browser);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(4000, 750);
            this.MinimumSize = new System.Drawing.Size(800, 750);
            this.Name = "SignalsOpenDialog";
            this.Text = "Open From Signals";
            this.Load += new System.EventHandler(this.SignalsOpenDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
