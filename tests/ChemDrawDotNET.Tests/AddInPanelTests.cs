/*
 * Runs AddInContainerDialog as the host would, with a page loaded from a temporary file in its
 * ChemDrawWebBrowser. Show wires the dialog to a native Context through its raw pointer and
 * registers a Probe object under the name probe. Page script then reports back through
 * probe.Record. Pump turns the message loop until a condition holds, because navigation, script
 * and closing only progress while messages are processed. The tests cover reading the active
 * document from script, the page's close handler, default sizing, and cancelling a navigation from
 * the Navigating handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ChemDrawAddInAPI;
using GalleVan.ChemDraw.ChemDrawDotNET.AddIns;
using GalleVan.ChemDraw.ChemDrawDotNET.Controls;
using Xunit;

namespace ChemDrawDotNET.Tests
{
    public class AddInPanelTests
    {
        /// <summary>Page script reports to the test through this host object.</summary>
        public class Probe
        {
            /// <summary>
            /// Filled by page script in call order; the tests compare the whole list, so an extra
            /// or repeated call fails them.
            /// </summary>
            public readonly List<string> Seen = new List<string>();

            public void Record(string text) => Seen.Add(text);
        }

        /// <summary>Writes the page to a temporary file and returns its file: URL.</summary>
        internal static Uri Page(string html)
        {
            // The GUID name gives each call its own file; the file is left in the temp folder
            // afterwards.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");
            File.WriteAllText(path, html);
            return new Uri(path);
        }

        /// <summary>Runs the UI thread's message loop, as the host's would, until the condition holds or 10 s pass.</summary>
        internal static void Pump(Func<bool> until)
        {
            // Awaited continuations in the dialog and browser are posted to this thread's message
            // queue, where DoEvents below runs them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The condition is tested before each pass, so one that already holds returns without
            // pumping. On timeout Pump returns quietly and leaves it to the caller's assertion to
            // report the failure.
            for (var end = DateTime.Now.AddSeconds(10); !until() && DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
        }

        /// <summary>Shows the panel on the page as the host does, with probe at the page's disposal.</summary>
        private static AddInContainerDialog Show(Context context, string page, Probe probe)
        {
            var dialog = new AddInContainerDialog(IntPtr.Zero) { LaunchURL = Page(page) };
            // getCPtr returns the SWIG HandleRef of the native context, so the dialog works on the
            // same native object the test filled.
            dialog.SetAPIContext(Context.getCPtr(context).Handle);
            dialog.Show();
            // Wait blocks until the object is registered under the name probe, which is the name
            // the page scripts call.
            dialog.Controls.OfType<ChemDrawWebBrowser>().Single().AddScriptObjectAsync(probe, "probe").Wait();
            return dialog;
        }

        [Fact]
        public void PageReadsWhatTheHostAddedToTheActiveDocument()
        {
            using (var context = new Context("tests"))
            {
                context.getActiveDocument().addSMILES("c1ccccc1O");
                var probe = new Probe();
                using (var dialog = Show(context, "<script>probe.Record(ChemDrawAPI.getActiveDocument().getSMILES())</script>", probe))
                {
                    // The script runs only while messages are pumped, so the assertion must wait
                    // until the page has reported.
                    Pump(() => probe.Seen.Any());
                    Assert.Equal(new[] { "c1ccccc1O" }, probe.Seen);
                }
            }
        }

        [Fact]
        public void ClosingRunsThePagesCloseHandlerOnceAndThenCloses()
        {
            using (var context = new Context("tests"))
            {
                var probe = new Probe();
                var dialog = Show(context, "<script>ChemDrawAPI.addEventHandler(ChemDrawAPI.events.window.close, function () { probe.Record('close handler'); });</script>", probe);
                dialog.FormClosed += (s, e) => probe.Record("closed");
                // The page has finished loading once NavigatedTargetURL is set, so its close
                // handler is registered before Close is called.
                Pump(() => dialog.NavigatedTargetURL != null);

                // Close must not hide the form at once: it stays visible until the page's close
                // handler has run, and only after that is the dialog closed and disposed.
                dialog.Close();
                Assert.True(dialog.Visible);
                Pump(() => dialog.IsDisposed);
                // The order proves the handler ran exactly once and before FormClosed.
                Assert.Equal(new[] { "close handler", "closed" }, probe.Seen);
            }
        }

        [Fact]
        public void SetDefaultSizeAddsTheFrame_AndIsIgnoredWhenResizedFromPreferences()
        {
            using (var dialog = new AddInContainerDialog(IntPtr.Zero))
            {
                int raised = 0;
                dialog.DefaultSizeSet += (s, e) => raised++;
                // Border and caption size, read before any resize. For example,
                // SetDefaultSize(400, 300) must give ClientSize 400×300 and Size 400×300 plus this
                // frame.
                var frame = dialog.Size - dialog.ClientSize;

                dialog.SetDefaultSize(400, 300);
                Assert.Equal(new Size(400, 300), dialog.ClientSize);
                Assert.Equal(new Size(400, 300) + frame, dialog.Size);

                // From here on, neither SetDefaultSize nor ResizeTo may change the client size,
                // and DefaultSizeSet must not be raised again, so raised stays 1.
                dialog.IsResizedFromPreferences = true;
                dialog.SetDefaultSize(500, 500);
                dialog.ResizeTo(500, 500);
                Assert.Equal(new Size(400, 300), dialog.ClientSize);
                Assert.Equal(1, raised);
            }
        }

        [Fact]
        public void NavigatingHandlerThatRefusesTheContainerCancelsTheNavigation()
        {
            using (var context = new Context("tests"))
            {
                var probe = new Probe();
                using (var dialog = Show(context, "<script>probe.Record('page ran')</script>", probe))
                {
                    dialog.NavigatingEventHandler += (s, e) =>
                    {
                        probe.Record("navigating " + dialog.NavigatingTargetURL);
                        // Refusing the very first navigation, to the launch page, means the page's
                        // own script never runs.
                        dialog.ShouldOpenURLInContainer = false;
                    };
                    // The handler's record ends the wait; had the script also run, Seen would hold
                    // two entries and the next assertion would fail.
                    Pump(() => probe.Seen.Any());
                    Assert.Equal(new[] { "navigating " + dialog.LaunchURL.AbsoluteUri }, probe.Seen);
                    // NavigatedTargetURL stays null because the cancelled navigation never
                    // completed.
                    Assert.Null(dialog.NavigatedTargetURL);
                }
            }
        }
    }
}
