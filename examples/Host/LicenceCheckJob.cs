using System;
using System.Windows.Forms;

namespace Host
{
    // licence-check [code|signals|quit]: the host's check at start. Its main window is shown, the ActivateCheck for its
    // product is created and asked; on false the host is told to close.
    internal static class LicenceCheckJob
    {
        public static unsafe int Run(string[] args)
        {
            if (args.Length > 1) DialogDriver.Start(args[1], "", "");
            bool licensed = false;
            Form main = new Form { Text = "Host" };
            main.FormClosed += (sender, e) => Console.WriteLine("The host's main window was closed.");
            main.Shown += (sender, e) =>
            {
                ActivateCheck* check = (ActivateCheck*)Module1.@new(188U);
                Module1.memset(check, 0, 188U);
                ProgInfo* info = (ProgInfo*)((byte*)check + 96);
                Module1.SetProgramProduct(info, ProdCode.Prod31);
                Module1.SetProgramLevel(info, (LevCode)1);
                *(OfficeVer*)((byte*)info + 20) = OfficeVer.PC_BUSINESS_2021;
                byte* installerFolder = stackalloc byte[24];
                int arv;
                licensed = Module1.ActivateCheckWithDialog(check, true, &arv, (std.BasicString*)installerFolder);
                Console.WriteLine("ActivateCheckWithDialog: " + licensed + " (" + (ActivationReturnValue)arv + ")");
                Module1.DeleteActivateCheck(check, 1U);
                if (!licensed) Module1.CloseMainWindow(null);
            };
            Application.Run(main);
            return licensed ? 0 : 1;
        }
    }
}
