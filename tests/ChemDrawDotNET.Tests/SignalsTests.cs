/*
 * Tests the Signals open and save dialogs, whose hosted page reports back through
 * external.HandleOpen, HandleSave and HandleHeightChanged. PageServer serves one page on a free
 * loopback port and records the Authorization header of each request. ShowDialog runs a dialog
 * modally, as the host does. While it runs, a timer answers each AlertDialog with the chosen
 * buttons and, after 10 s, closes every open form so a stuck test fails rather than hangs. Pages
 * come either from PageServer or, through AddInPanelTests.Page, from temporary files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET.Controls;
using GalleVan.ChemDraw.ChemDrawDotNET.Signals;
using Xunit;
using static ChemDrawDotNET.Tests.AddInPanelTests;

namespace ChemDrawDotNET.Tests
{
    public class SignalsTests
    {
        /// <summary>
        /// The WebDAV URL the pages hand back; the tests only compare it and never fetch it.
        /// </summary>
        private const string DAV = "http://127.0.0.1/dav/drawing.cdxml";

        /// <summary>Serves one page on 127.0.0.1 and keeps the Authorization header of each request.</summary>
        private sealed class PageServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly List<string> Authorizations = new List<string>();
            public readonly Uri Url;

            public PageServer(string html)
            {
                // Binding port 0 lets the OS pick a free port, which is read and then released for
                // the HttpListener to take.
                var free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                Url = new Uri("http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/");
                free.Stop();
                // Url ends with a slash, as HttpListener prefixes must.
                listener.Prefixes.Add(Url.AbsoluteUri);
                listener.Start();
                // The page bytes travel as the async state, so each Serve call finds them in
                // result.AsyncState.
                listener.BeginGetContext(Serve, Encoding.UTF8.GetBytes(html));
            }

            private void Serve(IAsyncResult result)
            {
                try
                {
                    var context = listener.EndGetContext(result);
                    // The next request is accepted before this response is written, so the chain
                    // goes on for as long as the listener is open.
                    listener.BeginGetContext(Serve, result.AsyncState);
                    // The lock is needed because callbacks run on pool threads while the test
                    // reads the list; a request without the header adds null.
                    lock (Authorizations) Authorizations.Add(context.Request.Headers["Authorization"]);
                    var body = (byte[])result.AsyncState;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (Exception e) when (e is ObjectDisposedException || e is HttpListenerException)
                {
                }
            }

            public void Dispose() => listener.Close();
        }

        /// <summary>
        /// Shows the dialog as the host does, until it closes by itself. Each alert it shows is recorded
        /// ("OK label: main instruction") and answered with the next of the buttons (btnOK, btnCancel).
        /// </summary>
        private static List<string> ShowDialog(Form dialog, params string[] buttons)
        {
            var alerts = new List<AlertDialog>();
            var end = DateTime.Now.AddSeconds(10);
            using (var timer = new Timer { Interval = 50, Enabled = true })
            {
                timer.Tick += (s, e) =>
                {
                    // Each tick answers at most one new visible alert. Alerts beyond the number of
                    // buttons given are left open, so only the timeout can then end the dialog.
                    var alert = Application.OpenForms.OfType<AlertDialog>().FirstOrDefault(a => a.Visible && !alerts.Contains(a));
                    if (alert != null && alerts.Count < buttons.Length)
                    {
                        alerts.Add(alert);
                        // alerts.Count − 1 picks this alert's button: the first alert gets
                        // buttons[0], the second buttons[1].
                        alert.Controls.Find(buttons[alerts.Count - 1], true).OfType<Button>().Single().PerformClick();
                    }
                    else if (DateTime.Now > end)
                    {
                        // Forms are closed newest first, so ShowDialog returns and the assertion
                        // below fails instead of the test hanging.
                        Application.OpenForms.Cast<Form>().Reverse().ToList().ForEach(f => f.Close());
                    }
                };
                // With a condition that already holds, Pump only installs the WindowsForms
                // synchronization context on this thread.
                Pump(() => true);
                dialog.ShowDialog();
            }
            Assert.True(DateTime.Now < end, "the dialog did not close by itself");
            // For example, "Retry: Unable to connect to Signals".
            return alerts.Select(a => a.OKButtonLabel + ": " + a.MainInstruction).ToList();
        }

        [Fact]
        public void PageChoiceRaisesOpenOrSaveWithDAVURL_AndTheAuthHeaderReachesThePage()
        {
            // One page serves both dialogs; its query string decides whether it calls HandleOpen
            // or HandleSave.
            using (var server = new PageServer($"<script>location.search == '?open' ? external.HandleOpen('{DAV}') : external.HandleSave('{DAV}')</script>"))
            using (var open = new SignalsOpenDialog(new Uri(server.Url, "?open")) { AuthHeader = "Bearer open" })
            using (var save = new SignalsSaveDialog(new Uri(server.Url, "?save")) { AuthHeader = "Bearer save" })
            {
                string opened = null, saved = null;
                open.OpenDocument += (s, e) => opened = open.DAVURL;
                save.SaveDocument += (s, e) => saved = save.DAVURL;
                ShowDialog(open);
                ShowDialog(save);
                Assert.Equal(DAV, opened);
                Assert.Equal(DAV, saved);
                // The open dialog's request comes first, then the save dialog's; each must carry
                // its own AuthHeader and no other.
                Assert.Equal(new[] { "Bearer open", "Bearer save" }, server.Authorizations);
            }
        }

        [Fact]
        public void ARequestHeaderGoesOnlyToRequestsItsOwnFilterMatches()
        {
            using (var server = new PageServer("<p>page</p>"))
            using (var form = new Form())
            {
                var browser = new ChemDrawWebBrowser();
                form.Controls.Add(browser);
                form.Show();
                // The browser must be initialized before headers can be registered.
                browser.InitializeAsync().Wait();
                // The filter is this server's URL plus a wildcard; the second filter names a
                // reserved .invalid host, so its header must never reach this server.
                browser.AddRequestHeader("Authorization", "Bearer here", server.Url.AbsoluteUri + "*");
                browser.AddRequestHeader("Authorization", "Bearer elsewhere", "http://signals.invalid/*");
                browser.Navigate(server.Url);
                Pump(() => server.Authorizations.Any());
                Assert.Equal(new[] { "Bearer here" }, server.Authorizations);
            }
        }

        [Fact]
        public void EmptyURLShowsTheErrorTaskDialogAndRaisesNoEvent()
        {
            using (var open = new SignalsOpenDialog(Page("<script>external.HandleOpen('')</script>")))
            using (var save = new SignalsSaveDialog(Page("<script>external.HandleSave('')</script>")))
            {
                int raised = 0;
                open.OpenDocument += (s, e) => raised++;
                save.SaveDocument += (s, e) => raised++;
                var output = ReaxysProxyTests.CaptureNativeOutput(() =>
                {
                    ShowDialog(open);
                    ShowDialog(save);
                });
                // One match per dialog: both empty URLs must produce this error text on standard
                // output.
                Assert.Equal(2, Regex.Matches(output, "MainInstruction: Signals reported an error\nContent: The WebDAV URL is invalid").Count);
                Assert.Equal(0, raised);
            }
        }

        [Fact]
        public void SignInRequestCancelsTheNavigationAndShowsTheSignInAlert()
        {
            using (var dialog = new SignalsOpenDialog(Page($"<script>external.HandleOpen('{DAV}')</script>")))
            {
                int opened = 0;
                dialog.OpenDocument += (s, e) => opened++;
                // Asking for sign-in while navigating must cancel the load, so the page never
                // calls HandleOpen; the single sign-in alert is answered with Cancel.
                dialog.BrowserNavigating += (s, e) => dialog.ShouldShowSignInDialog = true;
                Assert.Equal(new[] { "Sign In: Sign in to Signals to continue" }, ShowDialog(dialog, "btnCancel"));
                Assert.Equal(0, opened);
            }
        }

        [Fact]
        public void FailedLoadShowsTheRetryAlert_AndRetryLoadsAgain()
        {
            // No file is ever written at this path, so every load fails.
            using (var dialog = new SignalsSaveDialog(new Uri(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html"))))
            {
                int navigations = 0;
                dialog.BrowserNavigating += (s, e) => navigations++;
                // Retry (btnOK) on the first alert starts a second load, which fails again; Cancel
                // on the second alert lets the dialog close, so two alerts and two navigations are
                // expected.
                var alerts = ShowDialog(dialog, "btnOK", "btnCancel");
                Assert.Equal(new[] { "Retry: Unable to connect to Signals", "Retry: Unable to connect to Signals" }, alerts);
                Assert.Equal(2, navigations);
            }
        }

        [Fact]
        public void HeightChangedPinsTheDialogHeightToTheContent()
        {
            using (var dialog = new SignalsSaveDialog(Page("<script>external.HandleHeightChanged(300)</script>")))
            {
                dialog.Show();
                // Height is pinned once minimum and maximum height are equal.
                Pump(() => dialog.MinimumSize.Height == dialog.MaximumSize.Height);
                Assert.Equal(300, dialog.ClientSize.Height);
                // The page's 300 is the client height; the outer Height, frame included, is what
                // minimum and maximum are pinned to.
                Assert.Equal(new[] { dialog.Height, dialog.Height }, new[] { dialog.MinimumSize.Height, dialog.MaximumSize.Height });
                // Widths stay at their limits of 600 and 1000, untouched by the height change.
                Assert.Equal(new[] { 600, 1000 }, new[] { dialog.MinimumSize.Width, dialog.MaximumSize.Width });
            }
        }
    }
}
