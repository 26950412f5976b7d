/*
 * Drives Module1's licence checks against a registry that has the activation key removed before
 * and after every test, with a Windows Forms timer acting as the user on any modal dialog. The
 * constructor resets Module1's static flags and cache and fills in the ProgInfo at offset 96 of a
 * 188-byte check buffer, so no test depends on another having run. Dialog tests register their
 * reaction with WhenShown before the call that opens the dialog, because that call blocks in the
 * dialog's own message loop until the timer answers it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LibActivate;
using Microsoft.Win32;
using Xunit;

namespace LibActivate.Tests
{
    // The check at start (job 8), the licensing dialog (9), the Signals licence dialog (10) and the rules they rest on.
    // Mono's registry is files under the home folder and /etc/mono: each test starts and ends without the activation key.
    public unsafe class LicensingTests : IDisposable
    {
        /// <summary>
        /// Passed to Module1 as an ActivateCheck; apart from the product, level and version that
        /// the constructor writes into its ProgInfo part, it stays zero.
        /// </summary>
        private readonly byte[] check = new byte[188];
        /// <summary>
        /// The timer that WhenShown starts, kept here so Dispose can stop it when the test ends.
        /// </summary>
        private Timer user;

        public LicensingTests()
        {
            CleanRegistry();
            // Module1 keeps its activation cache and flags in statics, so each test resets them
            // instead of inheriting an earlier test's outcome.
            Module1.BAResetCache();
            Module1.biz = false;
            Module1.LicenseSystemChosen = false;
            Module1.CS_only_which_registry = 0;
            fixed (byte* c = check)
            {
                ProgInfo* info = (ProgInfo*)(c + 96);
                Module1.SetProgramProduct(info, ProdCode.Prod31);
                Module1.SetProgramLevel(info, (LevCode)1);
                *(OfficeVer*)((byte*)info + 20) = OfficeVer.PC_BUSINESS_2021;
            }
        }

        public void Dispose()
        {
            user?.Dispose();
            CleanRegistry();
        }

        private static void CleanRegistry()
        {
            foreach (RegistryKey hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                // The false argument makes a missing key no error; a hive the process may not
                // write to throws UnauthorizedAccessException and is skipped.
                try { hive.DeleteSubKeyTree(Module1.ActivationKeyPath, false); }
                catch (UnauthorizedAccessException) { }
            }
        }

        // Plays the user: acts once on each modal dialog that shows.
        private void WhenShown(Action<Form> act)
        {
            // Forms already handled, so a dialog that is still open on the next tick is not
            // answered twice.
            HashSet<Form> seen = new HashSet<Form>();
            // A Forms timer ticks on the UI thread through whatever message loop is running, a
            // modal dialog's included, so act can work on controls directly.
            user = new Timer { Interval = 100 };
            user.Tick += (sender, e) =>
            {
                // The open forms are copied first because act may close one, which changes
                // Application.OpenForms while it is being walked.
                Form[] forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                foreach (Form form in forms) if (form.Modal && seen.Add(form)) act(form);
            };
            user.Start();
        }

        /// <summary>
        /// Controls are looked up by Name in the dialog's top-level collection; an unknown name
        /// yields null, and setting Checked or calling PerformClick on it then throws.
        /// </summary>
        private static void Choose(Form dialog, string option)
        {
            ((RadioButton)dialog.Controls[option]).Checked = true;
            ((Button)dialog.Controls["buttonContinue"]).PerformClick();
        }

        [Fact]
        public void CheckAtStartIsRefusedAndTheHostIsToldToClose()
        {
            // Answers the licensing dialog with the activation-code route and closes any other
            // modal form unanswered.
            WhenShown(form =>
            {
                if (form is LicensingDialog) Choose(form, "radioButtonUseActivationCode");
                else form.Close();
            });
            bool? licensed = null;
            int arv = 0;
            Form main = new Form();
            // The check runs from Shown so that a main window and a running message loop exist for
            // the dialogs and for CloseMainWindow; Application.Run returns only after main has
            // closed.
            main.Shown += (sender, e) =>
            {
                fixed (byte* c = check)
                {
                    // 24 bytes of stack for the installer folder string, the same size
                    // RuntimeTests gives a std.BasicString.
                    byte* installerFolder = stackalloc byte[24];
                    int answer;
                    licensed = Module1.ActivateCheckWithDialog((ActivateCheck*)c, true, &answer, (std.BasicString*)installerFolder);
                    arv = answer;
                }
                if (licensed == false) Module1.CloseMainWindow(null);
            };
            Application.Run(main);
            Assert.False(licensed);
            Assert.Equal(ActivationReturnValue.Refused, (ActivationReturnValue)arv);
            // A disposed main shows that CloseMainWindow(null) found and closed the window
            // Application.Run was running.
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void NotActivatedOnACleanRegistryAndBothRoutesAreRefused()
        {
            fixed (byte* c = check)
            {
                ActivateCheck* activateCheck = (ActivateCheck*)c;
                Assert.False(Module1.CheckActivation(activateCheck, false, true));
                Assert.False(Module1.CheckFneActivated(activateCheck, true));
                Assert.Equal(SKUActivated.PC_OTHERTYPE, Module1.GetActivatedSku(activateCheck, true));
                Assert.Equal(-1L, Module1.GetFNECallHomeTime());
                // Both settings of the biz flag are tried, the plain activation route and the
                // sign-in route, and neither may leave a cached activation for the product.
                foreach (bool signals in new[] { false, true })
                {
                    Module1.biz = signals;
                    Assert.Equal(ActivationReturnValue.Refused, Module1.ActivateBySelectedPath(activateCheck));
                    Assert.False(Module1.IsActivationCached((ProgInfo*)(c + 96), false));
                }
            }
        }

        [Fact]
        public void LicensingDialogContinuesOnlyAfterAChoiceAndQuitGivesFalse()
        {
            using (LicensingDialog dialog = new LicensingDialog())
            {
                // Continue starts disabled and becomes enabled as soon as any option is checked.
                Assert.False(dialog.Controls["buttonContinue"].Enabled);
                ((RadioButton)dialog.Controls["radioButtonSignInToSignals"]).Checked = true;
                Assert.True(dialog.Controls["buttonContinue"].Enabled);
            }
            // The modal dialog that ShowLicensingDialog opens is quit at once, so no choice is
            // stored.
            WhenShown(form => ((Button)form.Controls["buttonQuit"]).PerformClick());
            Assert.False(Module1.ShowLicensingDialog());
            Assert.False(Module1.LicenseSystemChosen);
        }

        [Fact]
        public void ContinueAppliesTheChoiceAndTheChangedSignalClosesOtherDialogsWithOk()
        {
            using (LicensingDialog other = new LicensingDialog())
            {
                // other is shown modeless, and WhenShown only acts on modal forms, so it is left
                // alone; only the Continue on the modal dialog can close it.
                other.Show();
                WhenShown(form => Choose(form, "radioButtonSignInToSignals"));
                Assert.True(Module1.ShowLicensingDialog());
                Assert.True(Module1.IsBizFlagSet());
                Assert.Equal(DialogResult.OK, other.DialogResult);
                Assert.False(other.Visible);
            }
            using (LicensingDialog again = new LicensingDialog())
            {
                // A new dialog reads the stored choice, so it opens with the sign-in option
                // checked and Continue already enabled.
                Assert.True(((RadioButton)again.Controls["radioButtonSignInToSignals"]).Checked);
                Assert.True(again.Controls["buttonContinue"].Enabled);
            }
        }

        [Fact]
        public void SignalsLicenceDialogSignsNoOneIn()
        {
            string status = null;
            WhenShown(form =>
            {
                form.Controls["textBoxEmail"].Text = "user@example.com";
                form.Controls["textBoxPassword"].Text = "password";
                ((Button)form.Controls["buttonSignIn"]).PerformClick();
                // The status text is read before Cancel, because Cancel closes the form that owns
                // the label.
                status = form.Controls["labelStatus"].Text;
                ((Button)form.Controls["buttonCancel"]).PerformClick();
            });
            Module1.ShowLicenseDialog(null);
            Assert.Contains("not signed in", status);
            Assert.False(Module1.LicenseSystemChosen);
        }

        [Fact]
        public void VersionCodesSkusAndValidation()
        {
            // The business 2021 code maps to version 15, while the retail 2021 code maps to 0.
            Assert.Equal(15d, Module1.VersionCodeToVersionDouble(OfficeVer.PC_BUSINESS_2021));
            Assert.Equal(0d, Module1.VersionCodeToVersionDouble(OfficeVer.PC_RETAIL_2021));
            ProdCode prod = ProdCode.ProdNone;
            LevCode lev = 0;
            // Each SKU goes to a product and level and back again unchanged; PC_OTHERTYPE is last,
            // so prod afterwards holds its product, 91.
            foreach (SKUActivated sku in new[] { SKUActivated.PC_RETAIL, SKUActivated.PC_VL, SKUActivated.PC_RETAIL_NOT_GENUINE, SKUActivated.PC_OTHERTYPE })
            {
                Module1.SKUToProductAndLevel(sku, &prod, &lev);
                Assert.Equal(sku, Module1.ProductAndLevelToSKU(prod, lev));
            }
            Assert.Equal(91, (int)prod);
            // 5.01 passes against 5.0 and 5.02 does not, so only a small difference is accepted;
            // two zeros fail.
            Assert.True(Module1.IsValidatedBy(5.01, 5.0));
            Assert.False(Module1.IsValidatedBy(5.02, 5.0));
            Assert.False(Module1.IsValidatedBy(0d, 0d));
            Assert.True(Module1.IsValidatedBy(ProdCode.Prod24, (LevCode)1, ProdCode.Prod31, (LevCode)1));
            Assert.False(Module1.IsValidatedBy(ProdCode.Prod31, (LevCode)1, ProdCode.Prod31, (LevCode)2));
            Assert.False(Module1.IsValidatedBy(ProdCode.Prod27, (LevCode)1, ProdCode.Prod30, (LevCode)1));
            fixed (byte* c = check) Assert.False(Module1.IsValidatedBy((ProgInfo*)(c + 96), ProdCode.Prod31, (LevCode)1));
        }

        [Fact]
        public void TimebombInThePastInTheFutureAndNone()
        {
            // A timebomb is stored as Unix seconds in a QWord value named Timebomb, under a subkey
            // named after the activation code.
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Module1.ActivationKeyPath + @"\PAST")) key.SetValue("Timebomb", now - 60, RegistryValueKind.QWord);
            // Three days less a minute ahead gives 3, so a part day counts as a whole one; a
            // minute in the past gives 0, and a code with no key gives -1.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Module1.ActivationKeyPath + @"\FUTURE")) key.SetValue("Timebomb", now + 3 * 86400 - 60, RegistryValueKind.QWord);
            Assert.Equal(0, StatusOf("PAST"));
            Assert.Equal(3, StatusOf("FUTURE"));
            Assert.Equal(-1, StatusOf("NONE"));
        }

        /// <summary>
        /// Builds a narrow std.BasicString by hand: the characters inline at the start, the length
        /// at byte 16 and 15 at byte 20. A code must therefore stay under 16 characters to fit the
        /// inline area.
        /// </summary>
        private static int StatusOf(string actcode)
        {
            byte* str = stackalloc byte[24];
            for (int i = 0; i < actcode.Length; i++) str[i] = (byte)actcode[i];
            *(int*)(str + 16) = actcode.Length;
            *(int*)(str + 20) = 15;
            return Module1.GetTimebombStatusFromActCode((std.BasicString*)str);
        }

        [Fact]
        public void WriteableRegistryBranchIsProbedOnceThenKept()
        {
            RegistryHive hive = Module1.GetWriteableRegistryBranch();
            // The probe records its answer in CS_only_which_registry: 1 for LocalMachine, 2 for
            // CurrentUser, 3 otherwise. It also leaves the activation key created in the chosen
            // hive.
            Assert.Equal(hive == RegistryHive.LocalMachine ? 1 : hive == RegistryHive.CurrentUser ? 2 : 3, Module1.CS_only_which_registry);
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
            using (RegistryKey key = baseKey.OpenSubKey(Module1.ActivationKeyPath))
            {
                Assert.NotNull(key);
            }
            // With 3 already stored, the call returns Users without probing again, so the first
            // answer is kept.
            Module1.CS_only_which_registry = 3;
            Assert.Equal(RegistryHive.Users, Module1.GetWriteableRegistryBranch());
        }

        [Fact]
        public void ActCodeEncryptGivesEachByteTheOthersXoredInto0xFF()
        {
            // Each output byte is 0xFF xored with every other input byte: 0xFF^0x02^0x04 = 0xF9,
            // 0xFF^0x01^0x04 = 0xFA, 0xFF^0x01^0x02 = 0xFC.
            byte* input = stackalloc byte[] { 0x01, 0x02, 0x04 };
            byte* output = stackalloc byte[3];
            Module1.ActCodeEncrypt(input, output, 3);
            Assert.Equal(new byte[] { 0xF9, 0xFA, 0xFC }, new[] { output[0], output[1], output[2] });
            // With a length of one there are no other bytes, so the output is 0xFF whatever the
            // input.
            Module1.ActCodeEncrypt(input, output, 1);
            Assert.Equal(0xFF, output[0]);
        }
    }
}
