namespace CircleViewer.Dialogs
{
    partial class RevokeDeviceDlg
    {
        private Panel panel1;
        private Button bnRevoke;
        private Button bnCancel;
        private Panel panel2;
        private Label label1;
        private ListBox lbDeviceList;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RevokeDeviceDlg));
            panel1 = new Panel();
            bnRevoke = new Button();
            bnCancel = new Button();
            panel2 = new Panel();
            label1 = new Label();
            lbDeviceList = new ListBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(bnRevoke);
            panel1.Controls.Add(bnCancel);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 563);
            panel1.Name = "panel1";
            panel1.Size = new Size(384, 36);
            panel1.TabIndex = 1;
            // 
            // bnRevoke
            // 
            bnRevoke.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnRevoke.Location = new Point(202, 6);
            bnRevoke.Name = "bnRevoke";
            bnRevoke.Size = new Size(75, 23);
            bnRevoke.TabIndex = 1;
            bnRevoke.Text = "Revoke";
            bnRevoke.UseVisualStyleBackColor = true;
            bnRevoke.Click += bnRevoke_Click;
            // 
            // bnCancel
            // 
            bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnCancel.DialogResult = DialogResult.Cancel;
            bnCancel.Location = new Point(296, 6);
            bnCancel.Name = "bnCancel";
            bnCancel.Size = new Size(75, 23);
            bnCancel.TabIndex = 0;
            bnCancel.Text = "Cancel";
            bnCancel.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Controls.Add(label1);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(384, 34);
            panel2.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(4, 9);
            label1.Name = "label1";
            label1.Size = new Size(174, 16);
            label1.TabIndex = 0;
            label1.Text = "Select the device to revoke.";
            // 
            // lbDeviceList
            // 
            lbDeviceList.Dock = DockStyle.Fill;
            lbDeviceList.FormattingEnabled = true;
            lbDeviceList.ItemHeight = 16;
            lbDeviceList.Location = new Point(0, 34);
            lbDeviceList.Name = "lbDeviceList";
            lbDeviceList.Size = new Size(384, 529);
            lbDeviceList.TabIndex = 4;
            // 
            // RevokeDeviceDlg
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bnCancel;
            ClientSize = new Size(384, 599);
            Controls.Add(lbDeviceList);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "RevokeDeviceDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Revoke Device";
            Load += RevokeDeviceDlg_Load;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
