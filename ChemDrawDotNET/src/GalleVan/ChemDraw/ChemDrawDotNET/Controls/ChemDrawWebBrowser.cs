/*
 * Wraps a WebView2 control that fills this control and is created only when InitializeAsync is
 * awaited, which must happen before any other member that reaches the browser is used.
 * Initialization builds a WebView2 environment in a per-user folder, applies settings, and
 * subscribes to new-window, navigation-start and navigation-completed events. Those events become
 * this control's Navigating, Navigated and NavigationError events. A failed navigation can also
 * show a modal Retry/Cancel dialog that either reloads the page or closes the containing form.
 * Once initialized, callers can inject request headers, host objects and scripts.
 */
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Threading.Tasks;
using System.IO;
using System.Text.RegularExpressions;
using GalleVan.ChemDraw.ChemDrawDotNET.Common;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Controls
{
    public class ChemDrawWebBrowser : Control
    {
        /// <summary>
        /// Null until InitializeAsync runs; IsInitialized reports exactly this.
        /// </summary>
        private WebView2 browser;

        public bool IsInitialized 
        { 
            get
            {
                return this.browser != null;
            } 
        }

        public string NavigationErrorAlertTitle { get; set; } = "ChemDraw";
        public string NavigationErrorMainInstruction { get; set; } = "Unable to load web content";
        public string NavigationErrorContent { get; set; } = "Check you are connected to the internet and that content is not being blocked";

        public bool ShowAlertOnNavigationError { get; set; } = true;
        /// <summary>
        /// Read only during InitializeAsync, so changing it afterwards has no effect on a browser
        /// already created.
        /// </summary>
        public bool ShowBuiltInErrorPage { get; set; } = true;

        /// <summary>
        /// Raised before each navigation; a handler that sets Cancel to true stops it.
        /// </summary>
        public event EventHandler<NavigatingEventArgs> Navigating;
        public event EventHandler<NavigatedEventArgs> Navigated;
        public event EventHandler NavigationError;


        public ChemDrawWebBrowser() : base()
        {
            this.TabStop = false;
        }

        public async Task InitializeAsync()
        {
            this.browser = new WebView2()
            {
                Dock = DockStyle.Fill
            };
            this.Controls.Add(this.browser);

            // Passes the file-access browser flag and leaves the language, target-version and
            // single-sign-on arguments at their defaults.
            CoreWebView2EnvironmentOptions options = new CoreWebView2EnvironmentOptions("--allow-file-access-from-files", null, null, false);

            // Browser user data such as cookies and local storage lives in a fixed subfolder of
            // the user's local application data, so it persists between runs and every instance of
            // this control shares it.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.Combine("FenravioSignalsSoftware", "ChemDraw"));
            CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(null, folder, options);

            // CoreWebView2 exists only after this await; the settings and subscriptions below
            // depend on it.
            await browser.EnsureCoreWebView2Async(environment);       
            browser.CoreWebView2.Settings.IsBuiltInErrorPageEnabled = ShowBuiltInErrorPage;
            browser.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            browser.AllowExternalDrop = false;

            browser.CoreWebView2.NewWindowRequested += NewWindowRequested;
            browser.NavigationStarting += NavigationStarting;
            browser.NavigationCompleted += NavigationCompleted;
        }
               

        /// <summary>
        /// Each call adds another filter and another handler, and neither is ever removed. Every
        /// handler sees the requests matched by any filter added to this control, so it sets its
        /// header only where its own filter (* any characters, ? one) matches the URI.
        /// </summary>
        public void AddRequestHeader(string headerField, string headerValue, string filterURL)
        {
            browser.CoreWebView2.AddWebResourceRequestedFilter(filterURL, CoreWebView2WebResourceContext.All);
            Regex filter = new Regex("^" + Regex.Escape(filterURL).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
            browser.CoreWebView2.WebResourceRequested += (s, args) =>
            {
                if (filter.IsMatch(args.Request.Uri))
                {
                    args.Request.Headers.SetHeader(headerField, headerValue);
                }
            };
        }

        public void Navigate(Uri uri, string httpHeaders = "")
        {
            // A GET request carries the headers string, CRLF-separated lines and empty by default,
            // with the top-level navigation; the uri must be absolute or AbsoluteUri throws.
            CoreWebView2WebResourceRequest request = browser.CoreWebView2.Environment.CreateWebResourceRequest(uri.AbsoluteUri, "GET", null, httpHeaders);
            browser.CoreWebView2.NavigateWithWebResourceRequest(request);
        }


        public async Task AddScriptObjectAsync(object scriptObject, string key)
        {
            // Example: key "host" registers the script host =
            // window.chrome.webview.hostObjects.sync.host, giving pages a global that calls the
            // object synchronously; only documents created after this call get it.
            this.browser.CoreWebView2.AddHostObjectToScript(key, scriptObject);
            await AddScriptToExecuteOnDocumentCreatedAsync(key + " = " + "window.chrome.webview.hostObjects.sync." + key);
        }

        public async Task AddScriptToExecuteOnDocumentCreatedAsync(string script)
        {
            await this.browser.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(script);
        }

        public async Task<string> ExecuteScriptAsync(string script)
        {
            // The result is the script's value serialized as JSON, so a string comes back wrapped
            // in quotes.
            return await this.browser.CoreWebView2.ExecuteScriptAsync(script);
        }

        public void DeleteCookie(string cookie)
        {
            // The current page address is cut back to scheme, host and port, so the cookie is
            // deleted for that origin only.
            string uri = this.browser.Source.GetLeftPart(UriPartial.Authority);
            this.browser.CoreWebView2.CookieManager.DeleteCookies(cookie, uri);
        }

        public void ClearLocalStorage()
        {
            // Acts on the current document only, and the task is not awaited, so this returns
            // before the storage is cleared.
            this.browser.CoreWebView2.ExecuteScriptAsync("localStorage.clear()");
        }
        

        #region Event Handlers

        private void NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            // Only absolute http and https targets are passed to Process.Start; any other scheme
            // is dropped.
            if (Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri targetUri) &&
                (targetUri.Scheme == Uri.UriSchemeHttp || targetUri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(targetUri.AbsoluteUri);
            }
            // Marked handled in every case, so WebView2 never opens a window of its own.
            e.Handled = true;
        }

        private void NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // e.Uri is parsed as an absolute Uri. Cancel starts false and is copied back after all
            // handlers have run.
            NavigatingEventArgs navigatingEventArgs = new NavigatingEventArgs() { Cancel = false, TargetUri = new Uri(e.Uri) };
            Navigating?.Invoke(this, navigatingEventArgs);
            e.Cancel = navigatingEventArgs.Cancel;
        }

        private void NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (e.IsSuccess)
            {
                NavigatedEventArgs navigatedEventArgs = new NavigatedEventArgs() { Uri = this.browser.Source };
                Navigated?.Invoke(this, navigatedEventArgs);
            }
            else if (e.WebErrorStatus != CoreWebView2WebErrorStatus.OperationCanceled)
            {
                // A navigation cancelled at its start, or superseded by a newer one, completes
                // with OperationCanceled and is no error.
                // The WebView2 completion args are passed as plain EventArgs. Subscribers can cast
                // them to read the error status.
                NavigationError?.Invoke(this, e);

                // NavigationError handlers run first, so one can suppress this alert by clearing
                // ShowAlertOnNavigationError.
                if (ShowAlertOnNavigationError)
                {
                    ShowNavigationErrorAlert();
                }
            }

            // To make sure the control has focus after navigating.
            this.browser.Focus();
        }

        #endregion
        

        private void ShowNavigationErrorAlert()
        {
            // The dialog is parented to the containing form, and the first added button gets id 1.
            TaskDialog taskDialog = new TaskDialog(this.FindForm())
            {
                Title = this.NavigationErrorAlertTitle,
                MainInstruction = this.NavigationErrorMainInstruction,
                Content = this.NavigationErrorContent,
                Icon = NativeMethods.TaskDialogIcons.Error,
            };

            taskDialog.AddButton("Retry");
            taskDialog.AddButton("Cancel");

            int button = taskDialog.Run();

            // Id 1 is Retry. Any other result, including Cancel, closes the form.
            if (button == 1)
            {
                this.browser.Reload();
            }
            else
            {
                this.FindForm().Close();
            }
        }


        public class NavigatingEventArgs
        {
            public Uri TargetUri { get; set; }
            public bool Cancel { get; set; }
        }

        public class NavigatedEventArgs
        {
            public Uri Uri { get; set; }
        }
    }
}
