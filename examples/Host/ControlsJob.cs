/*
 * Builds a host form and a toolbar window and runs both on the form's message loop, which ends
 * when the form closes; the job then returns 0. The toolbar is shown, owned by the form, only once
 * the form has been shown. The menu items and the alert's buttons print what was chosen to the
 * console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET;
using GalleVan.ChemDraw.ChemDrawDotNET.Common;
using GalleVan.ChemDraw.ChemDrawDotNET.Controls;
using GalleVan.ChemDraw.ChemDrawDotNET.Signals;

namespace Host
{
    /// <summary>
    /// controls: a toolbar window that takes no focus and a host form with a split button (its
    /// arrow opens a menu), a text box with margins and a button that shows an alert.
    /// </summary>
    internal static class ControlsJob
    {
        public static int Run(string[] args)
        {
            var toolbar = new ToolbarForm { Text = "Toolbar", Size = new Size(200, 60), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            var form = new ChemDrawForm { Text = "Controls" };
            var menu = new ContextMenuStrip();
            foreach (var name in new[] { "Open", "Save" })
            {
                // sender is the clicked item, so one lambda serves both names.
                menu.Items.Add(name, null, (s, e) => Console.WriteLine("Menu: " + ((ToolStripItem)s).Text));
            }
            var split = new SplitButton { SplitButtonText = "File", Menu = menu, Location = new Point(12, 12), Size = new Size(90, 23) };
            var text = new GalleVan.ChemDraw.ChemDrawDotNET.Controls.TextBox { LeftRightTextMargin = 6, Location = new Point(12, 50), Width = 200 };
            var alert = new Button { Text = "Alert...", Location = new Point(12, 90) };
            alert.Click += (s, e) =>
            {
                using (var dialog = new AlertDialog { MainInstruction = "Alert", Content = "Choose a button.", OKButtonLabel = "OK" })
                {
                    dialog.ButtonClicked += (d, button) =>
                    {
                        Console.WriteLine("Alert button: " + button);
                        // Closing from the click ends ShowDialog below, and the using then
                        // disposes the dialog.
                        dialog.Close();
                    };
                    dialog.ShowDialog(form);
                }
            };
            form.Controls.AddRange(new Control[] { split, text, alert });
            // Show(form) makes the form the toolbar's owner, so the toolbar stays above it and
            // closes with it.
            form.Shown += (s, e) => { toolbar.Show(form); form.CenterOnScreen(); };
            Application.Run(form);
            return 0;
        }
    }
}
