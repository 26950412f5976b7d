/*
 * Connects the dialog to the licence system's changed signal and later takes that connection down,
 * sets the two radio buttons from the current choice, and hands the choice to SetLicenseSystem on
 * Continue. The slot captures only the IntPtr of gcHandle, so the handle is allocated before
 * connecting. ReleaseUnmanagedResources disconnects before freeing the handle, so the slot is gone
 * before the handle it reads.
 */
using System;
using System.Runtime.InteropServices;

namespace LibActivate
{
    public partial class LicensingDialog
    {
        // The slot reaches the dialog only through gcHandle, as a native slot would.
        private unsafe void ConnectLicenseSystemChanged()
        {
            gcHandle = GCHandle.Alloc(this);
            IntPtr target = GCHandle.ToIntPtr(gcHandle);
            // The scoped connection is allocated natively and stays owned by the dialog until
            // ReleaseUnmanagedResources deletes it.
            licenseSystemChangeConnection = Module1.InitScopedConnection(
                (boost.signals2.scoped_connection*)Module1.@new((uint)sizeof(boost.signals2.scoped_connection)));
            boost.signals2.connection connection;
            Module1.ConnectLicenseSystemChanged(&connection, () => ((LicensingDialog)GCHandle.FromIntPtr(target).Target).HandleLicenseSystemChanged());
            Module1.AssignScopedConnection(licenseSystemChangeConnection, &connection);
        }

        private void InitializeRadioButtons()
        {
            // Before any choice both stay unchecked; once one is made, biz checks exactly one of
            // them.
            radioButtonSignInToSignals.Checked = Module1.LicenseSystemChosen && Module1.biz;
            radioButtonUseActivationCode.Checked = Module1.LicenseSystemChosen && !Module1.biz;
        }

        private void buttonContinue_Click(object sender, EventArgs e)
        {
            Module1.SetLicenseSystem(radioButtonSignInToSignals.Checked);
        }

        private unsafe void ReleaseUnmanagedResources()
        {
            if (licenseSystemChangeConnection != null)
            {
                Module1.DisconnectConnection((boost.signals2.connection*)licenseSystemChangeConnection);
                Module1.ResetConnectionHandle((boost.ConnectionHandle*)licenseSystemChangeConnection);
                Module1.delete(licenseSystemChangeConnection, (uint)sizeof(boost.signals2.scoped_connection));
                licenseSystemChangeConnection = null;
            }
            if (gcHandle.IsAllocated) gcHandle.Free();
        }
    }
}
