// Stand-in for the Microsoft.Web.WebView2 package's WinForms control where Windows' browser runtime is
// absent: an empty control (no layout, no drawing) around the stand-in CoreWebView2 in Core.cs.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        public bool AllowExternalDrop { get; set; } = true;

        public Uri Source => CoreWebView2?.Source;

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>
        /// Completes synchronously with the core already created, unlike the real control, whose
        /// returned task finishes only after the browser runtime has started.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(environment ?? new CoreWebView2Environment());
                CoreWebView2.NavigationStarting += (s, e) => NavigationStarting?.Invoke(this, e);
                CoreWebView2.NavigationCompleted += (s, e) => NavigationCompleted?.Invoke(this, e);
            }
            return Task.CompletedTask;
        }

        public void Reload()
        {
            CoreWebView2?.Reload();
        }

        protected override void Dispose(bool disposing)
        {
            if (CoreWebView2 != null)
            {
                CoreWebView2.Closed = true;
            }
            base.Dispose(disposing);
        }
    }
}
