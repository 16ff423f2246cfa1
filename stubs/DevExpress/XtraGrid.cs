// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid. A GridControl shows the rows of its
// DataSource in the columns of its GridView through a DataGridView; cell edits raise the view's
// ValidatingEditor, InvalidValueException and CellValueChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// GridControl hosts a DataGridView that does not generate its own columns, and the attached
    /// GridView copies its GridColumn list into it through SyncColumns. SyncColumns runs when a
    /// source is bound, at EndInit, and whenever a column's Caption, Visible or AllowEdit changes.
    /// MainView and GridView.GridControl set each other, and linking a view subscribes it to the
    /// DataGridView's validation and change events. The view turns those events into
    /// ValidatingEditor, InvalidValueException and CellValueChanged.
    /// </summary>
    public class ViewRepositoryCollection : List<BaseView> { }

    /// <summary>Grid showing DataSource through its MainView's columns.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly ViewRepositoryCollection viewCollection = new ViewRepositoryCollection();
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            // Columns come only from the view's Columns list, so a view with no columns shows
            // none; DevExpress instead creates a column for each field of the bound source when
            // the view's Columns collection is empty.
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            Controls.Add(grid);
        }

        internal DataGridView Grid { get { return grid; } }

        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                GridView view = value as GridView;
                if (view != null && view.GridControl != this) view.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                GridView view = mainView as GridView;
                if (view != null) view.SyncColumns();
                grid.DataSource = null;
                grid.DataSource = value;
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            GridView view = mainView as GridView;
            if (view != null) view.SyncColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private bool allowEdit = true;
        internal GridColumn Column;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Column.Changed(); } }
        public bool FixedWidth { get; set; }
    }

    /// <summary>Column of a grid view showing the field FieldName of each row.</summary>
    public class GridColumn : Component
    {
        private readonly AppearanceObjectEx appearanceCell = new AppearanceObjectEx();
        private readonly AppearanceObjectEx appearanceHeader = new AppearanceObjectEx();
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private string caption;
        private bool visible;
        internal GridView View;

        public GridColumn() { optionsColumn.Column = this; }

        public AppearanceObjectEx AppearanceCell { get { return appearanceCell; } }
        public AppearanceObjectEx AppearanceHeader { get { return appearanceHeader; } }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }

        internal void Changed()
        {
            if (View != null) View.SyncColumns();
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName]
        {
            get { return Find(c => c.FieldName == fieldName); }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum GridAnimationType { Default, AnimateFocusedItem }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        private readonly AppearanceObject row = new AppearanceObject();
        public AppearanceObject Row { get { return row; } }
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// This defaults to false here, so columns cannot be sorted unless it is set; in DevExpress
        /// sorting is allowed by default.
        /// </summary>
        public bool AllowSort { get; set; }
    }

    public class GridOptionsView
    {
        public GridAnimationType AnimationType { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    /// <summary>
    /// Columns of a grid. Row handles are the row indexes of the data source. A typed cell value goes through
    /// ValidatingEditor; a refused one raises InvalidValueException (a message unless ExceptionMode says no).
    /// </summary>
    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private readonly GridViewAppearances appearance = new GridViewAppearances();
        private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private GridControl gridControl;
        // Mono's DataGridView raises CellValidating and CellValueChanged twice for one commit; the second
        // call within the same message is answered from these (row, column, value, result).
        private object[] lastValidation;
        private object[] lastChange;

        public GridColumnCollection Columns { get { return columns; } }
        public GridViewAppearances Appearance { get { return appearance; } }
        public BorderStyles BorderStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public int DetailHeight { get; set; }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsView OptionsView { get { return optionsView; } }

        public event CellValueChangedEventHandler CellValueChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;

        /// <summary>The cell editor open now, if any.</summary>
        public Control ActiveEditor
        {
            get { return gridControl == null ? null : gridControl.Grid.EditingControl; }
        }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value == null) return;
                if (value.MainView != this) value.MainView = this;
                DataGridView grid = value.Grid;
                grid.CellValidating += Grid_CellValidating;
                grid.CellValueChanged += Grid_CellValueChanged;
                grid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; e.Cancel = true; };
            }
        }

        /// <summary>Makes the DataGridView's columns match Columns.</summary>
        internal void SyncColumns()
        {
            if (gridControl == null) return;
            DataGridView grid = gridControl.Grid;
            if (grid.Columns.Count != columns.Count)
            {
                grid.Columns.Clear();
                foreach (GridColumn column in columns)
                {
                    column.View = this;
                    DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
                    gridColumn.Name = column.Name;
                    gridColumn.DataPropertyName = column.FieldName;
                    grid.Columns.Add(gridColumn);
                }
            }
            for (int i = 0; i < columns.Count; i++)
            {
                GridColumn column = columns[i];
                DataGridViewTextBoxColumn gridColumn = (DataGridViewTextBoxColumn)grid.Columns[i];
                gridColumn.HeaderText = column.Caption;
                gridColumn.Visible = column.Visible;
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
                if (column.Width > 0) gridColumn.Width = column.Width;
                // Here VisibleIndex only sets display order, defaults to 0, and leaves a column
                // shown when it is negative. In DevExpress a new column's VisibleIndex is -1, a
                // value of -1 hides the column, and Visible and VisibleIndex change together.
                if (column.VisibleIndex >= 0 && column.VisibleIndex < grid.Columns.Count) gridColumn.DisplayIndex = column.VisibleIndex;
                gridColumn.SortMode = optionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                string format = column.DisplayFormat.FormatString ?? string.Empty;
                if (format.StartsWith("{0:") && format.EndsWith("}")) format = format.Substring(3, format.Length - 4);
                gridColumn.DefaultCellStyle.Format = format;
                if (column.AppearanceCell.Font != null) gridColumn.DefaultCellStyle.Font = column.AppearanceCell.Font;
                if (column.AppearanceHeader.Font != null) gridColumn.HeaderCell.Style.Font = column.AppearanceHeader.Font;
                RepositoryItemTextEdit edit = column.ColumnEdit as RepositoryItemTextEdit;
                if (edit != null && edit.MaxLength > 0) gridColumn.MaxInputLength = edit.MaxLength;
            }
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (!grid.IsCurrentCellInEditMode || e.ColumnIndex < 0 || e.ColumnIndex >= columns.Count) return;
            if (IsRepeat(lastValidation, e.RowIndex, e.ColumnIndex, e.FormattedValue))
            {
                e.Cancel = (bool)lastValidation[3];
                return;
            }
            lastValidation = new object[] { e.RowIndex, e.ColumnIndex, e.FormattedValue, false };
            ForgetSoon(grid);
            BaseContainerValidateEditorEventArgs validate = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
            if (ValidatingEditor != null) ValidatingEditor(this, validate);
            // Only Valid is read from the handler's arguments here. DevExpress also commits a
            // Value that the handler assigns and passes the handler's ErrorText on to
            // InvalidValueException, whose text is fixed below.
            if (validate.Valid) return;
            InvalidValueExceptionEventArgs invalid = new InvalidValueExceptionEventArgs("Invalid value");
            if (InvalidValueException != null) InvalidValueException(this, invalid);
            if (invalid.ExceptionMode == ExceptionMode.DisplayError)
                MessageBox.Show(invalid.ErrorText);
            if (invalid.ExceptionMode == ExceptionMode.Ignore) grid.CancelEdit();
            else e.Cancel = true;
            lastValidation[3] = e.Cancel;
        }

        private static bool IsRepeat(object[] last, int row, int column, object value)
        {
            return last != null && (int)last[0] == row && (int)last[1] == column && Equals(last[2], value);
        }

        private void ForgetSoon(DataGridView grid)
        {
            if (grid.IsHandleCreated) grid.BeginInvoke((MethodInvoker)delegate { lastValidation = null; lastChange = null; });
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= columns.Count) return;
            object value = gridControl.Grid[e.ColumnIndex, e.RowIndex].Value;
            if (IsRepeat(lastChange, e.RowIndex, e.ColumnIndex, value)) return;
            lastChange = new object[] { e.RowIndex, e.ColumnIndex, value };
            ForgetSoon(gridControl.Grid);
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(e.RowIndex, columns[e.ColumnIndex], value));
        }
    }
}
