/*
 * Runs the dialog that chooses a licence system and reports through the exit code whether a choice
 * was made, 0 when it was. When a choice is given, DialogDriver plays the user: a 200 ms timer,
 * started before the dialog opens, answers each newly seen modal form by its type. LicenseSystem
 * reads the chosen system back from Module1's flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Host
{
    // licensing-dialog [code|signals|quit]: ShowLicensingDialog, the choice between the licence systems.
    internal static class LicensingDialogJob
    {
        public static int Run(string[] args)
        {
            if (args.Length > 1) DialogDriver.Start(args[1], "", "");
            bool chosen = Module1.ShowLicensingDialog();
            Console.WriteLine("ShowLicensingDialog: " + chosen + "; licence system: " + DialogDriver.LicenseSystem());
            return chosen ? 0 : 1;
        }
    }

    // Plays the user at the licensing dialogs when a choice is given (for runs under Xvfb): picks the option and
    // presses Continue (or Quit), signs in with the account given, and prints and closes a message box.
    internal static class DialogDriver
    {
        public static void Start(string choice, string email, string password)
        {
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Copies OpenForms first, since clicking or closing forms in the loop changes the
                // collection while it would be enumerated.
                Form[] forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                foreach (Form form in forms)
                {
                    // Skips non-modal forms and any form already answered, since seen.Add returns
                    // false for a form met on an earlier tick.
                    if (!form.Modal || !seen.Add(form)) continue;
                    Console.WriteLine((form is LibActivate.LicensingDialog || form is LibActivate.SignalsLicenseSystemDialog ? "dialog: " : "message box: ") + form.Text);
                    if (form is LibActivate.LicensingDialog)
                    {
                        // Any choice but signals selects the code option; quit checks no option
                        // and presses Quit.
                        string option = choice == "signals" ? "radioButtonSignInToSignals" : "radioButtonUseActivationCode";
                        if (choice != "quit") ((RadioButton)form.Controls[option]).Checked = true;
                        ((Button)form.Controls[choice == "quit" ? "buttonQuit" : "buttonContinue"]).PerformClick();
                    }
                    else if (form is LibActivate.SignalsLicenseSystemDialog)
                    {
                        form.Controls["textBoxEmail"].Text = email;
                        form.Controls["textBoxPassword"].Text = password;
                        ((Button)form.Controls["buttonSignIn"]).PerformClick();
                        // PerformClick runs the Click handlers before it returns, so the label
                        // shows what they set.
                        Console.WriteLine("sign-in: " + form.Controls["labelStatus"].Text);
                        if (form.Visible) ((Button)form.Controls["buttonCancel"]).PerformClick();
                    }
                    else
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public static string LicenseSystem()
        {
            // When no system is chosen yet this gives none chosen; otherwise biz picks between the
            // two names.
            return !Module1.LicenseSystemChosen ? "none chosen" : Module1.biz ? "Signals" : "activation code";
        }
    }
}
