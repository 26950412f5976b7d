/*
 * Drives two custom controls through their real event paths. A SplitButton in a shown form is
 * pressed by raising its protected OnMouseDown through reflection at chosen points. The three
 * buttons of an AlertDialog are clicked in turn to check the numbers it reports.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleVan.ChemDraw.ChemDrawDotNET.Controls;
using GalleVan.ChemDraw.ChemDrawDotNET.Signals;
using Xunit;

namespace ChemDrawDotNET.Tests
{
    public class ControlsTests
    {
        private static void MouseDown(Control control, int x, int y)
        {
            // OnMouseDown is protected, so reflection calls it directly, giving the control the
            // same event arguments a real left click at (x, y) would.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void SplitButtonArrowShowsItsMenuAndTheFaceDoesNot()
        {
            using (var form = new Form())
            {
                var menu = new ContextMenuStrip();
                menu.Items.Add("Open");
                var split = new SplitButton { SplitButtonText = "File", Menu = menu, Size = new Size(90, 23) };
                form.Controls.Add(split);
                form.Show();
                split.Refresh();

                MouseDown(split, 10, 10);
                Assert.False(menu.Visible);
                // x = Width − 3 falls in the rightmost pixels, where the arrow part is; x = 10
                // falls on the face, which must leave the menu hidden.
                MouseDown(split, split.Width - 3, 10);
                Assert.True(menu.Visible);
                menu.Close();
            }
        }

        [Fact]
        public void AlertDialogRaisesOneTwoThreeForItsButtons()
        {
            using (var dialog = new AlertDialog { MainInstruction = "Alert", Content = "Content", OKButtonLabel = "OK" })
            {
                var clicked = new System.Collections.Generic.List<int>();
                dialog.ButtonClicked += (s, button) => clicked.Add(button);
                dialog.Show();
                foreach (var name in new[] { "btnOK", "btnCancel", "btnThisComputer" })
                {
                    dialog.Controls.Find(name, true).OfType<Button>().Single().PerformClick();
                }
                // ButtonClicked reports btnOK as 1, btnCancel as 2 and btnThisComputer as 3,
                // matching the click order above.
                Assert.Equal(new[] { 1, 2, 3 }, clicked);
            }
        }
    }
}
