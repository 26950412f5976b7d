using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Common
{
    /// <summary>
    /// The <see cref="TaskDialog"/> class provides access to the configuration, initiation, and control of a native dialog box.
    /// <a href="https://docs.microsoft.com/en-us/windows/win32/api/commctrl/ns-commctrl-taskdialogconfig">TaskDialogConfig structure</a>
    /// </summary>
    internal class TaskDialog
    {
        #region Public Methods

        /// <summary>
        /// Creates a new <see cref="TaskDialog"/> that will use the parent form when locating the window.
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        public TaskDialog(Form parentForm)
        {
            Title = "ChemDraw";
            Icon = NativeMethods.TaskDialogIcons.Information;
            Buttons = new List<NativeMethods.TaskDialogButton>();
            // This matches the id of the first added button, because ids start at 1.
            DefaultButtonIndex = 1;
            ParentForm = parentForm;
        }

        public string Title { get; set; }

        public string MainInstruction { get; set; }

        public string Content { get; set; }

        public NativeMethods.TaskDialogIcons Icon { get; set; }

        public int DefaultButtonIndex { get; set; }

        public Form ParentForm { get; set; }

        private List<NativeMethods.TaskDialogButton> Buttons { get; set; }

        /// <summary>
        /// Adds a custom button to the task dialog. The buttons will display in the order that they are added. By default if you do not add any custom buttons the dialog will display a single “OK” button.
        /// </summary>
        /// <param name="buttonText">Button display text.</param>
        public void AddButton(string buttonText)
        {
            // Ids are 1-based in the order added: the first button is 1 and the second is 2.
            // Callers compare Run's result against these ids.
            Buttons.Add(new NativeMethods.TaskDialogButton(Buttons.Count + 1, buttonText));
        }

        /// <summary>
        /// Displays the dialog and returns the id of the button selected.
        /// </summary>
        /// <returns>Button value.</returns>
        public int Run()
        { 
            NativeMethods.TaskDialogConfiguration configuration = new NativeMethods.TaskDialogConfiguration();

            // The native API requires size to hold the structure's marshalled size.
            configuration.size = (uint)Marshal.SizeOf(configuration);
            // ParentForm must be set. Reading Handle creates the form's handle if it does not
            // exist yet.
            configuration.parentHandle = this.ParentForm.Handle;
            configuration.instance = System.IntPtr.Zero;
            configuration.taskDialogFlags = NativeMethods.TaskDialogOptions.SizeToContent;
            configuration.commonButtons = NativeMethods.TaskDialogCommonButtons.None;
            configuration.mainIcon = new NativeMethods.IconUnion((int) this.Icon);
            configuration.footerIcon = new NativeMethods.IconUnion(0);
            configuration.width = 0;
            configuration.callback = null;
            configuration.callbackData = System.IntPtr.Zero;
            configuration.windowTitle = this.Title;
            configuration.mainInstruction = this.MainInstruction;
            configuration.content = this.Content;
            configuration.verificationText = null;
            configuration.expandedInformation = null;
            configuration.expandedControlText = null;
            configuration.collapsedControlText = null;
            configuration.footerText = null;
            // The count must match the marshalled array. With no buttons, the count is 0 and the
            // pointer is zero.
            configuration.buttonCount = (uint)this.Buttons.Count;
            configuration.buttons = this.AllocateAndMarshalButtons();
            configuration.radioButtons = System.IntPtr.Zero;
            configuration.defaultButtonIndex = this.DefaultButtonIndex;
            configuration.defaultRadioButtonIndex = 0;

            NativeMethods.TaskDialogIndirect(configuration, out int buttonId, out int radioButtonId, out bool verificationFlagChecked);

            // The dialog is modal and has closed by this point, so the native button array is no
            // longer needed.
            if (configuration.buttons != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(configuration.buttons);
                configuration.buttons = System.IntPtr.Zero;
            }

            return buttonId;
        }

        #endregion


        #region Private Methods

        private System.IntPtr AllocateAndMarshalButtons()
        {
            if (this.Buttons.Count == 0)
            {
                return System.IntPtr.Zero;
            }

            // All buttons go into one contiguous block of the structure size times the count.
            IntPtr buttonArray = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.TaskDialogButton)) * this.Buttons.Count);
            IntPtr nextButton = buttonArray;

            foreach (var button in this.Buttons)
            {
                Marshal.StructureToPtr(button, nextButton, false);
                // The pointer advances by the marshalled size of each structure, so entries sit
                // back to back in add order.
                nextButton = (IntPtr)((long)nextButton + Marshal.SizeOf(button));
            }

            return buttonArray;
        }
	
		#endregion
	}
}
