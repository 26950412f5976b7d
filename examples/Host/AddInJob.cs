// addin URL [WxH] [SECONDS]: the host's add-in panel. It makes the add-in context (the native stand-in), puts a
// SMILES in the active document, shows the panel on URL, asks for the size, and closes the panel after SECONDS (5).
using System;
using System.Windows.Forms;
using ChemDrawAddInAPI;
using GalleVan.ChemDraw.ChemDrawDotNET.AddIns;

namespace Host
{
    internal static class AddInJob
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host.exe addin URL [WxH] [SECONDS]");
                return 2;
            }
            // WxH is split at x: "640x480" gives "640" and "480". Without an x only one part
            // remains, and reading size[1] below throws.
            string[] size = (args.Length > 2 ? args[2] : "400x300").Split('x');
            using (var context = new Context("com.example.addin"))
            using (var dialog = new AddInContainerDialog(IntPtr.Zero))
            {
                context.getActiveDocument().addSMILES("c1ccccc1O");
                // Passes the native handle the context wraps, so the panel works with the same
                // context whose document got the SMILES above.
                dialog.SetAPIContext(Context.getCPtr(context).Handle);
                dialog.LaunchURL = new Uri(args[1]);
                dialog.LoadingErrorAlertTitle = "Add-in";
                dialog.LoadingErrorMainInstruction = "Unable to load the add-in";
                dialog.LoadingErrorContent = args[1];
                dialog.NavigatingEventHandler += (s, e) => Console.WriteLine("NavigatingEventHandler: " + dialog.NavigatingTargetURL);
                dialog.NavigatedEventHandler += (s, e) => Console.WriteLine("NavigatedEventHandler: " + dialog.NavigatedTargetURL);
                dialog.DefaultSizeSet += (s, e) => Console.WriteLine("DefaultSizeSet: " + dialog.Size.Width + "x" + dialog.Size.Height);
                // Application.Run below has no main form, so this is what ends its loop when the
                // panel closes, whether by the timer or by the user.
                dialog.FormClosed += (s, e) => Application.ExitThread();
                dialog.Show();
                dialog.SetDefaultSize(uint.Parse(size[0]), uint.Parse(size[1]));
                // Interval is in milliseconds: SECONDS 3 gives 3000. Ticks arrive only while
                // Application.Run pumps messages.
                var timer = new Timer { Interval = 1000 * (args.Length > 3 ? int.Parse(args[3]) : 5), Enabled = true };
                // Stopping first keeps a second tick from closing the panel again.
                timer.Tick += (s, e) => { timer.Stop(); dialog.Close(); };
                Application.Run();
                Console.WriteLine("closed");
            }
            return 0;
        }
    }
}
