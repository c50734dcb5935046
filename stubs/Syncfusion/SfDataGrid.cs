// Stand-in for Syncfusion's SfDataGrid, a paid control that is not served here: a DataGridView
// that shows the rows of its DataSource in the columns it is given (MappingName as
// DataPropertyName, AllowEditing as the inverse of ReadOnly). Only the members that CircleViewer uses.
namespace Syncfusion.WinForms.DataGrid.Enums
{
    public enum AutoSizeColumnsMode { None, AllCells, AllCellsExceptHeader, Fill }
}

namespace Syncfusion.WinForms.DataGrid
{
    public class SfDataGrid : DataGridView
    {
        public SfDataGrid()
        {
            AutoGenerateColumns = false;
            ReadOnly = true;
            AllowUserToAddRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public new Enums.AutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => (Enums.AutoSizeColumnsMode)Enum.Parse(typeof(Enums.AutoSizeColumnsMode), base.AutoSizeColumnsMode.ToString());
            set => base.AutoSizeColumnsMode = (DataGridViewAutoSizeColumnsMode)Enum.Parse(typeof(DataGridViewAutoSizeColumnsMode), value.ToString());
        }

        public int PreviewRowHeight { get; set; }

        /// <summary>
        /// Mono's DataGridView does not size its columns to bound rows by itself.
        /// </summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            AutoResizeColumns();
        }

        /// <summary>
        /// The data object of the current row.
        /// </summary>
        public object SelectedItem => CurrentRow?.DataBoundItem;
    }

    public class GridTextColumn : DataGridViewTextBoxColumn
    {
        public string MappingName
        {
            get => DataPropertyName;
            set => DataPropertyName = value;
        }

        public bool AllowEditing
        {
            get => !ReadOnly;
            set => ReadOnly = !value;
        }
    }
}
