// Stand-in for the commercial control suite's grid and combo (see README): a small working
// replacement over System.Windows.Forms (DataGridView, ComboBox).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A list of values that a grid column offers in a drop-down.</summary>
    public interface IValueList
    {
        object DataSource { get; }
        string ValueMember { get; }
        string DisplayMember { get; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderClickAction { Default, SortSingle, SortMulti }
    public enum SortIndicator { None, Ascending, Descending }
    public enum UpdateMode { OnCellChange, OnRowChange }

    public class BeforeRowInsertEventArgs : CancelEventArgs { }
    public class BeforeRowsDeletedEventArgs : CancelEventArgs { }
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    /// <summary>Column header: caption and position.</summary>
    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private int visiblePosition;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public string Caption { get { return caption; } set { caption = value; column.Changed(); } }
        public int VisiblePosition { get { return visiblePosition; } set { visiblePosition = value; column.Changed(); } }
    }

    /// <summary>Layout of one bound column, matched to the data by key.</summary>
    public class UltraGridColumn
    {
        private bool hidden;
        private SortIndicator sortIndicator;
        private IValueList valueList;
        internal UltraGridBand Band;

        public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader(this); }
        public string Key { get; }
        public ColumnHeader Header { get; }
        public string ForceApplyResources { get; set; }
        public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
        public SortIndicator SortIndicator { get { return sortIndicator; } set { sortIndicator = value; Changed(); } }
        public IValueList ValueList { get { return valueList; } set { valueList = value; Changed(); } }
        internal void Changed() { Band?.Layout?.Owner?.ApplyLayout(); }
    }

    public class UltraGridOverride
    {
        /// <summary>
        /// These override settings are only stored here and nothing in this stub reads them; the
        /// real grid applies its header click action and its cell and row border styles.
        /// </summary>
        public HeaderClickAction HeaderClickAction { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class ColumnsCollection : List<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        public UltraGridColumn this[string key] { get { return this.FirstOrDefault(c => c.Key == key); } }
        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn c in columns) { c.Band = band; Add(c); }
            band.Layout?.Owner?.ApplyLayout();
        }
    }

    /// <summary>The layout of one level of rows.</summary>
    public class UltraGridBand
    {
        internal UltraGridLayout Layout;
        public UltraGridBand(string key, int parentIndex) { Key = key; Columns = new ColumnsCollection(this); }
        public string Key { get; }
        public ColumnsCollection Columns { get; }
        public bool ColHeadersVisible { get; set; } = true;
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    public class BandsCollection : List<UltraGridBand>
    {
        private readonly UltraGridLayout layout;
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        public new void Add(UltraGridBand band) { band.Layout = layout; base.Add(band); layout.Owner?.ApplyLayout(); }
    }

    public class UltraGridLayout
    {
        internal readonly UltraGrid Owner;
        internal UltraGridLayout(UltraGrid owner) { Owner = owner; BandsSerializer = new BandsCollection(this); }
        public BandsCollection BandsSerializer { get; }
        /// <summary>
        /// Bands is the same collection as BandsSerializer here, so the bands added in designer
        /// code are the ones that ApplyLayout reads; in the real grid, Bands follows the structure
        /// of the bound data.
        /// </summary>
        public BandsCollection Bands { get { return BandsSerializer; } }
        /// <summary>
        /// MaxBandDepth is only stored here; in the real grid it limits how many levels of child
        /// bands are shown.
        /// </summary>
        public int MaxBandDepth { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>
    /// A data grid: a DataGridView under a caption line. The first band's columns give the
    /// captions, hidden columns, positions, sort indicators and drop-down value lists.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Visible = false };
        private object dataSource;
        private string dataMember = "";
        private IBindingList rows;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Grid = new ScrollingGrid { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            Controls.Add(Grid);
            Controls.Add(caption);
            Grid.DataBindingComplete += (s, e) => ApplyLayout();
            Grid.DataError += (s, e) => e.ThrowException = false;
            // A check box click reaches the data at once (Mono raises no dirty state for it).
            Grid.CurrentCellDirtyStateChanged += (s, e) => CommitCellChange();
            Grid.CellContentClick += (s, e) => CommitCellChange();
            Grid.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (e.KeyCode == Keys.Insert && !e.Handled)
                    InsertRow();
                else if (e.KeyCode == Keys.Delete && !e.Handled && !Grid.IsCurrentCellInEditMode && Grid.SelectedRows.Count > 0)
                    DeleteRows();
            };
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        public DataGridView Grid { get; }
        public UltraGridLayout DisplayLayout { get; }
        public UpdateMode UpdateMode { get; set; }
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;

        public object DataSource { get { return dataSource; } set { dataSource = value; Rebind(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Rebind(); } }

        /// <summary>The caption shown above the rows.</summary>
        public override string Text
        {
            get { return caption.Text; }
            set { caption.Text = value; caption.Visible = !string.IsNullOrEmpty(value); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void Rebind()
        {
            Grid.DataSource = null;
            Grid.DataMember = dataMember;
            Grid.DataSource = dataSource;
            if (rows != null)
                rows.ListChanged -= OnListChanged;
            rows = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IBindingList;
            if (rows != null)
                rows.ListChanged += OnListChanged;
        }

        // The rows of a new search are shown from the first column.
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
                ((ScrollingGrid)Grid).ScrollToFirstColumn();
        }

        private void CommitCellChange()
        {
            if (UpdateMode == UpdateMode.OnCellChange && Grid.IsCurrentCellInEditMode && Grid.CurrentCell is DataGridViewCheckBoxCell)
                Grid.EndEdit();
        }

        /// <summary>Adds a row unless a BeforeRowInsert handler cancels it.</summary>
        private void InsertRow()
        {
            var args = new BeforeRowInsertEventArgs();
            BeforeRowInsert?.Invoke(this, args);
            if (!args.Cancel && dataSource != null)
                ((CurrencyManager)BindingContext[dataSource, dataMember]).AddNew();
        }

        /// <summary>Deletes the selected rows unless a BeforeRowsDeleted handler cancels it.</summary>
        private void DeleteRows()
        {
            var args = new BeforeRowsDeletedEventArgs();
            BeforeRowsDeleted?.Invoke(this, args);
            if (args.Cancel)
                return;
            var rows = (CurrencyManager)BindingContext[dataSource, dataMember];
            foreach (DataGridViewRow row in Grid.SelectedRows.Cast<DataGridViewRow>().OrderByDescending(r => r.Index).ToList())
                rows.RemoveAt(row.Index);
        }

        /// <summary>Applies the first band's column layout to the shown columns.</summary>
        protected internal virtual void ApplyLayout()
        {
            // Only the first band's columns are applied, so child rows of a relation get no
            // layout; the real grid lays out each band of a hierarchy.
            if (DisplayLayout.Bands.Count == 0 || Grid.Columns.Count == 0)
                return;
            UltraGridBand band = DisplayLayout.Bands[0];
            var ordered = new List<KeyValuePair<int, DataGridViewColumn>>();
            foreach (DataGridViewColumn shown in Grid.Columns.Cast<DataGridViewColumn>().ToList())
            {
                DataGridViewColumn col = shown;
                UltraGridColumn layout = band.Columns[col.DataPropertyName];
                if (layout == null)
                    continue;
                if (layout.ValueList != null && !(col is DataGridViewComboBoxColumn))
                    col = ToComboColumn(col, layout.ValueList);
                col.HeaderText = string.IsNullOrEmpty(layout.Header.Caption) ? layout.Key : layout.Header.Caption;
                col.Visible = !layout.Hidden;
                col.HeaderCell.SortGlyphDirection = layout.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                    : layout.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                ordered.Add(new KeyValuePair<int, DataGridViewColumn>(layout.Header.VisiblePosition, col));
            }
            // Mono's DataGridView scrolls by the order of Columns, hidden ones included: make it the shown order, hidden last.
            int position = 0;
            foreach (DataGridViewColumn col in ordered.OrderBy(p => !p.Value.Visible).ThenBy(p => p.Key).Select(p => p.Value))
            {
                if (col.Index != position)
                {
                    Grid.Columns.Remove(col);
                    Grid.Columns.Insert(position, col);
                }
                col.DisplayIndex = position++;
            }
        }

        /// <summary>Replaces a column with a drop-down of the value list, plus an empty entry.</summary>
        private DataGridViewComboBoxColumn ToComboColumn(DataGridViewColumn col, IValueList list)
        {
            DataTable source = list.DataSource as DataTable ?? (list.DataSource as DataView)?.ToTable();
            DataTable items = source.Copy();
            DataRow empty = items.NewRow();
            empty[list.ValueMember] = "";
            empty[list.DisplayMember] = "";
            items.Rows.InsertAt(empty, 0);
            var combo = new DataGridViewComboBoxColumn
            {
                CellTemplate = new ValueListCell(),
                Name = col.Name,
                DataPropertyName = col.DataPropertyName,
                DataSource = items,
                ValueMember = list.ValueMember,
                DisplayMember = list.DisplayMember,
                DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox,
            };
            int index = col.Index;
            Grid.Columns.RemoveAt(index);
            Grid.Columns.Insert(index, combo);
            return combo;
        }

        /// <summary>A DataGridView that can show its first column again (Mono's keeps the offset when the rows are replaced).</summary>
        private class ScrollingGrid : DataGridView
        {
            public void ScrollToFirstColumn()
            {
                HorizontalScrollBar.Value = 0;
                OnResize(EventArgs.Empty);    // Mono's DataGridView takes the scroll bar's value on a resize
            }
        }

        /// <summary>A drop-down cell that stores the value behind the chosen text (Mono's stores the text).</summary>
        private class ValueListCell : DataGridViewComboBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                var column = (DataGridViewComboBoxColumn)OwningColumn;
                DataRow match = ((DataTable)column.DataSource).Rows.Cast<DataRow>()
                    .FirstOrDefault(r => Equals(r[column.DisplayMember], formattedValue));
                return match != null ? match[column.ValueMember]
                    : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }

    /// <summary>
    /// A drop-down list of the rows of its DataSource, shown by DisplayMember, valued by ValueMember.
    /// The list is kept here rather than bound, so that no row is chosen until one is picked.
    /// </summary>
    public class UltraCombo : ComboBox, ISupportInitialize, IValueList
    {
        private Infragistics.Win.AutoCompleteMode autoComplete;
        private object source;

        /// <summary>
        /// The layout has no owner grid, so column settings on this combo never trigger ApplyLayout
        /// and change nothing shown; the real combo drops down a grid of columns, while this one is
        /// a single-column ComboBox over the rows.
        /// </summary>
        public UltraCombo() { DisplayLayout = new UltraGridLayout(null); }

        public UltraGridLayout DisplayLayout { get; }

        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode
        {
            get { return autoComplete; }
            set
            {
                autoComplete = value;
                base.AutoCompleteMode = (System.Windows.Forms.AutoCompleteMode)(int)value;
                AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        public new object DataSource
        {
            get { return source; }
            set
            {
                if (Rows != null)
                    Rows.ListChanged -= OnListChanged;
                source = value;
                if (Rows != null)
                    Rows.ListChanged += OnListChanged;
                OnListChanged(this, null);
            }
        }

        private IBindingList Rows
        {
            get { return (source as IListSource)?.GetList() as IBindingList ?? source as IBindingList; }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            BeginUpdate();
            Items.Clear();
            if (Rows != null)
                foreach (object row in Rows)
                    Items.Add(row);
            EndUpdate();
        }

        private object ValueOf(object item)
        {
            PropertyDescriptor field = TypeDescriptor.GetProperties(item).Find(ValueMember, true);
            return field != null ? field.GetValue(item) : item;
        }

        /// <summary>The chosen item's value; null when nothing is chosen.</summary>
        public object Value
        {
            get { return SelectedIndex >= 0 ? ValueOf(SelectedItem) : null; }
            set { SelectedIndex = Items.Cast<object>().ToList().FindIndex(i => Equals(ValueOf(i), value)); }
        }

        public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
