// Stand-in for the DevExpress control library (DevExpress.XtraGrid, DevExpress.XtraTreeList): a Windows Forms DataGridView shows the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>Rows and fields of a data source (a list or a DataTable).</summary>
    internal static class GridData
    {
        internal static IList Rows(object source) => source == null ? new object[0] : ListBindingHelper.GetList(source) as IList ?? ((IEnumerable)source).Cast<object>().ToList();
        internal static PropertyDescriptorCollection Fields(object source) => source == null ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(source);
        internal static Color Solid(Color c, Control owner) => c.IsEmpty ? c : c.A < 255 ? owner.Parent?.BackColor ?? SystemColors.Window : c;
        internal static DataGridView NewGrid() => new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, RowHeadersVisible = false,
            AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BorderStyle = System.Windows.Forms.BorderStyle.None,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window, MultiSelect = false
        };
        internal static DataGridViewColumn Column(Type t) =>
            t == typeof(bool) ? new DataGridViewCheckBoxColumn() : typeof(Image).IsAssignableFrom(t ?? typeof(object)) || t == typeof(byte[]) ? new DataGridViewImageColumn { DefaultCellStyle = { NullValue = null } } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
        internal static void Watch(object source, ref IBindingList watched, ListChangedEventHandler h)
        {
            if (watched != null) watched.ListChanged -= h;
            watched = ListBindingHelper.GetList(source) as IBindingList;
            if (watched != null) watched.ListChanged += h;
        }
    }

    public class OptionsBag
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
    }

    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = GridData.NewGrid();
        object source; Views.Base.BaseView main; IBindingList watched;
        public GridControl()
        {
            Controls.Add(Grid);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.CurrentCellDirtyStateChanged += (s, e) => { if (Grid.CurrentCell is DataGridViewCheckBoxCell) Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Grid.CellValueChanged += (s, e) => (main as Views.Base.ColumnView)?.OnValueChanged(e.RowIndex, e.ColumnIndex);
        }
        public Views.Base.BaseView MainView { get => main; set { main = value; if (value != null) value.GridControl = this; Rebuild(); } }
        public List<Views.Base.BaseView> ViewCollection { get; } = new List<Views.Base.BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public object DataSource { get => source; set { source = value; GridData.Watch(value, ref watched, (s, e) => Grid.Refresh()); Rebuild(); } }
        public void RefreshDataSource() => Rebuild();
        internal void Rebuild()
        {
            var view = main as Views.Base.ColumnView; if (view == null) return;
            var fields = GridData.Fields(source);
            Grid.DataSource = null; Grid.Columns.Clear();
            foreach (var c in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var col = GridData.Column(fields[c.FieldName ?? ""]?.PropertyType);
                col.DataPropertyName = c.FieldName; col.HeaderText = c.Caption ?? c.FieldName; col.Tag = c; col.MinimumWidth = Math.Max(2, c.MinWidth);
                col.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || !view.Editable;
                Grid.Columns.Add(col);
            }
            Grid.DataSource = source;
            if (view is Views.Grid.GridView gv)
            {
                if (gv.Appearance.Row.Options.UseBackColor) Grid.DefaultCellStyle.BackColor = GridData.Solid(gv.Appearance.Row.BackColor, this);
                if (gv.Appearance.Empty.Options.UseBackColor) Grid.BackgroundColor = GridData.Solid(gv.Appearance.Empty.BackColor, this);
                Grid.ColumnHeadersVisible = gv.OptionsView.ShowColumnHeaders;
            }
        }
        public void BeginInit() { }
        public void EndInit() => Rebuild();
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn : OptionsBag { }

    public class GridColumn
    {
        string caption; bool visible;
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get => caption ?? FieldName; set => caption = value; }
        public bool Visible { get => visible; set { visible = value; if (value && VisibleIndex < 0) VisibleIndex = int.MaxValue; } }
        public int VisibleIndex { get; set; } = -1;
        public int MinWidth { get; set; }
        public int Width { get; set; }
        public Type UnboundDataType { get; set; }
        public XtraGrid.ColumnSortMode SortMode { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public object Tag { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public void AddRange(GridColumn[] columns) => base.AddRange(columns);
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, Data.ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public Data.ColumnSortOrder SortOrder { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, Columns.GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public Columns.GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Columns of a grid; row handles are the rows as shown.</summary>
    public class ColumnView : BaseView
    {
        public Columns.GridColumnCollection Columns { get; } = new Columns.GridColumnCollection();
        internal virtual bool Editable => true;
        public object DataSource => GridControl?.DataSource is System.Data.DataTable t ? t.DefaultView : GridControl?.DataSource;
        public int FocusedRowHandle { get => GridControl?.Grid.CurrentRow?.Index ?? -1; set { if (GridControl != null && value >= 0 && value < GridControl.Grid.Rows.Count) GridControl.Grid.CurrentCell = GridControl.Grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(); } }
        public event CellValueChangedEventHandler CellValueChanging, CellValueChanged;
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in XtraGrid.GridData.Fields(GridControl?.DataSource)) Columns.Add(new Columns.GridColumn { FieldName = p.Name, Name = "col" + p.Name, Visible = true, VisibleIndex = Columns.Count });
            GridControl?.Rebuild();
        }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var rows = GridControl?.Grid.Rows; if (rows == null || rowHandle < 0 || rowHandle >= rows.Count) return null;
            var item = rows[rowHandle].DataBoundItem; return item == null ? null : TypeDescriptor.GetProperties(item)[fieldName]?.GetValue(item);
        }
        public object GetRowCellValue(int rowHandle, Columns.GridColumn column) => GetRowCellValue(rowHandle, column.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(Columns.GridColumn column) => GetRowCellValue(FocusedRowHandle, column.FieldName);
        public void HideEditor() => GridControl?.Grid.CancelEdit();
        internal void OnValueChanged(int row, int col)
        {
            if (row < 0 || col < 0) return;
            var c = (Columns.GridColumn)GridControl.Grid.Columns[col].Tag; var v = GridControl.Grid.Rows[row].Cells[col].Value;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(row, c, v));
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, c, v));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GroupDrawMode { Default, Standard, Office }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridOptionsView { public bool ShowColumnHeaders { get; set; } = true; public bool ShowGroupPanel { get; set; } = true; public bool ShowIndicator { get; set; } = true; public DefaultBoolean ShowPreviewRowLines { get; set; } public bool ShowDetailButtons { get; set; } public GroupDrawMode GroupDrawMode { get; set; } }
    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool UseIndicatorForSelection { get; set; } public GridMultiSelectMode MultiSelectMode { get; set; } }
    public class GridOptionsCustomization { public bool AllowGroup { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowColumnMoving { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public DefaultBoolean AllowMergedGrouping { get; set; } }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; public bool ShowSplitItem { get; set; } public bool ShowGroupSortSummaryItems { get; set; } public bool ShowDateTimeGroupIntervalItems { get; set; } public bool ShowAutoFilterRowItem { get; set; } public DefaultBoolean ShowAddNewSummaryItem { get; set; } }
    public class GridOptionsNavigation { public bool UseTabKey { get; set; } = true; }
    public class GridOptionsDetail { public bool ShowDetailTabs { get; set; } = true; public bool EnableMasterViewMode { get; set; } = true; }
    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }
    public class GridViewAppearances { public AppearanceObject Empty { get; } = new AppearanceObject(); public AppearanceObject Row { get; } = new AppearanceObject(); }
    public class GridColumnSortInfoCollection : List<Columns.GridColumnSortInfo> { public void AddRange(Columns.GridColumnSortInfo[] items) => base.AddRange(items); }

    public class GridView : Base.ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        internal override bool Editable => OptionsBehavior.Editable;
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public bool ActiveFilterEnabled { get; set; } = true;
        public int GroupCount { get; set; }
        public void ExpandGroupRow(int rowHandle) { }
        public event EventHandler AsyncCompleted;
    }
}

namespace DevExpress.XtraGrid.Localization { internal class NamespaceMarker { } }

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn : XtraGrid.OptionsBag { public bool FixedWidth { get; set; } }
    public class TreeListOptionsColumnFilter : XtraGrid.OptionsBag { }
    public class TreeListOptionsEditForm { public DefaultBoolean Visible { get; set; } }
    public class FormatInfo { public string FormatString { get; set; } }

    public class TreeListColumn
    {
        string caption; bool visible;
        public TreeList TreeList { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get => caption ?? FieldName; set => caption = value; }
        public bool Visible { get => visible; set { visible = value; if (value && VisibleIndex < 0) VisibleIndex = int.MaxValue; } }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public object Tag { get; set; }
        public Data.ColumnSortOrder SortOrder { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public Type ColumnType => TreeList?.FieldType(FieldName) ?? typeof(object);
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public TreeListOptionsEditForm OptionsEditForm { get; } = new TreeListOptionsEditForm();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) c.TreeList = owner; base.AddRange(columns); }
        public new void Add(TreeListColumn c) { c.TreeList = owner; base.Add(c); }
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class ColumnInfo { public string Caption { get; set; } }
}

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Columns;

    public class TreeListNode
    {
        internal TreeListNode(int id, object data) { Id = id; Data = data; }
        public int Id { get; }
        internal object Data;
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public bool HasChildren => Nodes.Count > 0;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool Expanded { get; set; } = true;
        public object GetValue(string fieldName) { var v = TypeDescriptor.GetProperties(Data)[fieldName]?.GetValue(Data); return v is DBNull ? null : v; }
        public object GetValue(TreeListColumn column) => GetValue(column.FieldName);
    }
    public class TreeListNodes : List<TreeListNode> { }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        internal GetCustomNodeCellEditEventArgs(TreeListColumn c, TreeListNode n, RepositoryItem r) { Column = c; Node = n; RepositoryItem = r; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        internal GetCustomNodeCellStyleEventArgs(TreeListColumn c, TreeListNode n) { Column = c; Node = n; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(TreeListColumn c, TreeListNode n, object v) { Column = c; Node = n; Value = v; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public TreeListColumn Column { get; internal set; }
        public ViewInfo.ColumnInfo Info { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
        public GraphicsCache Cache { get; internal set; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; internal set; }
        public Rectangle CaptionRect { get; internal set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class TreeListAppearanceCollection
    {
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject Caption { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanelBackground { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Separator { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }
    public class TreeListOptionsView { public bool ShowIndicator { get; set; } = true; public bool ShowVertLines { get; set; } = true; public bool ShowHorzLines { get; set; } = true; public bool ShowIndentAsRowStyle { get; set; } public bool ShowColumns { get; set; } = true; }
    public class TreeListOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool KeepSelectedOnClick { get; set; } = true; public bool UseIndicatorForSelection { get; set; } }
    public class TreeListOptionsBehavior { public bool PopulateServiceColumns { get; set; } public bool Editable { get; set; } = true; }
    public class TreeListOptionsCustomization { public bool AllowSort { get; set; } = true; public bool AllowColumnMoving { get; set; } = true; }
    public class TreeListOptionsNavigation { public bool UseTabKey { get; set; } = true; }
    public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; }

    /// <summary>A tree of the data source's rows (KeyFieldName / ParentFieldName), shown expanded in a grid with the hierarchy column indented.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        readonly DataGridView grid = XtraGrid.GridData.NewGrid();
        readonly List<TreeListNode> shown = new List<TreeListNode>();
        object source; bool downHandled; IBindingList watched; BorderStyles border; string keyField = "ID", parentField = "ParentID";
        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Controls.Add(grid); grid.ReadOnly = true;
            grid.MouseDown += (s, e) => { var a = new DXMouseEventArgs(e); OnMouseDown(a); downHandled = a.Handled; };
            grid.CellContentClick += (s, e) => Toggle(e.RowIndex, e.ColumnIndex);
            grid.CellPainting += PaintHeader;
        }
        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public BorderStyles BorderStyle { get => border; set { border = value; grid.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        public string KeyFieldName { get => keyField; set { keyField = value; if (source != null) RefreshDataSource(); } }
        public string ParentFieldName { get => parentField; set { parentField = value; if (source != null) RefreshDataSource(); } }
        public TreeListColumn HierarchyColumn { get; set; }
        public bool EnableEnhancedScrolling { get; set; }
        public object DataSource { get => source; set { source = value; XtraGrid.GridData.Watch(value, ref watched, (s, e) => RefreshDataSource()); RefreshDataSource(); } }
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CellValueChangedEventHandler CellValueChanging, CellValueChanged;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public void BeginInit() { }
        public void EndInit() => RefreshDataSource();

        internal Type FieldType(string field) => XtraGrid.GridData.Fields(source)[field ?? ""]?.PropertyType;

        public TreeListHitInfo CalcHitInfo(Point p)
        {
            var h = grid.HitTest(p.X, p.Y);
            return new TreeListHitInfo { Node = h.RowIndex >= 0 && h.RowIndex < shown.Count ? shown[h.RowIndex] : null, Column = h.ColumnIndex >= 0 ? grid.Columns[h.ColumnIndex].Tag as TreeListColumn : null };
        }

        /// <summary>Rebuilds the nodes from the data source and shows them.</summary>
        public void RefreshDataSource()
        {
            var rows = XtraGrid.GridData.Rows(source); var fields = XtraGrid.GridData.Fields(source);
            if (Columns.Count == 0) foreach (PropertyDescriptor p in fields) Columns.Add(new TreeListColumn { FieldName = p.Name, Name = p.Name, Visible = true });
            var all = rows.Cast<object>().Select((r, i) => new TreeListNode(i, r)).ToList();
            Nodes.Clear(); shown.Clear();
            PropertyDescriptor key = fields[KeyFieldName ?? ""], parent = fields[ParentFieldName ?? ""];
            var byKey = new Dictionary<object, TreeListNode>();
            if (key != null && parent != null) foreach (var n in all) { var k = key.GetValue(n.Data); if (k != null && !byKey.ContainsKey(k)) byKey[k] = n; }
            foreach (var n in all)
            {
                var pk = parent?.GetValue(n.Data);
                if (pk != null && byKey.TryGetValue(pk, out var p) && p != n) { n.ParentNode = p; p.Nodes.Add(n); } else Nodes.Add(n);
            }
            void Walk(IEnumerable<TreeListNode> ns) { foreach (var n in ns) { shown.Add(n); if (n.Expanded) Walk(n.Nodes); } }
            Walk(Nodes);
            Fill(fields);
        }

        void Fill(PropertyDescriptorCollection fields)
        {
            grid.Rows.Clear(); grid.Columns.Clear();
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var hier = HierarchyColumn ?? cols.FirstOrDefault();
            foreach (var c in cols)
            {
                var col = XtraGrid.GridData.Column(fields[c.FieldName ?? ""]?.PropertyType);
                col.HeaderText = c.Caption; col.Tag = c; col.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (c.Width > 0) { col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; col.Width = c.Width; }
                if (c.AppearanceHeader.HasFont) col.HeaderCell.Style.Font = c.AppearanceHeader.GetFont();
                col.HeaderCell.Style.Alignment = (DataGridViewContentAlignment)c.AppearanceHeader.TextOptions.Alignment(ContentAlignment.MiddleLeft);
                grid.Columns.Add(col);
            }
            grid.ColumnHeadersVisible = OptionsView.ShowColumns;
            grid.BackgroundColor = XtraGrid.GridData.Solid(Appearance.Empty.Options.UseBackColor ? Appearance.Empty.BackColor : SystemColors.Window, this);
            grid.DefaultCellStyle.BackColor = XtraGrid.GridData.Solid(Appearance.Row.Options.UseBackColor ? Appearance.Row.BackColor : SystemColors.Window, this);
            if (!Appearance.Row.ForeColor.IsEmpty) grid.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
            if (!OptionsSelection.EnableAppearanceFocusedRow) { grid.DefaultCellStyle.SelectionBackColor = grid.DefaultCellStyle.BackColor; grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor; }
            foreach (var n in shown)
            {
                int r = grid.Rows.Add();
                for (int i = 0; i < cols.Count; i++)
                {
                    var c = cols[i]; var v = n.GetValue(c.FieldName); var t = fields[c.FieldName ?? ""]?.PropertyType;
                    if (t == typeof(bool) || typeof(Image).IsAssignableFrom(t ?? typeof(object)))
                    {
                        var e = new GetCustomNodeCellEditEventArgs(c, n, c.ColumnEdit ?? (t == typeof(bool) ? new RepositoryItemCheckEdit() : new RepositoryItem()));
                        CustomNodeCellEdit?.Invoke(this, e);
                        if (t == typeof(bool) && !(e.RepositoryItem is RepositoryItemCheckEdit)) { var cs = grid.Rows[r].Cells; cs.RemoveAt(i); cs.Insert(i, new DataGridViewTextBoxCell()); v = null; }
                    }
                    else if (v != null && !string.IsNullOrEmpty(c.Format.FormatString)) v = string.Format("{0:" + c.Format.FormatString + "}", v);
                    var cell = grid.Rows[r].Cells[i]; cell.Value = v;
                    if (c == hier) cell.Style.Padding = new Padding(n.Level * 16, 0, 0, 0);
                    if (NodeCellStyle != null)
                    {
                        var s = new GetCustomNodeCellStyleEventArgs(c, n); NodeCellStyle(this, s);
                        if (!s.Appearance.BackColor.IsEmpty) cell.Style.BackColor = XtraGrid.GridData.Solid(s.Appearance.BackColor, this);
                        if (!s.Appearance.ForeColor.IsEmpty) cell.Style.ForeColor = s.Appearance.ForeColor;
                        if (s.Appearance.HasFont) cell.Style.Font = s.Appearance.GetFont();
                    }
                }
            }
        }

        void Toggle(int row, int col)
        {
            if (downHandled || row < 0 || col < 0 || row >= shown.Count || !(grid.Rows[row].Cells[col] is DataGridViewCheckBoxCell cell)) return;
            var c = (TreeListColumn)grid.Columns[col].Tag;
            if (!OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) return;
            var node = shown[row]; bool v = !(cell.Value is bool b && b);
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(c, node, v));
            var p = TypeDescriptor.GetProperties(node.Data)[c.FieldName];
            if (p != null && !p.IsReadOnly) p.SetValue(node.Data, v);
            cell.Value = v;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(c, node, v));
        }

        void PaintHeader(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || CustomDrawColumnHeader == null) return;
            var c = (TreeListColumn)grid.Columns[e.ColumnIndex].Tag;
            e.PaintBackground(e.ClipBounds, false);
            var a = new CustomDrawColumnHeaderEventArgs { Column = c, Info = new ViewInfo.ColumnInfo { Caption = c.Caption }, Cache = new GraphicsCache(e.Graphics), Bounds = e.CellBounds, CaptionRect = Rectangle.Inflate(e.CellBounds, -4, -2), Appearance = new AppearanceObject() };
            a.Appearance.Font = e.CellStyle.Font; a.Appearance.ForeColor = e.CellStyle.ForeColor;
            CustomDrawColumnHeader(this, a);
            if (!a.Handled) a.Appearance.DrawString(a.Cache, a.Info.Caption, a.CaptionRect, a.Appearance.GetStringFormatInfo());
            e.Handled = true;
        }
    }
}
