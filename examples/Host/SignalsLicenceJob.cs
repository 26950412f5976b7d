using System;

namespace Host
{
    // signals-licence [EMAIL PASSWORD]: ShowLicenseDialog, the sign-in of the Signals licence system.
    internal static class SignalsLicenceJob
    {
        public static unsafe int Run(string[] args)
        {
            if (args.Length > 1) DialogDriver.Start("", args[1], args.Length > 2 ? args[2] : "");
            Module1.ShowLicenseDialog(null);
            Console.WriteLine("licence system: " + DialogDriver.LicenseSystem());
            return Module1.LicenseSystemChosen && Module1.biz ? 0 : 1;
        }
    }
}
