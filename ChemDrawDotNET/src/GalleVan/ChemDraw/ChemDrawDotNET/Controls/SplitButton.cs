/*
 * Draws a push button with a drop-down arrow and a dotted splitter at its right edge when a
 * context menu is assigned. Pressing the left mouse button inside that split area shows the menu
 * below the button. OnPaint scales the arrow and its spacing to the display DPI and stores the
 * resulting width in SplitWidth, which OnMouseDown then hit-tests. Before the first such paint
 * SplitWidth is zero, so no click opens the menu. The caption comes from SplitButtonText, and Text
 * is blanked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Controls
{
    public class SplitButton : Button
    {
		private const int DefaultArrowWidth = 5;
		private const int DefaultSpaceBeforeArrow = 4;
		private const int DefaultSpaceAfterArrow = 4;

		/// <summary>
		/// Written by OnPaint on each arrow paint and hidden from the property browser, because its
		/// value is derived.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int SplitWidth { get; set; }


		#region Public Methods

		public SplitButton()
        {
            this.ArrowWidth = DefaultArrowWidth;
            this.SpaceBeforeArrow = DefaultSpaceBeforeArrow;
            this.SpaceAfterArrow = DefaultSpaceAfterArrow;
            // Copies Text as it is at construction; later changes to Text do not update the
            // caption.
            this.SplitButtonText = this.Text;
            this.SplitWidth = 0;
            this.Menu = null;
        }

        [System.ComponentModel.DefaultValue(DefaultArrowWidth)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public int ArrowWidth { get; set; }

        [System.ComponentModel.DefaultValue(DefaultSpaceBeforeArrow)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public int SpaceBeforeArrow { get; set; }

        [System.ComponentModel.DefaultValue(DefaultSpaceAfterArrow)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public int SpaceAfterArrow { get; set; }

        [System.ComponentModel.Browsable(true)]
        public string SplitButtonText { get; set; }

        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public ContextMenuStrip Menu { get; set; }

        #endregion


        #region Event handlers

        protected override void OnMouseDown(MouseEventArgs mouseEvent)
        {
            // The hit area is the rightmost SplitWidth pixels over the full height.
            Rectangle rectangle = new Rectangle(Width - SplitWidth, 0, SplitWidth, Height);

            if (Menu != null && mouseEvent.Button == MouseButtons.Left && rectangle.Contains(mouseEvent.Location))
            {
                // Menu can't be null here.
                Menu.Show(this, 0, Height);
            }
            else
            {
                base.OnMouseDown(mouseEvent);
            }
        }

        protected override void OnPaint(PaintEventArgs paintEvent)
        {
            base.OnPaint(paintEvent);

            // With no menu or a non-positive arrow width, the control paints as a plain button and
            // SplitWidth keeps its last value.
            if (this.Menu == null || this.ArrowWidth <= 0)
            {
                return;
            }

            // Change the smoothing mode for the arrow.
            paintEvent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Scale the arrow configuration according to the current display DPI.
            int scaledArrowWidth = System.Convert.ToInt32(ArrowWidth * paintEvent.Graphics.DpiX / 96);
            int scaledSpaceBeforeArrow = System.Convert.ToInt32(SpaceBeforeArrow * paintEvent.Graphics.DpiX / 96);
            int scaledSpaceAfterArrow = System.Convert.ToInt32(SpaceAfterArrow * paintEvent.Graphics.DpiX / 96);            

            // An odd scaled width is rounded up to even so halving it below is exact, and the
            // right spacing grows by one as well.
            if (scaledArrowWidth % 2 != 0)
            {
                scaledArrowWidth++;
                scaledSpaceAfterArrow++;
            }

            int scaledHalfArrowWidth = (scaledArrowWidth / 2);

            // Example at 96 DPI with defaults: the width is 5, raised to 6, and the space after
            // becomes 5. In a 100 x 30 client area this gives xOrigin 89 and yOrigin 15 - (3/2 -
            // 1) = 15, so the triangle is (89,15), (95,15), (92,18).
            int xOrigin = this.ClientRectangle.Width - (scaledArrowWidth + scaledSpaceAfterArrow);
            int yOrigin = (this.ClientRectangle.Height / 2) - (scaledHalfArrowWidth / 2 - 1);

            // Create a triangle to represent the arrow.
            Point[] trianglePoints =
            {
                new Point(xOrigin, yOrigin),
                new Point(xOrigin + scaledArrowWidth, yOrigin),
                new Point(xOrigin + scaledArrowWidth/2, yOrigin + scaledHalfArrowWidth),
            };
                       
            Brush brush = SystemBrushes.ControlText;
			if (!this.Enabled) brush = SystemBrushes.ButtonShadow;

			paintEvent.Graphics.FillPolygon(brush, trianglePoints);

            // Work out the width of the split area and where the splitter goes.
            this.SplitWidth = this.ClientRectangle.Width - xOrigin + scaledSpaceBeforeArrow;
            int splitterX = this.ClientRectangle.Width - this.SplitWidth;

            // Use a dotted line as the splitter.
            int y1 = this.ClientRectangle.Top + 2;
            int y2 = this.ClientRectangle.Bottom - 2;

            Pen pen = new Pen(Brushes.DarkGray);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            using (pen)
            {
                paintEvent.Graphics.DrawLine(pen, splitterX, y1, splitterX, y2);
            }

            // Draw the text.
            Rectangle textRectangle = this.ClientRectangle;            
            // The text area is the client width minus the split area, less the margins. Example:
            // width 100, SplitWidth 15 and margins 3 and 3 leave 100 - (15 - 6) = 91.
            textRectangle.Width = textRectangle.Width - (SplitWidth - this.Margin.Left - this.Margin.Right);
            // Cleared on each paint so later base paints draw no caption under the one drawn here
            // from SplitButtonText.
            this.Text = string.Empty;
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(paintEvent.Graphics, SplitButtonText, this.Font, textRectangle, this.ForeColor, flags);
        }

		#endregion
	}
}
