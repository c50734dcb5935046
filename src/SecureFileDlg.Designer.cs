namespace CircleViewer
{
    partial class SecureFileDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecureFileDlg));
            panel1 = new Panel();
            lblStatus = new Label();
            bnClose = new Button();
            cbCircles = new ComboBox();
            cbTopics = new ComboBox();
            label1 = new Label();
            label2 = new Label();
            lblDescription = new Label();
            lblTopicDescription = new Label();
            pnDropArea = new Panel();
            bnBrowse = new Button();
            panel1.SuspendLayout();
            pnDropArea.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(lblStatus);
            panel1.Controls.Add(bnClose);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 494);
            panel1.Name = "panel1";
            panel1.Size = new Size(541, 42);
            panel1.TabIndex = 0;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(10, 10);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(0, 16);
            lblStatus.TabIndex = 9;
            // 
            // bnClose
            // 
            bnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnClose.DialogResult = DialogResult.Cancel;
            bnClose.Location = new Point(454, 10);
            bnClose.Name = "bnClose";
            bnClose.Size = new Size(75, 23);
            bnClose.TabIndex = 0;
            bnClose.Text = "Close";
            bnClose.UseVisualStyleBackColor = true;
            // 
            // cbCircles
            // 
            cbCircles.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCircles.FormattingEnabled = true;
            cbCircles.Location = new Point(13, 33);
            cbCircles.Name = "cbCircles";
            cbCircles.Size = new Size(510, 24);
            cbCircles.TabIndex = 1;
            cbCircles.SelectedValueChanged += cbCircles_SelectedValueChanged;
            // 
            // cbTopics
            // 
            cbTopics.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTopics.FormattingEnabled = true;
            cbTopics.Location = new Point(13, 151);
            cbTopics.Name = "cbTopics";
            cbTopics.Size = new Size(510, 24);
            cbTopics.TabIndex = 2;
            cbTopics.SelectedValueChanged += cbTopics_SelectedValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(13, 13);
            label1.Name = "label1";
            label1.Size = new Size(81, 16);
            label1.TabIndex = 3;
            label1.Text = "Circle name:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(13, 132);
            label2.Name = "label2";
            label2.Size = new Size(42, 16);
            label2.TabIndex = 4;
            label2.Text = "Topic";
            // 
            // lblDescription
            // 
            lblDescription.BackColor = SystemColors.Info;
            lblDescription.Location = new Point(13, 64);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(510, 54);
            lblDescription.TabIndex = 6;
            // 
            // lblTopicDescription
            // 
            lblTopicDescription.BackColor = SystemColors.Info;
            lblTopicDescription.Location = new Point(10, 178);
            lblTopicDescription.Name = "lblTopicDescription";
            lblTopicDescription.Size = new Size(510, 54);
            lblTopicDescription.TabIndex = 7;
            // 
            // pnDropArea
            // 
            pnDropArea.AllowDrop = true;
            pnDropArea.BorderStyle = BorderStyle.FixedSingle;
            pnDropArea.Controls.Add(bnBrowse);
            pnDropArea.Location = new Point(13, 249);
            pnDropArea.Name = "pnDropArea";
            pnDropArea.Size = new Size(510, 234);
            pnDropArea.TabIndex = 8;
            pnDropArea.DragDrop += pnDropArea_DragDrop;
            pnDropArea.DragEnter += pnDropArea_DragEnter;
            // 
            // bnBrowse
            // 
            bnBrowse.FlatStyle = FlatStyle.Flat;
            bnBrowse.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            bnBrowse.Location = new Point(73, 83);
            bnBrowse.Name = "bnBrowse";
            bnBrowse.Size = new Size(357, 77);
            bnBrowse.TabIndex = 1;
            bnBrowse.Text = "Drop files here or click to browse";
            bnBrowse.UseVisualStyleBackColor = true;
            bnBrowse.Click += bnBrowse_Click;
            // 
            // SecureFileDlg
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bnClose;
            ClientSize = new Size(541, 536);
            Controls.Add(pnDropArea);
            Controls.Add(lblTopicDescription);
            Controls.Add(lblDescription);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cbTopics);
            Controls.Add(cbCircles);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "SecureFileDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Secure File";
            Load += SecureFileDlg_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnDropArea.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion  

        private Panel panel1;
        private Button bnClose;
        private ComboBox cbCircles;
        private ComboBox cbTopics;
        private Label label1;
        private Label label2;
        private Label lblDescription;
        private Label lblTopicDescription;
        private Panel pnDropArea;
        private Label lblStatus;
        private Button bnBrowse;
    }
}
