/*
 * Tests ReaxysProxyDialog's Save button while the dialog is shown modally, as the host shows it. A
 * resolvable URL must close the dialog with OK, and so must empty text. A malformed URL must keep
 * it open with Save disabled until the text changes, and must write an invalid-URL task dialog to
 * standard output. That output is captured at the file-descriptor level with libc dup and dup2, so
 * text written by native code is caught as well as Console writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET.Reaxys;
using Xunit;

namespace ChemDrawDotNET.Tests
{
    public class ReaxysProxyTests
    {
        /// <summary>
        /// POSIX dup copies a descriptor; dup2 makes fd2 refer to fd's file, closing whatever fd2
        /// referred to before.
        /// </summary>
        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);

        /// <summary>Runs the action with the process's standard output going to a file, and returns what was written.</summary>
        internal static string CaptureNativeOutput(Action action)
        {
            var path = Path.GetTempFileName();
            // Flushing first keeps text already buffered by Console from landing in the capture
            // file.
            Console.Out.Flush();
            // A copy of the real standard output, so descriptor 1 can be pointed back at it
            // afterwards.
            int saved = dup(1);
            using (var file = File.OpenWrite(path))
            {
                // The file's handle is used as a descriptor number; from here until the finally,
                // anything written to descriptor 1 goes into the file.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
                // The finally restores standard output even when the action throws.
                try { action(); }
                finally { dup2(saved, 1); }
            }
            var text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        /// <summary>Shows the dialog as the host does, clicks Save once it is shown, and returns the result.</summary>
        private static DialogResult ShowAndSave(ReaxysProxyDialog dialog, Action<ReaxysProxyDialog, Button> afterSave = null)
        {
            // Single throws unless exactly one direct child button is named saveButton.
            var save = dialog.Controls.OfType<Button>().Single(b => b.Name == "saveButton");
            // Both run from the dialog's own loop; the second only while the click left it open.
            dialog.Shown += (s, e) => dialog.BeginInvoke((Action)save.PerformClick);
            if (afterSave != null)
            {
                // Setting DialogResult to Abort after afterSave ends the modal loop, so a result
                // of Abort tells the caller that Save did not close the dialog.
                dialog.Shown += (s, e) => dialog.BeginInvoke((Action)(() =>
                {
                    afterSave(dialog, save);
                    dialog.DialogResult = DialogResult.Abort;
                }));
            }
            return dialog.ShowDialog();
        }

        [Fact]
        public void ResolvableUrlSavesWithOK()
        {
            using (var dialog = new ReaxysProxyDialog { ProxyURL = "http://localhost:8080/?url=https://www.reaxys.com" })
            {
                Assert.Equal(DialogResult.OK, ShowAndSave(dialog));
                // Saving must keep the entered URL exactly as given.
                Assert.Equal("http://localhost:8080/?url=https://www.reaxys.com", dialog.ProxyURL);
            }
        }

        [Fact]
        public void MalformedUrlKeepsDialogOpenWithSaveDisabledUntilTextChanges()
        {
            using (var dialog = new ReaxysProxyDialog { ProxyURL = "http://bad host/" })
            {
                bool enabledAfterSave = true, enabledAfterEdit = false;
                var result = DialogResult.None;
                // The capture wraps the whole modal run, since the invalid-URL message is written
                // while Save is being handled.
                var output = CaptureNativeOutput(() => result = ShowAndSave(dialog, (d, save) =>
                {
                    enabledAfterSave = save.Enabled;
                    // Changing ProxyURL is the edit that must re-enable Save; Save's state is read
                    // just before and just after it.
                    d.ProxyURL = "http://localhost/";
                    enabledAfterEdit = save.Enabled;
                }));
                Assert.Equal(DialogResult.Abort, result);
                Assert.False(enabledAfterSave);
                Assert.True(enabledAfterEdit);
                Assert.Contains("TaskDialog: URL is invalid", output);
            }
        }

        [Fact]
        public void EmptyTextSavesWithOKToRestoreTheDefault()
        {
            using (var dialog = new ReaxysProxyDialog { ProxyURL = "http://localhost/" })
            {
                // Text emptied after construction; Save must still close with OK and leave the
                // empty string.
                dialog.ProxyURL = "";
                Assert.Equal(DialogResult.OK, ShowAndSave(dialog));
                Assert.Equal("", dialog.ProxyURL);
            }
        }
    }
}
