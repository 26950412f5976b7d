/*
 * Holds the Win32 interop declarations for task dialogs: option, icon and button enums, a callback
 * delegate, a button struct, an icon union, the configuration class whose field layout must match
 * the native structure, and the TaskDialogIndirect and SendMessage imports. A caller fills a
 * TaskDialogConfiguration, sets size to its marshaled size and passes it to TaskDialogIndirect.
 * TaskDialogIndirect blocks until the dialog closes, then reports the pressed button id, the
 * chosen radio button and the verification check box state through its out parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Common
{
    /// <summary>
    /// Win32 declarations used by <see cref="TaskDialog"/> and the controls.
    /// <a href="https://docs.microsoft.com/en-us/windows/win32/api/commctrl/ns-commctrl-taskdialogconfig">TaskDialogConfig structure</a>
    /// </summary>
    internal static class NativeMethods
    {
        internal enum TaskDialogIcons
        {
            Information = 65533,
            Error = 65534
        }

        /// <summary>
        /// A Flags enum, so several options can be combined with bitwise OR before they go into
        /// taskDialogFlags.
        /// </summary>
        [Flags]
        internal enum TaskDialogOptions
        {
            SizeToContent = 0x01000000
        }

        [Flags]
        internal enum TaskDialogCommonButtons
        {
            None = 0
        }

        internal delegate int TaskDialogCallback(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam, IntPtr refData);

        /// <summary>
        /// The native layout is an int id followed by a UTF-16 string pointer. The configuration's
        /// buttons field is an IntPtr, so an array of these must be copied to unmanaged memory, and
        /// its length stored in buttonCount.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
        internal struct TaskDialogButton
        {
            public int buttonId;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string buttonText;

            public TaskDialogButton(int id, string text)
            {
                buttonId = id;
                buttonText = text;
            }
        }

        /// <summary>
        /// Either a resource id (the int) or an icon handle, as TASKDIALOGCONFIG's icon unions.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
        internal struct IconUnion
        {
            [FieldOffset(0)]
            private int mainIcon;
            [FieldOffset(0)]
            private IntPtr mainIconHandle;

            public IconUnion(int resourceId)
            {
                // The handle is cleared first so that, in a 64-bit process, the upper four bytes
                // are zero. The id written next then fills the low four bytes on little-endian
                // Windows, so 65534 gives 0xFFFE. Swapping the two writes would wipe the id.
                mainIconHandle = IntPtr.Zero;
                mainIcon = resourceId;
            }
        }

        /// <summary>
        /// This is a class rather than a struct, so it marshals as a pointer to the native
        /// structure. The field order defines the native layout, so inserting or reordering fields
        /// shifts every field after them, and size must hold the Marshal.SizeOf value of this
        /// class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
        internal class TaskDialogConfiguration
        {
            public uint size;
            public IntPtr parentHandle;
            public IntPtr instance;
            public TaskDialogOptions taskDialogFlags;
            public TaskDialogCommonButtons commonButtons;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string windowTitle;
            public IconUnion mainIcon;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string mainInstruction;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string content;
            public uint buttonCount;
            public IntPtr buttons;
            public int defaultButtonIndex;
            public uint radioButtonCount;
            public IntPtr radioButtons;
            public int defaultRadioButtonIndex;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string verificationText;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string expandedInformation;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string expandedControlText;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string collapsedControlText;
            public IconUnion footerIcon;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string footerText;
            /// <summary>
            /// Marshaled as a function pointer; the configuration keeps the delegate referenced
            /// while the call runs.
            /// </summary>
            public TaskDialogCallback callback;
            public IntPtr callbackData;
            public uint width;
        }

        /// <summary>
        /// PreserveSig = false turns a failing HRESULT into a thrown exception, which is why the
        /// method returns void.
        /// </summary>
        [DllImport("comctl32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
        internal static extern void TaskDialogIndirect([In] TaskDialogConfiguration taskConfig, out int button, out int radioButton, out bool verificationFlagChecked);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
