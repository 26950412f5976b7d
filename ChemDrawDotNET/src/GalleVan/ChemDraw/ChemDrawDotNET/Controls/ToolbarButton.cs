/*
 * Three button-like controls that never take focus, because each turns off the Selectable style.
 * ToolbarButton also draws its own caption. It lets the base class paint the button while Text is
 * blank and window redraw is suspended. It then draws Text itself, centred horizontally within the
 * padding and vertically in the client area, with hotkey underlines hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET.Common;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Controls
{
    class ToolbarButton : Button
    {
        #region Public Methods

        public ToolbarButton() : base()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }

        #endregion


        #region Private Methods

        protected override void OnPaint(PaintEventArgs paintEvent)
        {
            DrawWithoutText(paintEvent);

            var graphics = paintEvent.Graphics;

            var textBounds = CalculateLabelBounds(graphics);

            using (var format = new StringFormat())
            using (var brush = new SolidBrush(this.ForeColor))
            {
                format.Alignment = StringAlignment.Center;
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;

                graphics.DrawString(this.Text, this.Font, brush, textBounds, format);
            }
        }

        private void DrawWithoutText(PaintEventArgs paintEvent)
        {
            var text = this.Text;
            // Redraw is off while Text is swapped, so the temporary blank text does not repaint
            // the window. The finally block restores Text even if the base paint throws.
            try
            {
                this.SetRedrawEnabled(false);
                this.Text = "";
                base.OnPaint(paintEvent);
            }
            finally
            {
                this.Text = text;
                this.SetRedrawEnabled(true);
            }
        }

        private void SetRedrawEnabled(bool redraw)
        {
            const int WM_SETREDRAW = 0xB;
            NativeMethods.SendMessage(Handle, WM_SETREDRAW,
                (IntPtr)(redraw ? 1 : 0), (IntPtr)0);
        }

        private RectangleF CalculateLabelBounds(Graphics graphics)
        {
            var size = graphics.MeasureString(this.Text, this.Font);

            // Example: a 30-pixel-high button and 14-pixel-high text give a top of 8.
            float top = (this.ClientRectangle.Height - size.Height) / 2; // Center the text

            return new RectangleF(this.Padding.Left, top, this.Width - this.Padding.Horizontal, size.Height);
        }
        #endregion Private Methods

    }


    class ToolbarCheckBox : CheckBox
    {
        public ToolbarCheckBox() : base()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }
    }


    class ToolbarRadioButton : RadioButton
    {
        public ToolbarRadioButton() : base()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }
    }
}
