using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Common
{
    /*
        Using the Prism Add-In API with Windows Forms requires a specific setup:
        1 - The Form.ShowIcon property should be set to false.
        2 - The Form.FormBorderStyle shouldn't include the FixedDialog Property.
        3 - The Form.ShowInTaskbar property should be set to false.

        The option to have a dialog box appearing from Prism while another modal form is already open does not exist.
    */

    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class ChemDrawForm : Form
    {        
        private System.ComponentModel.IContainer components;

        public ChemDrawForm() : base()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the add-in requirements listed above: no icon and not shown in the taskbar.
        /// Scaling is relative to 96 DPI, and the client size is 521 x 282 unless a derived form
        /// changes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(521, 282);

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChemDrawForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            this.ResumeLayout(false);
        }
    }
}
