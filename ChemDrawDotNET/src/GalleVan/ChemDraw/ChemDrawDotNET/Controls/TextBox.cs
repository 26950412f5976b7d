/*
 * Text box whose left and right inner margins, in pixels, are sent to the native control with
 * EM_SETMARGINS when its window handle is created and whenever LeftRightTextMargin changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET.Common;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Controls
{
    /// <summary>
    ///     Represents windows text boxes. This class inherits from the 
    ///     <see cref="System.Windows.Forms.TextBox"/> class and adds some extra capabilities.
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
        [Category("Appearance"), DefaultValue(1)]
        [Description("Specifies the left and right text margin.")]
        public int LeftRightTextMargin
        {
            get => leftRightTextMargin;
            set
            {
                leftRightTextMargin = value;
                UpdateLeftRightTextMargin();
            }
        }

        // Default LeftRightTextMargin value.
        private int leftRightTextMargin = 1;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Margins belong to the native window, so they are sent again each time a handle is
            // created.
            UpdateLeftRightTextMargin();
        }

        private void UpdateLeftRightTextMargin()
        {
            const int ecLeftMargin = 0x0001;
            const int ecRightMargin = 0x0002;
            const int emSetMargins = 0x00D3;

            NativeMethods.SendMessage(Handle, emSetMargins, new IntPtr(ecLeftMargin), new IntPtr(leftRightTextMargin));
            // The right margin goes in the high word of the last argument, hence the shift: 3
            // becomes 0x30000.
            NativeMethods.SendMessage(Handle, emSetMargins, new IntPtr(ecRightMargin), new IntPtr(leftRightTextMargin << 16));
        }
    }
}
