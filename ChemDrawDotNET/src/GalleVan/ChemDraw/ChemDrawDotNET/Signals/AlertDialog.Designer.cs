namespace GalleVan.ChemDraw.ChemDrawDotNET.Signals
{
    partial class AlertDialog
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            lblHeader = new System.Windows.Forms.Label();
            btnThisComputer = new System.Windows.Forms.Button();
            lblSummary = new System.Windows.Forms.Label();
            pbIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)pbIcon).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(310, 100);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 26);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.Location = new System.Drawing.Point(229, 100);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 26);
            btnOK.TabIndex = 1;
            btnOK.Text = "&OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHeader.Location = new System.Drawing.Point(78, 10);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(112, 20);
            lblHeader.TabIndex = 3;
            lblHeader.Text = "Main message";
            // 
            // btnThisComputer
            // 
            btnThisComputer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnThisComputer.AutoSize = true;
            btnThisComputer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnThisComputer.Location = new System.Drawing.Point(8, 100);
            btnThisComputer.Name = "btnThisComputer";
            btnThisComputer.Size = new System.Drawing.Size(110, 26);
            btnThisComputer.TabIndex = 4;
            btnThisComputer.Text = "&This Computer…";
            btnThisComputer.UseVisualStyleBackColor = true;
            btnThisComputer.Click += btnThisComputer_Click;
            // 
            // lblSummary
            // 
            lblSummary.Location = new System.Drawing.Point(79, 40);
            lblSummary.Name = "lblSummary";
            lblSummary.Size = new System.Drawing.Size(306, 45);
            lblSummary.TabIndex = 5;
            lblSummary.Text = "Information text";
            // 
            // pbIcon
            // 
            pbIcon.Location = new System.Drawing.Point(8, 8);
            pbIcon.Name = "pbIcon";
            pbIcon.Size = new System.Drawing.Size(64, 64);
            pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbIcon.TabIndex = 6;
            pbIcon.TabStop = false;
            // 
            // AlertDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(393, 131);
            Controls.Add(pbIcon);
            Controls.Add(lblSummary);
            Controls.Add(btnThisComputer);
            Controls.Add(lblHeader);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "AlertDialog";
            Padding = new System.Windows.Forms.Padding(5);
            Text = "ChemDraw";
            Load += AlertDialog_Load;
            ((System.ComponentModel.ISupportInitialize)pbIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnThisComputer;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.PictureBox pbIcon;
    }
}
