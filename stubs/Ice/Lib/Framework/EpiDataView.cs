// Stand-in for the ERP client framework (see README): a data view with a current row and the
// row rules that disable columns and controls for it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Ice.Lib.Framework
{
    /// <summary>A DataView with a current row, shared by the controls bound to it.</summary>
    public class EpiDataView : IDisposable
    {
        private DataView dv;
        private CurrencyManager manager;
        private int row = -1;
        private readonly List<RowRule> rules = new List<RowRule>();
        private HashSet<string> disabled = new HashSet<string>();

        /// <summary>Raised after the current row, a value or the rules' result may have changed.</summary>
        public event EventHandler Changed;

        public DataView dataView
        {
            get { return dv; }
            set
            {
                if (dv != null)
                    dv.ListChanged -= OnListChanged;
                dv = value;
                dv.ListChanged += OnListChanged;
                Notify();
            }
        }

        /// <summary>The current row's index in dataView; -1 when there is none.</summary>
        public int Row
        {
            get { return manager != null ? manager.Position : row; }
            set
            {
                if (manager != null)
                    manager.Position = value;
                else
                {
                    row = value;
                    Notify();
                }
            }
        }

        public bool HasRow { get { return dv != null && Row >= 0 && Row < dv.Count; } }

        public void AddRowRule(RowRule rule) { rules.Add(rule); }

        /// <summary>Shows only the rows whose childColumn matches the parent's current row.</summary>
        public void SetParentView(EpiDataView parent, string parentColumn, string childColumn)
        {
            parent.Changed += (s, e) =>
            {
                string filter = parent.HasRow
                    ? string.Format("{0} = '{1}'", childColumn, parent.dataView[parent.Row][parentColumn])
                    : "false";
                if (dv.RowFilter != filter)
                    dv.RowFilter = filter;
            };
        }

        /// <summary>Whether a row rule disables the View.Column or View.Control key.</summary>
        public bool IsDisabled(string key) { return disabled.Contains(key); }

        /// <summary>Shares the current row with the controls of a form.</summary>
        internal void Bind(BindingContext context)
        {
            if (manager != null)
                return;
            manager = (CurrencyManager)context[dv];
            manager.CurrentChanged += (s, e) => Notify();
        }

        private void OnListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (manager == null)
                row = dv.Count == 0 ? -1 : Math.Min(Math.Max(row, 0), dv.Count - 1);
            Notify();
        }

        /// <summary>Evaluates the row rules for the current row and tells the bound controls.</summary>
        internal void Notify()
        {
            var keys = new HashSet<string>();
            foreach (RowRule rule in rules)
                if (rule.Fires(this))
                    foreach (RuleAction action in rule.Actions)
                        keys.UnionWith(action.Keys);
            disabled = keys;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            if (dv != null)
                dv.ListChanged -= OnListChanged;
        }
    }

    public enum RuleCondition { Equals }

    public enum SettingStyle { Disabled }

    public class RowRuleDelegateArgs : EventArgs { }

    public delegate bool RowRuleDelegate(RowRuleDelegateArgs args);

    /// <summary>
    /// Fires for the current row when its column meets the condition, or when its delegate
    /// returns true; its actions then apply.
    /// </summary>
    public class RowRule
    {
        private readonly string column;
        private readonly object value;
        private readonly RowRuleDelegate condition;
        internal readonly List<RuleAction> Actions = new List<RuleAction>();

        public RowRule(string columnKey, RuleCondition condition, object value)
        {
            column = columnKey.Substring(columnKey.IndexOf('.') + 1);
            this.value = value;
        }

        public RowRule(string columnKey, RowRuleDelegate condition, object value)
        {
            this.condition = condition;
        }

        public void AddAction(RuleAction action) { Actions.Add(action); }

        internal bool Fires(EpiDataView view)
        {
            if (condition != null)
                return condition(new RowRuleDelegateArgs());
            return view.HasRow && Equals(view.dataView[view.Row][column], value);
        }
    }

    /// <summary>What a rule does: disables the controls and grid cells bound to its keys.</summary>
    public class RuleAction
    {
        internal readonly string[] Keys;
        private RuleAction(string[] keys) { Keys = keys; }

        public static RuleAction DisableColumns(EpiTransaction trans, string viewName, string[] columns)
        {
            return new RuleAction(columns.Select(c => viewName + "." + c).ToArray());
        }

        public static RuleAction AddControlSettings(EpiTransaction trans, string key, SettingStyle style)
        {
            return new RuleAction(new[] { key });
        }
    }
}
