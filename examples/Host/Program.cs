// Plays the host's part (the native drawing program that loads these libraries): one command a job.
// Usage: Host.exe COMMAND [ARGS...]; the README lists the commands.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Host
{
    internal static class Program
    {
        private static readonly Dictionary<string, Func<string[], int>> Jobs = new Dictionary<string, Func<string[], int>>
        {
            ["reaxys-proxy"] = ReaxysProxyJob.Run,
            ["controls"] = ControlsJob.Run,
            ["addin-api"] = AddInApiJob.Run,
            ["addin"] = AddInJob.Run,
            ["signals-open"] = SignalsJob.Run,
            ["signals-save"] = SignalsJob.Run,
            ["licence-check"] = LicenceCheckJob.Run,
            ["licensing-dialog"] = LicensingDialogJob.Run,
            ["signals-licence"] = SignalsLicenceJob.Run,
            ["yell"] = YellJob.Run,
        };

        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0 || !Jobs.TryGetValue(args[0], out var job))
            {
                Console.Error.WriteLine("usage: Host.exe " + string.Join("|", Jobs.Keys) + " [ARGS...]");
                return 2;
            }
            Application.EnableVisualStyles();
            return job(args);
        }
    }
}
