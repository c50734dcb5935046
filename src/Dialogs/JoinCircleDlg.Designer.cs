namespace CircleViewer.Dialogs
{
    partial class JoinCircleDlg
    {
        private Panel panel1;
        private Button bnJoin;
        private Button bnCancel;
        private Label label1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JoinCircleDlg));
            panel1 = new Panel();
            bnJoin = new Button();
            bnCancel = new Button();
            label1 = new Label();
            tbCode = new TextBox();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(bnJoin);
            panel1.Controls.Add(bnCancel);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 70);
            panel1.Name = "panel1";
            panel1.Size = new Size(384, 36);
            panel1.TabIndex = 1;
            // 
            // bnJoin
            // 
            bnJoin.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnJoin.Location = new Point(202, 6);
            bnJoin.Name = "bnJoin";
            bnJoin.Size = new Size(75, 23);
            bnJoin.TabIndex = 0;
            bnJoin.Text = "Join";
            bnJoin.UseVisualStyleBackColor = true;
            bnJoin.Click += bnJoin_Click;
            // 
            // bnCancel
            // 
            bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnCancel.DialogResult = DialogResult.Cancel;
            bnCancel.Location = new Point(296, 6);
            bnCancel.Name = "bnCancel";
            bnCancel.Size = new Size(75, 23);
            bnCancel.TabIndex = 1;
            bnCancel.Text = "Cancel";
            bnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Text = "Invite code:";
            // 
            // tbCode
            // 
            tbCode.Location = new Point(12, 32);
            tbCode.Name = "tbCode";
            tbCode.Size = new Size(360, 22);
            tbCode.TabIndex = 0;
            // 
            // JoinCircleDlg
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bnCancel;
            ClientSize = new Size(384, 106);
            Controls.Add(tbCode);
            Controls.Add(label1);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "JoinCircleDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Join User Group";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
