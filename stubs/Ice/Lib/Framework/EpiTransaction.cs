// Stand-in for the ERP client framework (see README): the transaction that owns the screen's
// data views, dispatches the form's actions and marks changed rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinStatusBar;

namespace Ice.Lib.Framework
{
    public interface IEpiTransaction
    {
        void TransactionLoad();
    }

    public enum TransactionEvent { None, UpdateVirtual, OnClosing }

    public class EpiRowChangingArgs : EventArgs { }

    /// <summary>Base of a screen's client adapter; the first one made becomes the primary one.</summary>
    public abstract class EpiBaseAdapter : IDisposable
    {
        protected EpiBaseAdapter(object trans)
        {
            var t = trans as EpiTransaction;
            if (t != null && t.PrimaryAdapter == null)
                t.PrimaryAdapter = this;
        }

        public object PrimarySearchForm { get; protected set; }
        public virtual bool BOConnect() { return true; }
        public virtual void Dispose() { }
    }

    public class EpiTransaction : IEpiTransaction, IDisposable
    {
        public delegate object ContextClicked(object sender, object currentValue);

        internal readonly Dictionary<string, EpiDataView> Views = new Dictionary<string, EpiDataView>();
        internal readonly Dictionary<string, KeyValuePair<string, ContextClicked>> ContextHandlers =
            new Dictionary<string, KeyValuePair<string, ContextClicked>>();

        public EpiTransaction(object sender) { Name = GetType().FullName; }

        public string Name { get; set; }
        public EpiBaseAdapter PrimaryAdapter { get; internal set; }
        public UltraStatusPanel StatusPanel { get; set; }
        public DataSet SearchResult { get; set; }
        public TransactionEvent CurrentEvent { get; private set; }

        public virtual void TransactionLoad() { }

        /// <summary>Registers a view under the name that controls bind to.</summary>
        public void Add(string name, EpiDataView view)
        {
            Views[name] = view;
            if (PrimaryView == null)
                PrimaryView = view;
            view.dataView.Table.ColumnChanged += MarkRowMod;
        }

        // A change to any column but RowMod marks the row for update.
        private static void MarkRowMod(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "RowMod" || e.Row.RowState == DataRowState.Detached
                || !e.Row.Table.Columns.Contains("RowMod") || "U".Equals(e.Row["RowMod"]))
                return;
            e.Row["RowMod"] = "U";
        }

        /// <summary>The view registered first.</summary>
        internal EpiDataView PrimaryView { get; private set; }

        /// <summary>Makes the key columns of every view read only.</summary>
        public void DisableKeyField()
        {
            foreach (EpiDataView v in Views.Values)
                foreach (DataColumn c in v.dataView.Table.PrimaryKey)
                    c.ExtendedProperties["ReadOnly"] = true;
        }

        /// <summary>Offers a context menu item on the controls bound to the key.</summary>
        public void RegisterContextHandler(string key, string text, ContextClicked handler, bool enabled)
        {
            if (enabled)
                ContextHandlers[key] = new KeyValuePair<string, ContextClicked>(text, handler);
        }

        public void SetCurrentEvent(TransactionEvent e) { CurrentEvent = e; }

        /// <summary>Re-evaluates the row rules of every view and refreshes the bound controls.</summary>
        public void NotifyAll()
        {
            foreach (EpiDataView v in Views.Values)
                v.Notify();
        }

        /// <summary>Shows the text in the status panel until the result is disposed.</summary>
        public StatusDisposer PushDisposableStatusText(string text, bool refresh)
        {
            return new StatusDisposer(StatusPanel, text);
        }

        public bool OnUpdate()
        {
            Update();
            return true;
        }

        public virtual void OnRefresh() { }

        public bool OnClearDataSets()
        {
            ClearDataSets();
            return true;
        }

        /// <summary>Asks for the search unless the mode is None, then runs it.</summary>
        public void OnInvokeSearch(SearchOptions opts)
        {
            if (opts.SearchMode != SearchMode.None)
            {
                DataTable table = Views.Values.Select(v => v.dataView.Table).FirstOrDefault(t => t.TableName == opts.PrimaryTableName)
                    ?? PrimaryView.dataView.Table;
                using (var form = new SearchForm(table, opts))
                {
                    if (EpiDialog.ShowModal(form) != DialogResult.OK)
                        return;
                    opts.WhereClause = form.WhereClause;
                    opts.SortByColumn = form.SortByColumn;
                }
            }
            InvokeSearch(opts);
            NotifyAll();
        }

        public void OnDelete()
        {
            EpiDataView v = PrimaryView;
            if (v.HasRow)
                Delete(v.dataView[v.Row].Row);
        }

        public void OnGetNew() { GetNew(); }

        /// <summary>Drops the pending changes of every view.</summary>
        public void OnUndo()
        {
            foreach (EpiDataView v in Views.Values)
                v.dataView.Table.RejectChanges();
            NotifyAll();
        }

        internal void ButtonClicked(string epiBinding) { OnButtonClick(epiBinding); }

        protected virtual void OnButtonClick(string EpiBinding) { }
        protected virtual void ChangeRow(EpiRowChangingArgs ea) { }
        protected virtual void GetByID(string s) { }
        protected virtual void GetNew() { }
        protected virtual void Delete(DataRow dr) { }
        protected virtual void Update() { }
        protected virtual void InvokeSearch(SearchOptions o) { }
        protected virtual void ClearDataSets() { }

        public void Dispose() { Dispose(true); }
        public virtual void Dispose(bool disposing) { }

        /// <summary>Puts the previous status text back when disposed.</summary>
        public class StatusDisposer : IDisposable
        {
            private readonly UltraStatusPanel panel;
            private readonly string previous;

            internal StatusDisposer(UltraStatusPanel panel, string text)
            {
                this.panel = panel;
                if (panel == null)
                    return;
                previous = panel.Text;
                panel.Text = text;
            }

            public void Dispose()
            {
                if (panel != null)
                    panel.Text = previous;
            }
        }
    }

    /// <summary>A transaction with one primary view.</summary>
    public class EpiSingleViewTransaction : EpiTransaction
    {
        protected EpiDataView view = new EpiDataView();
        public EpiSingleViewTransaction(object sender) : base(sender) { }
    }
}
