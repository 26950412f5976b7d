/*
 * Hosts an add-in web page in a browser control inside a form, exposing a native API context to
 * the page's script and relaying navigation and close events to the host. SetAPIContext must run
 * before the form loads, because Load is what hands that context to the browser. Load then
 * initializes the browser, injects the API script and navigates to LaunchURL. The first close
 * attempt is cancelled so the page's close handlers can run, and then the form closes itself for
 * real.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows.Forms;
using ChemDrawAddInAPI;
using Newtonsoft.Json;
using GalleVan.ChemDraw.ChemDrawDotNET.Common;
using GalleVan.ChemDraw.ChemDrawDotNET.Controls;
using GalleVan.ChemDraw.ChemDrawDotNET.Properties;

namespace GalleVan.ChemDraw.ChemDrawDotNET.AddIns
{
# pragma warning disable SYSLIB0003

    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class AddInContainerDialog : ChemDrawForm
    {
        /// <summary>
        /// Wraps the native context given to SetAPIContext; whatever value it holds when Load runs
        /// is what the page sees as _chemDrawAPIPrivate.
        /// </summary>
        private Context context;
        /// <summary>
        /// Captured from AutoScaleFactor on the first size change or SetDefaultSize call, then
        /// reused so later resizes all scale by the same factor.
        /// </summary>
        private SizeF? currentScaleFactor;
        /// <summary>
        /// Cleared after the first close attempt so the second Close skips the script round trip
        /// and the form actually closes.
        /// </summary>
        private bool executeAPIEventHandlersBeforeClosing = true;

        public AddInContainerDialog()
        {
            InitializeComponent();
        }

        public AddInContainerDialog(IntPtr nativeDialog)
        {
            InitializeComponent();
            NativeDialog = nativeDialog;
        }

        //==========================================================================================
        // Events
        //==========================================================================================

        public event EventHandler NavigatedEventHandler;
        public event EventHandler NavigatingEventHandler;
        public event EventHandler DefaultSizeSet;

        //==========================================================================================
        // Properties
        //==========================================================================================

        public Uri LaunchURL { get; set; }

        public string HTTPHeaderString { get; set; }

        public string LoadingErrorAlertTitle { get; set; }

        public string LoadingErrorMainInstruction { get; set; }

        public string LoadingErrorContent { get; set; }

        public string NavigatedTargetURL { get; set; }

        public string NavigatingTargetURL { get; set; }

        public bool ShouldOpenURLInContainer { get; set; }

        public IntPtr NativeDialog { get; private set; }

        public bool IsResizedFromPreferences { get; set; }

        //==========================================================================================
        // Public methods
        //==========================================================================================

        public void Reload()
        {
            // Before the browser is initialized, calling this does nothing; Load calls it again
            // once initialization is done.
            if (this.webBrowser.IsInitialized)
            {
                this.webBrowser.Navigate(this.LaunchURL, this.HTTPHeaderString);
            }
        }

        public void SetAPIContext(IntPtr nativeContext)
        {
            this.context = new Context(nativeContext, false);
        }

        public void ResizeTo(uint width, uint height)
        {
            this.SetDefaultSize(width, height);
        }

        public void SetDefaultSize(uint width, uint height)
        {
            // Once the size has come from preferences, every request is ignored, including
            // recentering and the DefaultSizeSet event.
            if (this.IsResizedFromPreferences)
            {
                return;
            }

            // Convert.ToInt32 throws OverflowException for values above int.MaxValue.
            var desiredSize = new Size(Convert.ToInt32(width), Convert.ToInt32(height));
            // The requested size is for the web content, so the frame's extra size is added. For
            // example, a 533x246 form whose browser client area is 517x207 turns a 600x400 request
            // into 616x439.
            desiredSize.Height += this.Size.Height - this.webBrowser.ClientSize.Height;
            desiredSize.Width += this.Size.Width - this.webBrowser.ClientSize.Width;

            var desiredBounds = new Rectangle(new Point(0, 0), desiredSize);

            this.currentScaleFactor = this.currentScaleFactor ?? this.AutoScaleFactor;
            // The request is treated as unscaled units and scaled by the captured factor.
            var scaledBounds = this.GetScaledBounds(desiredBounds, this.currentScaleFactor.Value, BoundsSpecified.Size);

            Size = scaledBounds.Size;

            this.CenterOnScreen();

            this.DefaultSizeSet?.Invoke(this, EventArgs.Empty);
        }

        public void SetDefaultPosition()
        {
            this.CenterOnScreen();
        }

        public async Task ExecuteJSHandlersForEventAsync(string eventName, string eventData)
        {
            // JsonConvert.ToString with a single-quote delimiter makes escaped JavaScript string
            // literals, so quotes in the event data cannot break out of the call.
            await this.webBrowser.ExecuteScriptAsync($"executeChemDrawAPIEventHandlers({JsonConvert.ToString(eventName, '\'')}, {JsonConvert.ToString(eventData, '\'')})");
        }

        //==========================================================================================
        // Private methods
        //==========================================================================================

        private async void AddInContainerDialog_Load(object sender, EventArgs e)
        {
            // The browser must be initialized before objects or scripts are added. The script is
            // registered before the first navigation so that it runs on the launch page.
            await this.webBrowser.InitializeAsync();
            await this.webBrowser.AddScriptObjectAsync(this.context, "_chemDrawAPIPrivate");
            await this.webBrowser.AddScriptToExecuteOnDocumentCreatedAsync(Resources.ChemDrawAPI);

            this.webBrowser.NavigationErrorAlertTitle = this.LoadingErrorAlertTitle;
            this.webBrowser.NavigationErrorMainInstruction = this.LoadingErrorMainInstruction;
            this.webBrowser.NavigationErrorContent = this.LoadingErrorContent;

            this.webBrowser.Navigating += this.WebBrowserNavigating;
            this.webBrowser.Navigated += this.WebBrowserNavigated;

            this.Reload();
        }

        private async void AddInContainerDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.executeAPIEventHandlersBeforeClosing)
            {
                return;
            }

            try
            {
                // Cancel must be set synchronously, because an async void handler returns to the
                // caller at its first await. Task.Yield lets the closing event finish before the
                // script runs.
                e.Cancel = true;
                await Task.Yield();

                await this.ExecuteJSHandlersForEventAsync("ChemDrawAPI.events.window.close", "");
            }
            catch (Exception)
            {
                // Something is really wrong, don't block the dialog from closing.
            }
            finally
            {
                // Runs even if the script fails, so a broken page can never keep the dialog open.
                this.executeAPIEventHandlersBeforeClosing = false;
                this.Close();
            }
        }

        private void WebBrowserNavigated(object sender, ChemDrawWebBrowser.NavigatedEventArgs e)
        {
            this.NavigatedTargetURL = e.Uri.AbsoluteUri;
            this.NavigatedEventHandler?.Invoke(this, EventArgs.Empty);
        }

        private void WebBrowserNavigating(object sender, ChemDrawWebBrowser.NavigatingEventArgs e)
        {
            // Reset to true before each event, so opening in the container is the default and
            // subscribers can set it to false to cancel navigation.
            this.ShouldOpenURLInContainer = true;
            this.NavigatingTargetURL = e.TargetUri.AbsoluteUri;

            this.NavigatingEventHandler?.Invoke(this, EventArgs.Empty);

            e.Cancel = !this.ShouldOpenURLInContainer;
        }

        private void AddInContainerDialog_SizeChanged(object sender, EventArgs e)
        {
            // Keeps only the first factor seen, so later size changes do not replace it.
            this.currentScaleFactor = this.currentScaleFactor ?? this.AutoScaleFactor;
        }
    }
#pragma warning restore SYSLIB0003

}
