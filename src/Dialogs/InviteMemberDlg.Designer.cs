namespace CircleViewer.Dialogs
{
    partial class InviteMemberDlg
    {
        private Panel panel1;
        private Button bnInvite;
        private Button bnClose;
        private Label label1;
        private Label label2;
        private TextBox tbName;
        private TextBox tbCode;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InviteMemberDlg));
            panel1 = new Panel();
            bnInvite = new Button();
            bnClose = new Button();
            label1 = new Label();
            label2 = new Label();
            tbName = new TextBox();
            tbCode = new TextBox();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(bnInvite);
            panel1.Controls.Add(bnClose);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 124);
            panel1.Name = "panel1";
            panel1.Size = new Size(384, 36);
            panel1.TabIndex = 2;
            // 
            // bnInvite
            // 
            bnInvite.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnInvite.Location = new Point(202, 6);
            bnInvite.Name = "bnInvite";
            bnInvite.Size = new Size(75, 23);
            bnInvite.TabIndex = 0;
            bnInvite.Text = "Invite";
            bnInvite.UseVisualStyleBackColor = true;
            bnInvite.Click += bnInvite_Click;
            // 
            // bnClose
            // 
            bnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnClose.DialogResult = DialogResult.Cancel;
            bnClose.Location = new Point(296, 6);
            bnClose.Name = "bnClose";
            bnClose.Size = new Size(75, 23);
            bnClose.TabIndex = 1;
            bnClose.Text = "Close";
            bnClose.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Text = "Name of the user to add:";
            // 
            // tbName
            // 
            tbName.Location = new Point(12, 32);
            tbName.Name = "tbName";
            tbName.Size = new Size(360, 22);
            tbName.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 64);
            label2.Name = "label2";
            label2.Text = "Invite code, to copy and send to the user:";
            // 
            // tbCode
            // 
            tbCode.Location = new Point(12, 84);
            tbCode.Name = "tbCode";
            tbCode.ReadOnly = true;
            tbCode.Size = new Size(360, 22);
            tbCode.TabIndex = 1;
            // 
            // InviteMemberDlg
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bnClose;
            ClientSize = new Size(384, 160);
            Controls.Add(tbCode);
            Controls.Add(label2);
            Controls.Add(tbName);
            Controls.Add(label1);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "InviteMemberDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add User";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
