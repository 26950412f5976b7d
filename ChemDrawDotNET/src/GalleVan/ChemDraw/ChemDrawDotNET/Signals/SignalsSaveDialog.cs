/*
 * Hosts a Signals save page in a ChemDrawWebBrowser and turns the page's callbacks and the user's
 * choices into events for the caller. Load initialises the browser, registers a ScriptHandler for
 * page script and calls Reload, which sends AuthHeader and opens the save URL fixed at
 * construction. Page script reports one of four things: a chosen WebDAV URL, stored in DAVURL
 * before SaveDocument is raised; a local-save choice; a notebook request; or a new content height,
 * which resizes the form to fit. While ShouldShowSignInDialog is set, each navigation is cancelled
 * with a sign-in prompt, and load failures bring up a retry alert.
 */
using Newtonsoft.Json;
using GalleVan.ChemDraw.ChemDrawDotNET.Common;
using GalleVan.ChemDraw.ChemDrawDotNET.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Signals
{
    public class SignalsSaveDialog : ChemDrawForm
    {
        /// <summary>
        /// Page script calls these public methods through COM dispatch. Unlike the other callbacks,
        /// HandleBeginCreateNotebook and HandleHeightChanged leave the form open.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class ScriptHandler
        {
            SignalsSaveDialog dialog;

            public ScriptHandler(SignalsSaveDialog inDialog)
            {
                dialog = inDialog;
            }

            /// <summary>
            /// Closes the form without raising SaveDocument or any other event.
            /// </summary>
            public void HandleCancel(string message)
            {
                dialog.Close();
            }

            public void HandleSave(string inURL)
            {
                // A null or empty URL goes to HandleError, which closes the form, so SaveDocument
                // is never raised without a URL.
                if (inURL == null || inURL == "")
                {
                    HandleError("The WebDAV URL is invalid");
                    return;
                }

                // The order matters: DAVURL must hold the URL when SaveDocument handlers run, and
                // the form closes only after they return.
                dialog.DAVURL = inURL;
                dialog.HandleSaveDocument(this, EventArgs.Empty);
                dialog.Close();
            }

            public void HandleError(string inMessage)
            {
                // Shown for the form. Once Run returns, the form is closed whatever button was
                // used.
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
                dialog.HandleThisComputer(this, EventArgs.Empty);
                dialog.Close();
            }

            /// <summary>
            /// Only raises ClickCreateNotebook, and the page stays loaded so the user can carry on.
            /// </summary>
            public void HandleBeginCreateNotebook(string message)
            {
                dialog.HandleBeginCreateNotebook(this, EventArgs.Empty);
            }

            /// <summary>
            /// Fits the form's height to the page. contentHeight is treated as CSS pixels, so it is
            /// scaled by the page's devicePixelRatio, which comes back as JSON text, and the window
            /// frame height is added. For example, content 200 at a ratio of 1.5 with a 39-pixel
            /// frame gives (int)(300 + 39) = 339.
            /// </summary>
            public async void HandleHeightChanged(float contentHeight)
            {
                var ratioJson = await dialog.browser.ExecuteScriptAsync("window.devicePixelRatio");
                float devicePixelRatio = JsonConvert.DeserializeObject<float>(ratioJson);

                // The outer height minus the client height is the height of the title bar and
                // borders.
                int frameHeight = dialog.Size.Height - dialog.ClientSize.Height;

                int newHeight = (int)((contentHeight * devicePixelRatio) + frameHeight);

                // Setting both limits to the new height pins it, so the user can resize only the
                // width. The limits change before Size because WinForms clamps Size to the current
                // minimum and maximum.
                dialog.MaximumSize = new Size(dialog.MaximumSize.Width, newHeight);
                dialog.MinimumSize = new Size(dialog.MinimumSize.Width, newHeight);
                dialog.Size = new Size(dialog.Size.Width, newHeight);
            }
        }

        /// <summary>
        /// Each event is raised with the form as sender and empty arguments. Handlers read DAVURL,
        /// NavigatedToURL or AuthHeader from the sender.
        /// </summary>
        public event EventHandler SignalsSignIn;
        public event EventHandler SaveDocument;
        public event EventHandler ClickThisComputer;
        public event EventHandler ClickCreateNotebook;
        public event EventHandler BrowserNavigating;

        /// <summary>
        /// Read at every Reload, including the one made from Load, so it must be set before the
        /// form is shown.
        /// </summary>
        public string AuthHeader { get; set; }
        public string DAVURL { get; set; }
        public string NavigatedToURL { get; set; }

        /// <summary>
        /// Checked after BrowserNavigating is raised, so a handler of that event may set it to
        /// decide whether the current navigation is cancelled.
        /// </summary>
        public bool ShouldShowSignInDialog { get; set; }

        /// <summary>
        /// The URL is reused by every Reload. signInDialog is non-null from when a prompt is queued
        /// until it closes or is cleared. navigationErrorAlert exists only while the retry alert is
        /// up.
        /// </summary>
        Uri signalsSaveURL;
        AlertDialog signInDialog;
        AlertDialog navigationErrorAlert;

        public SignalsSaveDialog(Uri inSignalsSaveURL)
        {
            signalsSaveURL = inSignalsSaveURL;

            InitializeComponent();

        }

        public void HandleSignIn(object sender, EventArgs e)
        {
            if (SignalsSignIn != null)
            {
                SignalsSignIn(this, EventArgs.Empty);
            }
        }

        public void HandleSaveDocument(object sender, EventArgs e)
        {
            if (SaveDocument != null)
            {
                SaveDocument(this, EventArgs.Empty);
            }
        }

        public void HandleThisComputer(object sender, EventArgs e)
        {
            if (ClickThisComputer != null)
            {
                ClickThisComputer(this, EventArgs.Empty);
            }
        }

        public void HandleBeginCreateNotebook(object sender, EventArgs e)
        {
            if (ClickCreateNotebook != null)
            {
                ClickCreateNotebook(this, EventArgs.Empty);
            }
        }

        public void Reload()
        {
            CloseSignInDialog();
            CloseNavigationAlert();
            this.browser.AddRequestHeader("Authorization", this.AuthHeader, signalsSaveURL.GetLeftPart(UriPartial.Authority) + "/*");
            this.browser.Navigate(this.signalsSaveURL, "");
        }

        /// <summary>
        /// The designer sets both error options to true, and they are switched off here before
        /// initialisation, so failures reach Browser_NavigationError and this form's retry alert.
        /// The script object and event handlers are added only once the browser is initialised.
        /// </summary>
        private async void SignalsSaveDialog_Load(object sender, EventArgs e)
        {
            browser.ShowAlertOnNavigationError = false;
            browser.ShowBuiltInErrorPage = false;
            await this.browser.InitializeAsync();
            await this.browser.AddScriptObjectAsync(new SignalsSaveDialog.ScriptHandler(this), "external");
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
            // Stored before BrowserNavigating is raised so its handlers can examine the target.
            NavigatedToURL = e.TargetUri.AbsoluteUri;
            if (BrowserNavigating != null)
            {
                BrowserNavigating(this, EventArgs.Empty);
            }

            e.Cancel = ShouldShowSignInDialog;

            if (ShouldShowSignInDialog)
            {
                ShowSignInDialog();
            }
        }

        private void ShowSignInDialog()
        {
            // Any retry alert is closed first, because the sign-in prompt takes precedence.
            CloseNavigationAlert();
            if (signInDialog == null)
            {
                // Made at once, so navigations cancelled before it shows queue no second prompt.
                // Shown later so the modal loop does not run inside the Navigating callback. The
                // field is cleared when the prompt closes.
                signInDialog = new AlertDialog();
                signInDialog.DialogIcon = SystemIcons.Warning;
                signInDialog.MainInstruction = "Sign in to Signals to continue";
                signInDialog.Content = "You are signed out of Signals. Sign in to save your drawing online, or click “This Computer…” to save your drawing locally.";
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
                        // The field is cleared only if it still refers to this prompt, so a newer
                        // prompt queued after a Reload is kept.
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
        /// Index 1 is the OK button, labelled Sign In. Index 2 closes the form and 3 raises
        /// ClickThisComputer. Other indices are ignored.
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
                HandleThisComputer(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A prompt still queued in BeginInvoke sees IsDisposed after this and is skipped.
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
            // Suppressed while a sign-in prompt is pending or shown.
            if (signInDialog != null)
            {
                return;
            }

            if (navigationErrorAlert == null)
            {
                // Creation is deferred along with showing, so the field stays null until the
                // action runs. Once ShowDialog returns, the alert is disposed and the field reset.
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
        /// Retry reloads, and Reload disposes this alert and nulls the field, which is why the
        /// later Dispose uses the null-conditional operator.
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
                HandleThisComputer(this, EventArgs.Empty);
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
            // The browser, being in Controls, is disposed by base.Dispose. components is only
            // non-null when the designer adds components.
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
            this.browser.ShowAlertOnNavigationError = true;
            this.browser.ShowBuiltInErrorPage = true;
            this.browser.Size = new System.Drawing.Size(784, 227);
            this.browser.TabIndex = 0;
            //
            // SignalsSaveDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(784, 227);
            this.Controls.Add(this.browser);
            this.MaximumSize = new System.Drawing.Size(1000, 1000);
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "SignalsSaveDialog";
            this.Text = "Save To Signals";
            this.Load += new System.EventHandler(this.SignalsSaveDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
