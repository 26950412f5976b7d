using System.Windows.Forms;
using System.Drawing;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Controls
{
    /// <summary>
    /// Button cell that draws itself disabled while Enabled is false. Click handling is not changed
    /// here.
    /// </summary>
    class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        private bool enabledValue;

        public DataGridViewDisableButtonCell() : base()
        {
            this.enabledValue = true;
        }

        public bool Enabled
        {
            get { return this.enabledValue; }
            set
            {
                // The cell is repainted only when the value actually changes.
                if (this.enabledValue != value)
                {
                    this.enabledValue = value;
                    // Notify the DataGridView that the contents of the cell
                    // have changed.
                    if (this.DataGridView != null)
                    {
                        this.DataGridView.InvalidateCell(this);
                    }
                }
            }
        }

        /// <summary>
        /// DataGridView creates new cells by cloning the column's template. Without this copy,
        /// those cells would fall back to Enabled = true.
        /// </summary>
        public override object Clone()
        {
            DataGridViewDisableButtonCell cell =
                (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, 
                                      object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			// The disabled path draws every part itself. paintParts only decides whether the
			// background and border are drawn.
			if (!this.enabledValue)
			{
				// Draw into an offscreen bitmap buffer to avoid an unresolved drawing issue, 
				// whereby the "Disabled" push button state is drawn every second time, only,
				// when run via remote desktop connection.
				using (BufferedGraphics bufferedGraphics = BufferedGraphicsManager.Current.Allocate(graphics, cellBounds))
				{
					// First paint the borders and background of the cell.
					if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
					{
						using (SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor))
						{
							bufferedGraphics.Graphics.FillRectangle(cellBackground, cellBounds);
						}
					}
					if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
					{
						PaintBorder(bufferedGraphics.Graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
					}

					// Calculate the area in which to draw the button.
					Rectangle buttonArea = cellBounds;
					// Shrinks the cell bounds by the border widths and the style padding, so the
					// button sits inside both.
					Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
					buttonArea.X += buttonAdjustment.X + Style.Padding.Left;
					buttonArea.Y += buttonAdjustment.Y + Style.Padding.Top;
					buttonArea.Height -= (buttonAdjustment.Height + Style.Padding.Vertical);
					buttonArea.Width -= (buttonAdjustment.Width + Style.Padding.Horizontal);

					// Draw the disabled button.                
					ButtonRenderer.DrawButton(bufferedGraphics.Graphics, buttonArea, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);

					// Text is drawn only when the formatted value passed in is a string (a shared
					// row's cell has no value of its own to read). It uses GrayText and the grid's
					// font rather than cellStyle.Font.
					if (formattedValue is string)
					{
						TextRenderer.DrawText(bufferedGraphics.Graphics,
							(string)formattedValue,
							this.DataGridView.Font,
							buttonArea, SystemColors.GrayText,
							TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsTranslateTransform);
					}

					// Render buffer on graphics context.
					bufferedGraphics.Render();
				}
			}
			else
			{
				// The button cell is enabled, so let the base class 
				// handle the painting.
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			}
		}
    }
}
