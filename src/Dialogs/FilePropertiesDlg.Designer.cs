namespace CircleViewer.Dialogs
{
    partial class FilePropertiesDlg
    {
        private Panel panel1;
        private Button bnClose;
        private Label lblProperties;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePropertiesDlg));
            panel1 = new Panel();
            bnClose = new Button();
            lblProperties = new Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(bnClose);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 164);
            panel1.Name = "panel1";
            panel1.Size = new Size(484, 36);
            panel1.TabIndex = 1;
            // 
            // bnClose
            // 
            bnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnClose.DialogResult = DialogResult.Cancel;
            bnClose.Location = new Point(396, 6);
            bnClose.Name = "bnClose";
            bnClose.Size = new Size(75, 23);
            bnClose.TabIndex = 0;
            bnClose.Text = "Close";
            bnClose.UseVisualStyleBackColor = true;
            // 
            // lblProperties
            // 
            lblProperties.Dock = DockStyle.Fill;
            lblProperties.Location = new Point(0, 0);
            lblProperties.Name = "lblProperties";
            lblProperties.Padding = new Padding(8);
            lblProperties.Size = new Size(484, 164);
            lblProperties.TabIndex = 0;
            // 
            // FilePropertiesDlg
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bnClose;
            ClientSize = new Size(484, 200);
            Controls.Add(lblProperties);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FilePropertiesDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Secure File Details";
            Load += FilePropertiesDlg_Load;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
