// Stand-in for the ERP client framework's controls (see README): each binds by EpiBinding
// ("View" or "View.Column") to a view of the transaction.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;

namespace Ice.Lib.Framework
{
    /// <summary>A control that the form binds to a view of its transaction.</summary>
    internal interface IEpiBound
    {
        string EpiBinding { get; }
        void Bind(EpiTransaction trans, EpiDataView view, string column);
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public int EpiTabIndex { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        public UltraDockManager baseDockManager = new UltraDockManager();
        public string EpiSelectedSheet { get; set; }
    }

    public class EpiLabel : Label
    {
        public string EpiGuid { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiStyleSettings
    {
        public bool ApplyToChildren { get; set; }
        public string StyleSetCategory { get; set; }
    }

    /// <summary>A button whose click goes to the transaction's OnButtonClick with its binding.</summary>
    public class EpiButton : Button, IEpiBound
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }

        void IEpiBound.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            Click += (s, e) => trans.ButtonClicked(EpiBinding);
            view.Changed += (s, e) => Enabled = !view.IsDisabled(EpiBinding);
        }
    }

    /// <summary>
    /// A grid bound to a view: the view's current row follows the grid, columns marked ReadOnly and
    /// the current row's cells that row rules disable can't be edited, and the transaction's context
    /// handlers for a column appear on a right click in its cells.
    /// </summary>
    public class EpiUltraGrid : UltraGrid, IEpiBound
    {
        private EpiTransaction trans;
        private EpiDataView view;
        private bool pending;

        public string[] BaseCurrencyCols { get; set; }
        public string[] DisabledColumns { get; set; }
        public string[] DocCurrencyCols { get; set; }
        public string[] PreserveColSettings { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }

        void IEpiBound.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            this.trans = trans;
            this.view = view;
            DataMember = "";
            DataSource = view.dataView;
            // At once, so that the click that makes a row current obeys its rules; again once the grid has taken in the change.
            view.Changed += (s, e) => { ApplyRowState(); QueueRowState(); };
            Grid.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    Grid.CurrentCell = Grid[e.ColumnIndex, e.RowIndex];
            };
            Grid.ContextMenuStrip = new ContextMenuStrip();
            Grid.ContextMenuStrip.Opening += OnContextMenuOpening;
        }

        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            var menu = (ContextMenuStrip)sender;
            menu.Items.Clear();
            DataGridViewCell cell = Grid.CurrentCell;
            System.Collections.Generic.KeyValuePair<string, EpiTransaction.ContextClicked> handler;
            if (cell != null && trans.ContextHandlers.TryGetValue(EpiBinding + "." + cell.OwningColumn.DataPropertyName, out handler))
                menu.Items.Add(handler.Key, null, (s, a) => handler.Value(this, cell.Value));
            e.Cancel = menu.Items.Count == 0;
        }

        protected internal override void ApplyLayout()
        {
            base.ApplyLayout();
            if (view == null)
                return;
            foreach (DataGridViewColumn col in Grid.Columns)
            {
                DataColumn data = view.dataView.Table.Columns[col.DataPropertyName];
                col.ReadOnly = data != null && Equals(data.ExtendedProperties["ReadOnly"], true);
            }
            ApplyRowState();
        }

        // Applied after the grid has taken in the change that raised it.
        private void QueueRowState()
        {
            if (pending || !IsHandleCreated)
                return;
            pending = true;
            BeginInvoke((Action)ApplyRowState);
        }

        /// <summary>Disables the current row's cells whose column a row rule disables.</summary>
        private void ApplyRowState()
        {
            pending = false;
            foreach (DataGridViewRow r in Grid.Rows)
                foreach (DataGridViewCell cell in r.Cells)
                {
                    if (cell.OwningColumn.ReadOnly)
                        continue;
                    bool off = r.Index == view.Row && view.IsDisabled(EpiBinding + "." + cell.OwningColumn.DataPropertyName);
                    if (cell.ReadOnly != off)
                        cell.ReadOnly = off;
                    cell.Style.BackColor = off ? SystemColors.Control : Color.Empty;
                }
        }
    }

    /// <summary>A combo; bound to View.Column it shows the current row's value and sets it on a choice.</summary>
    public class EpiUltraCombo : UltraCombo, IEpiBound
    {
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string DBColumn { get; set; }
        public bool RetrieveOnActivate { get; set; }
        public object EpiAltSearchMethod { get; set; }

        /// <summary>The columns the list shows; the first one is displayed.</summary>
        public void SetColumnFilter(string[] columns)
        {
            if (columns.Length > 0)
                DisplayMember = columns[0];
        }

        void IEpiBound.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            view.Changed += (s, e) => Value = view.HasRow ? view.dataView[view.Row][column] : null;
            SelectionChangeCommitted += (s, e) =>
            {
                if (view.HasRow)
                    view.dataView[view.Row][column] = Value ?? "";
            };
        }
    }

    /// <summary>The navigation combo: lists the view's rows; choosing one makes it current.</summary>
    public class EpiUltraComboPlus : UserControl, IEpiBound
    {
        public EpiUltraComboPlus()
        {
            EpiCombo = new EpiUltraCombo { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(EpiCombo);
        }

        public EpiUltraCombo EpiCombo { get; }
        public bool ChangesRows { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public EpiStyleSettings EpiStyleSettings { get; set; }

        void IEpiBound.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            if (string.IsNullOrEmpty(EpiCombo.DisplayMember))
                EpiCombo.DisplayMember = column;
            EpiCombo.ValueMember = column;
            EpiCombo.DataSource = view.dataView;
            EventHandler follow = (s, e) =>
            {
                if (EpiCombo.SelectedIndex != view.Row && view.Row < EpiCombo.Items.Count)
                    EpiCombo.SelectedIndex = view.Row;
            };
            view.dataView.ListChanged += (s, e) => follow(s, e);
            view.Changed += follow;
            EpiCombo.SelectedIndexChanged += (s, e) =>
            {
                if (EpiCombo.SelectedIndex >= 0 && EpiCombo.SelectedIndex != view.Row)
                    view.Row = EpiCombo.SelectedIndex;
            };
        }
    }

    public class EpiTreeBinding
    {
        public EpiTreeBinding(string binding, int imageIndex)
        {
            Binding = binding;
            ImageIndex = imageIndex;
        }

        public string Binding { get; }
        public int ImageIndex { get; }
    }

    public class EpiTreeView : TreeView
    {
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
    }

    /// <summary>The record tree: a root node and one node per row of the bound view.</summary>
    public class EpiTreeViewPanel : UserControl, IEpiBound
    {
        private string rootText = "";
        private EpiDataView view;
        private string column;

        public EpiTreeViewPanel()
        {
            EpiTreeView = new EpiTreeView { Dock = DockStyle.Fill, HideSelection = false };
            Controls.Add(EpiTreeView);
            EpiTreeView.AfterSelect += (s, e) =>
            {
                if (view != null && e.Node.Parent != null && e.Node.Index != view.Row)
                    view.Row = e.Node.Index;
            };
        }

        public EpiTreeView EpiTreeView { get; }
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
        public string EpiGuid { get; set; }
        public bool HasSingleAttachNode { get; set; }
        public ImageList TreeImages { get { return EpiTreeView.ImageList; } set { EpiTreeView.ImageList = value; } }
        public string RootNodeText { get { return rootText; } set { rootText = value; Rebuild(); } }

        public string EpiBinding
        {
            get { return (EpiTreeView.EpiTreeBindings ?? EpiTreeBindings)?.FirstOrDefault()?.Binding; }
        }

        void IEpiBound.Bind(EpiTransaction trans, EpiDataView view, string column)
        {
            this.view = view;
            this.column = column;
            view.dataView.ListChanged += (s, e) =>
            {
                if (e.ListChangedType != System.ComponentModel.ListChangedType.ItemChanged)
                    Rebuild();
            };
            view.Changed += (s, e) => SelectCurrent();
            Rebuild();
        }

        private void Rebuild()
        {
            EpiTreeView.BeginUpdate();
            EpiTreeView.Nodes.Clear();
            TreeNode root = EpiTreeView.Nodes.Add(rootText);
            if (view != null)
            {
                int image = (EpiTreeView.EpiTreeBindings ?? EpiTreeBindings)[0].ImageIndex;
                foreach (DataRowView r in view.dataView)
                    root.Nodes.Add(new TreeNode(r[column].ToString(), image, image));
            }
            root.Expand();
            EpiTreeView.EndUpdate();
            SelectCurrent();
        }

        private void SelectCurrent()
        {
            TreeNode root = EpiTreeView.Nodes[0];
            if (view != null && view.HasRow && view.Row < root.Nodes.Count)
                EpiTreeView.SelectedNode = root.Nodes[view.Row];
        }
    }
}
