using System;
using System.Collections.Generic;

// The current licence system and its changed signal. A connection is a weak_ptr to a body (vptr, connected at 4,
// slot refcount at 16, its count at 20) whose count (vptr, use, weak, body at 12) the signal holds one use of.
internal unsafe partial class Module1
{
    // Whether a licence system was chosen; biz says which.
    internal static bool LicenseSystemChosen;
    private static readonly Dictionary<uint, Action> licenseSystemChangedSlots = new Dictionary<uint, Action>();
    private static uint* licenseSystemBodyVtable, licenseSystemCountVtable;

    internal static void SetLicenseSystem(bool signals)
    {
        if (LicenseSystemChosen && biz == signals) return;
        LicenseSystemChosen = true;
        biz = signals;
        foreach (KeyValuePair<uint, Action> slot in new List<KeyValuePair<uint, Action>>(licenseSystemChangedSlots))
        {
            if (licenseSystemChangedSlots.ContainsKey(slot.Key)) slot.Value();
        }
    }

    internal static void ConnectLicenseSystemChanged(boost.signals2.connection* connection, Action slot)
    {
        if (licenseSystemBodyVtable == null)
        {
            // Used on the UI thread only, so lock and unlock have nothing to do. release_slot hands the signal's use
            // of the body to the disconnect, which drops it after unlocking.
            licenseSystemBodyVtable = (uint*)@new(20U);
            licenseSystemBodyVtable[2] = licenseSystemBodyVtable[3] = ToNativeCode(new Action<IntPtr>(body => { }));
            licenseSystemBodyVtable[4] = ToNativeCode(new Action<IntPtr, IntPtr>((body, garbage) =>
            {
                licenseSystemChangedSlots.Remove((uint)body);
                ((uint*)garbage)[0] = (uint)body;
                ((uint*)garbage)[1] = ((uint*)body)[5];
            }));
            licenseSystemCountVtable = (uint*)@new(12U);
            licenseSystemCountVtable[1] = ToNativeCode(new Action<IntPtr>(count => delete((void*)((uint*)count)[3], 24U)));
            licenseSystemCountVtable[2] = ToNativeCode(new Action<IntPtr>(count => delete((void*)count, 16U)));
        }
        uint* newBody = (uint*)@new(24U);
        uint* newCount = (uint*)@new(16U);
        newBody[0] = (uint)licenseSystemBodyVtable;
        newBody[1] = 1;
        newBody[2] = newBody[3] = 0;
        newBody[4] = 1;
        newBody[5] = (uint)newCount;
        newCount[0] = (uint)licenseSystemCountVtable;
        newCount[1] = 1;
        newCount[2] = 2;
        newCount[3] = (uint)newBody;
        licenseSystemChangedSlots.Add((uint)newBody, slot);
        ((uint*)connection)[0] = (uint)newBody;
        ((uint*)connection)[1] = (uint)newCount;
    }
}
