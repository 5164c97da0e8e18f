// Stand-in for DevExpress (DevExpress.XtraGrid, DevExpress.XtraTab): a grid showing a DataTable in the
// columns of its GridView, with editable check-box columns written straight into the DataRow, and a tab
// control. Written from the COO screens' calls, on top of System.Windows.Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Columns are copied from the view only when MainView or DataSource is set, so a GridColumn
    /// added or changed later is not shown until one of them is set again; a DevExpress grid
    /// follows changes to its view's columns at once.
    /// </summary>
    public enum ColumnFilterMode { Value, DisplayText }

    public class ControlNavigator
    {
        public string Name { get; set; } = "";
    }

    internal static class GridSetup
    {
        /// <summary>A read-only grid of whole rows, with the columns given to it.</summary>
        public static void Apply(DataGridView grid)
        {
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 20;
            grid.BackgroundColor = System.Drawing.SystemColors.Window;
            grid.DataError += (s, e) => e.ThrowException = false;
        }
    }

    /// <summary>Shows the rows of DataSource in the visible columns of MainView.</summary>
    public class GridControl : DataGridView
    {
        BaseView mainView;
        object dataSource;

        public GridControl()
        {
            GridSetup.Apply(this);
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; Bind(); }
        }

        public new object DataSource
        {
            get => dataSource;
            set { dataSource = value; Bind(); }
        }

        void Bind()
        {
            base.DataSource = null;
            Columns.Clear();
            if (mainView is GridView view)
                foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                    Columns.Add(column.CreateColumn());
            base.DataSource = dataSource;
        }

        /// <summary>A click on an editable check-box cell (or Space on it) flips the value in the DataRow.</summary>
        void Toggle(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0 || !(Columns[columnIndex] is DataGridViewCheckBoxColumn)
                || !(Columns[columnIndex].Tag is GridColumn column) || !column.Editable) return;
            if (Rows[rowIndex].DataBoundItem is DataRowView view)
                view.Row[column.FieldName] = !(view.Row[column.FieldName] is bool on && on);
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            Toggle(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && CurrentCell != null)
                foreach (DataGridViewColumn column in Columns) Toggle(CurrentCell.RowIndex, column.Index);
            base.OnKeyDown(e);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        /// <summary>
        /// These values are only held: this stub draws no auto-filter row and no group panel,
        /// whereas DevExpress shows each of them when its option is true.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        internal bool Editable => OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly;

        internal DataGridViewColumn CreateColumn()
        {
            // Any ColumnEdit other than a check edit becomes a plain text column here, unlike
            // DevExpress, which shows that repository item's editor in the cell.
            DataGridViewColumn column = ColumnEdit is RepositoryItemCheckEdit
                ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            column.Name = Name;
            column.Tag = this;
            column.DataPropertyName = FieldName;
            column.HeaderText = Caption;
            column.Width = Width;
            column.FillWeight = Width;
            if (OptionsColumn.FixedWidth) column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column.DefaultCellStyle.Format = DisplayFormat.FormatString;
            column.DefaultCellStyle.Alignment = Align(AppearanceCell.TextOptions.HAlignment);
            column.HeaderCell.Style.Alignment = Align(AppearanceHeader.TextOptions.HAlignment);
            return column;
        }

        static DataGridViewContentAlignment Align(HorzAlignment alignment) =>
            alignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
            : alignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
            : DataGridViewContentAlignment.MiddleLeft;
    }
}

namespace DevExpress.XtraTab
{
    /// <summary>A TabControl; disabling it disables its pages.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && TabPages.Contains(value)) SelectedTab = value; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraTabPage : TabPage { }
}
