namespace CircleViewer.Dialogs
{
    partial class ActivityDlgDefault
    {
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgActivity;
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
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn1 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn2 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn3 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityDlgDefault));
            dgActivity = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            ((System.ComponentModel.ISupportInitialize)dgActivity).BeginInit();
            SuspendLayout();
            // 
            // dgActivity
            // 
            dgActivity.AccessibleName = "Table";
            dgActivity.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCellsExceptHeader;
            gridTextColumn1.AllowEditing = false;
            gridTextColumn1.HeaderText = "Time";
            gridTextColumn1.MappingName = "EventTime";
            gridTextColumn2.AllowEditing = false;
            gridTextColumn2.HeaderText = "Operation";
            gridTextColumn2.MappingName = "Operation";
            gridTextColumn3.AllowEditing = false;
            gridTextColumn3.HeaderText = "Message";
            gridTextColumn3.MappingName = "Message";
            dgActivity.Columns.Add(gridTextColumn1);
            dgActivity.Columns.Add(gridTextColumn2);
            dgActivity.Columns.Add(gridTextColumn3);
            dgActivity.Dock = DockStyle.Fill;
            dgActivity.Location = new Point(0, 0);
            dgActivity.Name = "dgActivity";
            dgActivity.Size = new Size(867, 639);
            dgActivity.TabIndex = 0;
            dgActivity.DoubleClick += dgActivity_DoubleClick;
            // 
            // ActivityDlgDefault
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(867, 639);
            Controls.Add(dgActivity);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ActivityDlgDefault";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Secure File Activity";
            Load += ActivityDlgDefault_Load;
            ((System.ComponentModel.ISupportInitialize)dgActivity).EndInit();
            ResumeLayout(false);
        }
    }
}
