namespace CircleViewer.Dialogs
{
    partial class ViewMetaDlg
    {
        private Syncfusion.WinForms.DataGrid.SfDataGrid dgMeta;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMetaDlg));
            dgMeta = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            ((System.ComponentModel.ISupportInitialize)dgMeta).BeginInit();
            SuspendLayout();
            // 
            // dgMeta
            // 
            dgMeta.AccessibleName = "Table";
            dgMeta.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCellsExceptHeader;
            gridTextColumn1.AllowEditing = false;
            gridTextColumn1.HeaderText = "Name";
            gridTextColumn1.MappingName = "Str1";
            gridTextColumn2.AllowEditing = false;
            gridTextColumn2.HeaderText = "Details";
            gridTextColumn2.MappingName = "Str2";
            dgMeta.Columns.Add(gridTextColumn1);
            dgMeta.Columns.Add(gridTextColumn2);
            dgMeta.Dock = DockStyle.Fill;
            dgMeta.Location = new Point(0, 0);
            dgMeta.Name = "dgMeta";
            dgMeta.PreviewRowHeight = 35;
            dgMeta.Size = new Size(867, 639);
            dgMeta.TabIndex = 1;
            dgMeta.Text = "sfDataGrid1";
            dgMeta.Click += dgMeta_Click;
            // 
            // ViewMetaDlg
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(867, 639);
            Controls.Add(dgMeta);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ViewMetaDlg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Secure File Activity Details";
            Load += ViewMetaDlg_Load;
            ((System.ComponentModel.ISupportInitialize)dgMeta).EndInit();
            ResumeLayout(false);
        }
    }
}
