using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
    // The FNE feature names are native data of the library: hidden, so they have no text here.
    internal static unsafe sbyte* FNE_Feature_co_profe;
    internal static unsafe sbyte* FNE_Feature_cd_profe;
    internal static unsafe sbyte* FNE_Feature_cd_prime;

    // biz picks the activation route: true for the Signals licence system (dyp), false for an activation code (dyo).
    internal static bool biz;
    internal static double bet;
    // The activation cache: set (bqj) only by an activation the licence server grants, for that office version, level
    // and product.
    internal static bool bqj;
    internal static OfficeVer bqg;
    internal static LevCode bqi;
    internal static ProdCode bqk;
    internal static int CS_only_which_registry;

    // The activation records: FNECallHome here, and a Timebomb under a subkey named by each activation code.
    internal const string ActivationKeyPath = @"Software\LibActivate";

    /// <summary>
    /// The check at start: true when activated. Otherwise the licensing dialog (when asked for) lets the user pick a
    /// licence system, whose route asks the licence server; *arv gets that route's answer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cms(ActivateCheck* check, [MarshalAs(UnmanagedType.U1)] bool showWarning, [MarshalAs(UnmanagedType.U1)] bool showDialog, int* arv, std.BasicString* installerFolder)
    {
        if (CheckActivation(check, false, false))
        {
            *arv = (int)ActivationReturnValue.Activated;
            return true;
        }
        if (!showDialog)
        {
            *arv = (int)ActivationReturnValue.NotAttempted;
            return false;
        }
        if (!IsLicensedInstance(null))
        {
            *arv = (int)ActivationReturnValue.Cancelled;
            return false;
        }
        *arv = (int)ActivateBySelectedPath(check);
        return CheckActivation(check, showWarning, false);
    }

    /// <summary>
    /// -1 activated (cached, or an activated FNE licence that validates the product and has not gone off), 0 not
    /// activated, 1 its licence has expired.
    /// </summary>
    internal static unsafe int dyl(ActivateCheck* check, [MarshalAs(UnmanagedType.U1)] bool showWarning)
    {
        ProgInfo* info = (ProgInfo*)((byte*)check + 96);
        if (IsActivationCached(info, false)) return -1;
        ProdCode prod;
        LevCode lev;
        long timebomb;
        int status = !FindFneLicense(info, &prod, &lev, &timebomb) ? 0 : GetTimebombStatus(timebomb) == 0 ? 1 : -1;
        if (status != -1 && showWarning)
        {
            ShowMessage(status == 0 ? "This product is not activated." : "The licence for this product has expired.", "Licensing",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        return status;
    }

    // Renews an activation through the chosen route; true when that failed.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dyc(ActivateCheck* check)
    {
        return ActivateBySelectedPath(check) != ActivationReturnValue.Activated;
    }

    internal static unsafe ActivationReturnValue dyo(ActivateCheck* check)
    {
        return ActivateThroughLicenseServer(check, "activation code");
    }

    internal static unsafe ActivationReturnValue dyp(ActivateCheck* check)
    {
        return ActivateThroughLicenseServer(check, "Signals");
    }

    private static unsafe ActivationReturnValue ActivateThroughLicenseServer(ActivateCheck* check, string route)
    {
        ProgInfo* info = (ProgInfo*)((byte*)check + 96);
        if (!LicenseServerGrants("<route>" + route + "</route><product>" + (int)GetProgramProduct(info) + "</product><level>"
            + (int)GetProgramLevel(info) + "</level><version>" + VersionCodeToVersionDouble(GetProgramOfficeVersion(info)) + "</version>"))
        {
            return ActivationReturnValue.Refused;
        }
        bqg = GetProgramOfficeVersion(info);
        bqi = GetProgramLevel(info);
        bqk = GetProgramProduct(info);
        bqj = true;
        return ActivationReturnValue.Activated;
    }

    private static bool LicenseServerGrants(string request)
    {
        Dictionary<string, string> response = new Dictionary<string, string>();
        ExtractResponseField(response, "status", LicenseServer.Ask(request));
        return response.TryGetValue("status", out string status) && status == "granted";
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dyq(ProgInfo* info, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
    {
        if (fastFNECheck && IsActivationCached(info, false)) return true;
        ProdCode prod;
        LevCode lev;
        long timebomb;
        return FindFneLicense(info, &prod, &lev, &timebomb) && GetTimebombStatus(timebomb) != 0;
    }

    internal static unsafe SKUActivated dyr(ProgInfo* info, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
    {
        if (fastFNECheck && IsActivationCached(info, false)) return ProductAndLevelToSKU(bqk, bqi);
        ProdCode prod;
        LevCode lev;
        long timebomb;
        return FindFneLicense(info, &prod, &lev, &timebomb) ? ProductAndLevelToSKU(prod, lev) : SKUActivated.PC_OTHERTYPE;
    }

    // The FNE activation licence, when it is activated and its feature validates the program's product and level.
    private static unsafe bool FindFneLicense(ProgInfo* info, ProdCode* prod, LevCode* lev, long* timebomb)
    {
        byte* block = stackalloc byte[128];
        FNEActivationHelperBase* helper = (FNEActivationHelperBase*)block;
        try
        {
            FNELicense* license = GetActivationLicense(helper);
            if (!IsLicenseActivated(license) || MapFeatureToProduct(GetLicenseName(license), prod, lev) == 0
                || !IsValidatedBy(GetProgramProduct(info), GetProgramLevel(info), *prod, *lev))
            {
                return false;
            }
            *timebomb = GetTimebombExpiration(helper);
            return true;
        }
        finally
        {
            ehu(helper);
        }
    }

    // Refreshes the activation licence before it is read: it stays activated only while the licence server grants it.
    internal static unsafe void eic(FNEActivationHelperBase* helper)
    {
        FNELicense* license = (FNELicense*)((byte*)helper + 32);
        bool granted = LicenseServerGrants("<feature>" + GetString(GetLicenseName(license)) + "</feature>");
        SetLicenseFlag(license, &granted);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ein(std.ActivatedLicenseSet* set, FNELicense* license)
    {
        void* current, end;
        ReadBeginPointer(set, (LicensePointer*)&current);
        ReadEndPointer(set, (LicensePointer*)&end);
        for (; current != end; AdvancePointer((LicensePointer*)&current))
        {
            if (LicensesEqual((FNELicense*)current, license)) return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eio(std.ActivatedLicenseSet* set, std.BasicString* feature)
    {
        void* current, end;
        ReadBeginPointer(set, (LicensePointer*)&current);
        ReadEndPointer(set, (LicensePointer*)&end);
        for (; current != end; AdvancePointer((LicensePointer*)&current))
        {
            if (EqualsString(GetLicenseName((FNELicense*)current), feature)) return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fwo(ActivationRegEntry* entry, ActivationRegEntry* rhs)
    {
        return AreRegEntriesEqual(entry, rhs);
    }

    /// <summary>
    /// A product and level are validated by a licence for the same product, or for another product of the same
    /// family, at the same level.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidatedBy(ProdCode prod, LevCode lev, ProdCode potentialParentProd, LevCode potentialParentLev)
    {
        ProdCode family = ProductCodeToProductFamilyCode(prod);
        return lev == potentialParentLev && (prod == potentialParentProd
            || family != ProdCode.ProdNone && family != ProdCode.ProdOther && family == ProductCodeToProductFamilyCode(potentialParentProd));
    }

    // VersionCodeToVersionDouble gives 0 for an edition with no number.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInvalidVersion(double ver)
    {
        return !(ver > 0d) || double.IsInfinity(ver);
    }

    /// <summary>
    /// -1 for no timebomb (0), 0 once it has gone off, otherwise the days left (at least 1).
    /// </summary>
    internal static int GetTimebombStatus(long timebomb)
    {
        if (timebomb == 0) return -1;
        long left = timebomb - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        return left <= 0 ? 0 : (int)Math.Min(int.MaxValue, (left + 86399) / 86400);
    }

    internal static unsafe long FNEGetTimebombFromExpirationDate(tm* expiration)
    {
        tm date = *expiration;
        return ToUnixTime(&date);
    }

    // The timebomb recorded for an activation code, 0 for none. A value that can't be read counts as long gone off.
    internal static unsafe long GetTimebombFromActCode(std.BasicString* actcode)
    {
        string code = GetString(actcode);
        if (code.Length == 0) return 0;
        using (RegistryKey key = OpenSubkeyIfDataExists(ActivationKeyPath + "\\" + code, GetWriteableRegistryBranch() == RegistryHive.CurrentUser))
        {
            long time = key == null ? -1 : GetTimeFromOpenKey(key, "Timebomb", false);
            return time == -1 ? 0 : time;
        }
    }

    // A time in seconds since 1970: -1 when the value is missing, 1 when it is not a number, or (notAfterNow) later
    // than the clock.
    internal static long GetTimeFromOpenKey(RegistryKey key, string name, [MarshalAs(UnmanagedType.U1)] bool notAfterNow)
    {
        object value = key.GetValue(name);
        if (value == null) return -1;
        if (!long.TryParse(value.ToString(), out long time) || notAfterNow && time > DateTimeOffset.UtcNow.ToUnixTimeSeconds()) return 1;
        return time;
    }

    internal static RegistryKey OpenFNECallHomeSecurityKey()
    {
        return OpenSubkeyIfDataExists(ActivationKeyPath, GetWriteableRegistryBranch() == RegistryHive.CurrentUser);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckForWriteableKey(RegistryHive hive)
    {
        try
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
            using (RegistryKey key = baseKey.CreateSubKey(ActivationKeyPath))
            {
                return key != null;
            }
        }
        catch (Exception e) when (e is UnauthorizedAccessException || e is SecurityException || e is IOException)
        {
            return false;
        }
    }

    // The host's main window: a top-level form of this process other than the licensing dialogs, else the process's
    // main window (a native host's), else null.
    internal static unsafe HWND__* GetApplicationMainWindowHandle()
    {
        foreach (Form form in Application.OpenForms)
        {
            if (form.Visible && form.Owner == null && !(form is LibActivate.LicensingDialog) && !(form is LibActivate.SignalsLicenseSystemDialog))
            {
                return (HWND__*)form.Handle;
            }
        }
        return (HWND__*)Process.GetCurrentProcess().MainWindowHandle;
    }

    [DllImport("user32.dll", EntryPoint = "PostMessageW")]
    private static extern int PostMessageWin32(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam);

    // Posts to the window's queue: user32 on Windows; elsewhere (no user32) a WinForms window of this process gets
    // WM_CLOSE (16) through its own message loop.
    internal static unsafe int PostMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        if (Environment.OSVersion.Platform == PlatformID.Win32NT) return PostMessageWin32((IntPtr)hWnd, Msg, (UIntPtr)wParam, (IntPtr)lParam);
        Form form = Control.FromHandle((IntPtr)hWnd) as Form;
        if (form == null || Msg != 16u) return 0;
        form.BeginInvoke(new MethodInvoker(form.Close));
        return 1;
    }

    internal static void ShowWebPage(string url, [MarshalAs(UnmanagedType.U1)] bool initial)
    {
        if (OpenUrlAllowed(url, initial)) Process.Start(url);
    }

    // The service's members are plain data until the licence system uses them.
    internal static unsafe SignalsServiceLegacy* ConstructSignalsService(SignalsServiceLegacy* service)
    {
        memset(service, 0, 100U);
        return service;
    }

    // The base holds nothing this library allocated, so nothing is released before delete frees the block.
    internal static unsafe void cyh(LicensingService* service)
    {
    }
}
