namespace CircleViewer.Dialogs
{
    partial class CreateCircleDlg
    {
        private Panel panel1;
        private Button bnCreate;
        private Button bnCancel;
        private Label label1;
        private Label label2;
        private TextBox tbName;
        private TextBox tbDescription;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateCircleDlg));
            panel1 = new Panel();
            bnCreate = new Button();
            bnCancel = new Button();
            label1 = new Label();
            label2 = new Label();
            tbName = new TextBox();
            tbDescription = new TextBox();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(bnCreate);
            panel1.Controls.Add(bnCancel);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 164);
            panel1.Name = "panel1";
            panel1.Size = new Size(384, 36);
            panel1.TabIndex = 2;
            // 
            // bnCreate
            // 
            bnCreate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnCreate.Location = new Point(202, 6);
            bnCreate.Name = "bnCreate";
            bnCreate.Size = new Size(75, 23);
            bnCreate.TabIndex = 0;
            bnCreate.Text = "Create";
            bnCreate.UseVisualStyleBackColor = true;
            bnCreate.Click += bnCreate_Click;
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
            label1.Text = "Name:";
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
            label2.Text = "Description:";
            // 
            // tbDescription
            // 
            tbDescription.Location = new Point(12, 84);
            tbDescription.Multiline = true;
            tbDescription.Name = "tbDescription";
            tbDescription.Size = new Size(360, 66);
            tbDescription.TabIndex = 1;
            // 
            // CreateCircleDlg
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bnCancel;
            ClientSize = new Size(384, 200);
            Controls.Add(tbDescription);
            Controls.Add(label2);
            Controls.Add(tbName);
            Controls.Add(label1);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "CreateCircleDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Create New User Group";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
