/*
 * A fixed-size dialog whose header, body text, OK label and icon come from properties. Those
 * properties are applied when the form loads, and each button press is reported through
 * ButtonClicked as a number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleVan.ChemDraw.ChemDrawDotNET.Signals
{
    public partial class AlertDialog : Common.ChemDrawForm
    {
        public string MainInstruction { get; set; }

        public string Content { get; set; }

        public string OKButtonLabel { get; set; }

        public Icon DialogIcon { get; set; } = SystemIcons.Warning;

        public event EventHandler<int> ButtonClicked;

        public AlertDialog()
        {
            InitializeComponent();
            // Hiding the control box removes the title-bar close button, leaving the dialog's own
            // buttons to end it.
            ControlBox = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ButtonClicked?.Invoke(this, 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ButtonClicked?.Invoke(this, 2);
        }

        private void btnThisComputer_Click(object sender, EventArgs e)
        {
            // Reports 3, yet the designer also gives this button DialogResult.Cancel, so in a
            // modal show it closes the dialog like Cancel.
            ButtonClicked?.Invoke(this, 3);
        }

        private void AlertDialog_Load(object sender, EventArgs e)
        {
            // Properties are read only here, so they must be set before the form is shown; a null
            // DialogIcon throws at ToBitmap.
            btnOK.Text = OKButtonLabel;
            lblHeader.Text = MainInstruction;
            lblSummary.Text = Content;
            pbIcon.Image = DialogIcon.ToBitmap();
        }
    }
}
