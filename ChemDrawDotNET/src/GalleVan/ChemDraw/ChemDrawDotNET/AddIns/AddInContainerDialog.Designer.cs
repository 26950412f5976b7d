using GalleVan.ChemDraw.ChemDrawDotNET.Controls;

namespace GalleVan.ChemDraw.ChemDrawDotNET.AddIns
{
    partial class AddInContainerDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser = new ChemDrawWebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(21, 24);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(517, 207);
            this.webBrowser.TabIndex = 0;
            // 
            // AddInContainerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(517, 207);
            this.Controls.Add(this.webBrowser);
            this.Name = "AddInContainerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Addin";
            this.Load += new System.EventHandler(this.AddInContainerDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddInContainerDialog_FormClosing);
            this.SizeChanged += new System.EventHandler(this.AddInContainerDialog_SizeChanged);
            this.ResumeLayout(false);
        }

        ChemDrawWebBrowser webBrowser;

        #endregion
    }
}
