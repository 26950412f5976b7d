// signals-open URL [SECONDS] [signed-out] and signals-save URL [SECONDS] [signed-out]: the host's Signals dialogs with
// an Authorization header; prints what the page chose. The dialog closes itself on the page's choice, or after
// SECONDS (10) with any alert it shows. signed-out: the host asks for the sign-in alert instead of the page.
using System;
using System.Linq;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET.Signals;

namespace Host
{
    internal static class SignalsJob
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host.exe " + args[0] + " URL [SECONDS] [signed-out]");
                return 2;
            }
            var url = new Uri(args[1]);
            bool signedOut = args.Length > 3 && args[3] == "signed-out";
            Form form;
            if (args[0] == "signals-open")
            {
                var dialog = new SignalsOpenDialog(url) { AuthHeader = "Bearer example-token", ShouldShowSignInDialog = signedOut };
                dialog.OpenDocument += (s, e) => Console.WriteLine("OpenDocument: " + dialog.DAVURL);
                dialog.ClickThisComputer += (s, e) => Console.WriteLine("ClickThisComputer");
                dialog.ClickChemDrawPlus += (s, e) => Console.WriteLine("ClickChemDrawPlus");
                dialog.SignalsSignIn += (s, e) => Console.WriteLine("SignalsSignIn");
                dialog.BrowserNavigating += (s, e) => Console.WriteLine("BrowserNavigating: " + dialog.NavigatedToURL);
                form = dialog;
            }
            else
            {
                var dialog = new SignalsSaveDialog(url) { AuthHeader = "Bearer example-token", ShouldShowSignInDialog = signedOut };
                dialog.SaveDocument += (s, e) => Console.WriteLine("SaveDocument: " + dialog.DAVURL);
                dialog.ClickThisComputer += (s, e) => Console.WriteLine("ClickThisComputer");
                dialog.ClickCreateNotebook += (s, e) => Console.WriteLine("ClickCreateNotebook");
                dialog.SignalsSignIn += (s, e) => Console.WriteLine("SignalsSignIn");
                dialog.BrowserNavigating += (s, e) => Console.WriteLine("BrowserNavigating: " + dialog.NavigatedToURL);
                dialog.SizeChanged += (s, e) => Console.WriteLine("Height: " + dialog.Height);
                form = dialog;
            }
            var timer = new Timer { Interval = 1000 * (args.Length > 2 ? int.Parse(args[2]) : 10), Enabled = true };
            // Closes the newest form first: an alert the dialog shows is modal over it.
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    Console.WriteLine("Closing: " + (open is AlertDialog alert ? alert.MainInstruction : open.Text));
                    open.Close();
                }
            };
            using (form)
            {
                Console.WriteLine("DialogResult: " + form.ShowDialog());
            }
            return 0;
        }
    }
}
