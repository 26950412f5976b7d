/*
 * A form that appears without taking focus: ShowWithoutActivation returns true, and CreateParams
 * adds one extended window-style bit to the base parameters.
 */
using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET
{
    public class ToolbarForm : Form
    {
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x08000000;
                return createParams;
            }
        }
    }
}
