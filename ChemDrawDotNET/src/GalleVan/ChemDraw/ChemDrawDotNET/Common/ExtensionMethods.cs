using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Common
{
    public static class ExtensionMethods
    {
        // Clear controls from a Windows Forms window in reverse order, so Zoom works properly (CS-10058). 
        public static void ClearAndDispose(this Control.ControlCollection controls)
        {
            // The loop counts down because disposing a control removes it from the collection. A
            // forward index would skip every other control.
            for (int index = controls.Count - 1; index >= 0; index--)
			{
				controls[index].Dispose();
			}
		}

        public static void CenterOnScreen(this Form form)
        {
            var screen = Screen.FromControl(form);

            // Example: a 1920 x 1040 working area at (0, 40) and a 500 x 300 form give a location
            // of (710, 410).
            int x = screen.WorkingArea.X + (screen.WorkingArea.Width - form.Size.Width) / 2;
            int y = screen.WorkingArea.Y + (screen.WorkingArea.Height - form.Size.Height) / 2;

            form.Location = new System.Drawing.Point(x, y);
        }
    }
}
