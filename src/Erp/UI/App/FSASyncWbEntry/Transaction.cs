//------------------------------------------------------------
// Transaction user code
//------------------------------------------------------------

namespace Erp.UI.App.FSASyncWbEntry
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    
    using Ice.Lib;
    using Ice.Lib.Framework;
    using Ice.Lib.Searches;

    using Infragistics.Win.UltraWinGrid;

    using Erp.Adapters;
    using Erp.BO;
    using Erp.UI.Controls.Combos;


    /// <summary>
    /// Transaction for FSASyncWbEntry.
    /// </summary>
    public class Transaction : EpiSingleViewTransaction
    {
        /// <summary>
        /// Created and connected in TransactionLoad. Its FSASyncWbData data set holds FSATable, the
        /// main list, and FSAColumn, the per-row column details. Every handler below reads or
        /// changes data through it, and Dispose releases it.
        /// </summary>
        FSASyncWbAdapter adapter;

        // Form level vars
        string dataType;

        public EpiUltraGrid grdList;
        /// <summary>
        /// Never assigned in this class, so it must be set before InitCombos, InvokeSearch,
        /// ClearDataSets or the Toggle button run, since each of them dereferences it.
        /// </summary>
        public EpiUltraCombo cmbToggleColumn;
        /// <summary>
        /// Child view over FSAColumn, registered as "Columns" and linked to the main view by ID in
        /// TransactionLoad.
        /// </summary>
        EpiDataView viewColumns = null;
        // Local declarations 
        
        internal System.Data.DataTable ToggleColumnsColumns = new System.Data.DataTable();
        /// <summary>
        /// Holds the last adapter answer computed by FSAItemEquipmentEnabled for a Part row.
        /// FSAWarrantyEnabled returns this stored value for Part rows instead of calling the
        /// adapter again.
        /// </summary>
        private bool enableItemEquipment;
        /// <summary>
        /// Constructor.
        /// </summary>
        public Transaction(object Sender)
            : base(Sender)
        {

             
        }

        /// <summary>
        /// Transaction Main Load
        /// </summary>
        public override void TransactionLoad()
        {
            //Initialization
            adapter = new FSASyncWbAdapter(this);
            // The adapter must connect before FSASyncWbData is read on the next line to build the
            // main view.
            adapter.BOConnect();
            view.dataView = new DataView(adapter.FSASyncWbData.FSATable);

            // Register the view
            this.Add("FSASyncWb", view);
            DisableKeyField();

            // The columns view must exist before setupRowRules runs, because that method marks
            // columns of its table read-only.
            viewColumns = new EpiDataView();
            viewColumns.dataView = new System.Data.DataView(this.adapter.FSASyncWbData.FSAColumn);
            Add("Columns", viewColumns);
            // Links the child view to the main view by matching ID values, so the column details
            // follow the current FSASyncWb row.
            viewColumns.SetParentView(view, "ID", "ID");
            // Lets FSASyncWb_ColumnChanged adjust Checkbox02 whenever a cell changes. Dispose
            // removes this handler.
            this.view.dataView.Table.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.FSASyncWb_ColumnChanged);

            setupRowRules();
        }



        private void setupRowRules()
        {
            // Readonly
            view.dataView.Table.Columns["Character01"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["Character02"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["Company"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["ID"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["Number01"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["Number02"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["ShortChar01"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["ShortChar02"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["TableName"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["Character03"].ExtendedProperties["ReadOnly"] = true;
            view.dataView.Table.Columns["Character04"].ExtendedProperties["ReadOnly"] = true;
            // Both columns of the column-detail table are display-only as well.
            viewColumns.dataView.Table.Columns["ColumnName"].ExtendedProperties["ReadOnly"] = true;
            viewColumns.dataView.Table.Columns["ColumnValue"].ExtendedProperties["ReadOnly"] = true;



            // While Checkbox01, the value passed to the adapter as sendToFSA, is false, the five
            // dependent fields are disabled. This is the outer level of a chain: Checkbox01 gates
            // Checkbox03, which gates Checkbox04, which gates Decimal01 and Character05.
            RowRule setEquipmentToFSA = new RowRule("FSASyncWb.Checkbox01", RuleCondition.Equals, false);
            RuleAction action = RuleAction.DisableColumns(this, "FSASyncWb", new string[] { "Checkbox02", "Checkbox03", "Checkbox04", "Decimal01", "Character05" });
            setEquipmentToFSA.AddAction(action);
            view.AddRowRule(setEquipmentToFSA);


            // This condition uses no column comparison. It is computed by FSAItemEquipmentEnabled
            // each time the rule is evaluated, and its result drives the Disabled setting on
            // Checkbox03.
            RowRule addItemEquipmentColors = new RowRule(null, FSAItemEquipmentEnabled, null);
            RuleAction FSAItemEquipmentColors = RuleAction.AddControlSettings(this, "FSASyncWb.Checkbox03", SettingStyle.Disabled);
            addItemEquipmentColors.AddAction(FSAItemEquipmentColors);
            view.AddRowRule(addItemEquipmentColors);

            // Second level of the chain: with Checkbox03 false, the warranty-related fields
            // Checkbox04, Decimal01 and Character05 are disabled.
            RowRule setItemEquipmentToInstalled = new RowRule("FSASyncWb.Checkbox03", RuleCondition.Equals, false);
            RuleAction action2 = RuleAction.DisableColumns(this, "FSASyncWb", new string[] { "Checkbox04", "Decimal01", "Character05" });
            setItemEquipmentToInstalled.AddAction(action2);
            view.AddRowRule(setItemEquipmentToInstalled);

            // Third level: Checkbox04 false adds the Disabled setting to Decimal01 and
            // Character05.
            RowRule warranty = new RowRule("FSASyncWb.Checkbox04", RuleCondition.Equals, false);
            warranty.AddAction(RuleAction.AddControlSettings(this, "FSASyncWb.Decimal01", SettingStyle.Disabled));
            warranty.AddAction(RuleAction.AddControlSettings(this, "FSASyncWb.Character05", SettingStyle.Disabled));
            view.AddRowRule(warranty);


            // The Disabled setting on Checkbox02 is driven by FSAWarrantyEnabled, which for Part
            // rows reuses the value cached in enableItemEquipment.
            RowRule addWarrantyColors = new RowRule(null, FSAWarrantyEnabled, null);
            RuleAction enableWarranty = RuleAction.AddControlSettings(this, "FSASyncWb.Checkbox02", SettingStyle.Disabled);
            addWarrantyColors.AddAction(enableWarranty);
            view.AddRowRule(addWarrantyColors);

            // A RowMod of "U" marks a row with pending edits. While that holds, the bulk SyncAll,
            // UnSyncAll and Toggle buttons are disabled until Process saves the changes.
            RowRule preventToggleAndSync = new RowRule("FSASyncWb.RowMod", RuleCondition.Equals, "U");
            preventToggleAndSync.AddAction(RuleAction.DisableColumns(this, "FSASyncWb", new string[] { "SyncAll", "UnSyncAll", "Toggle" }));
            view.AddRowRule(preventToggleAndSync);

            // Customer rows cannot use Toggle. The next rule does the same for ShipDtl rows.
            RowRule preventFSAToggleCustomer = new RowRule("FSASyncWb.TableName", RuleCondition.Equals, "Customer");
            RuleAction FSAToggleColors = RuleAction.AddControlSettings(this, "FSASyncWb.Toggle", SettingStyle.Disabled);
            preventFSAToggleCustomer.AddAction(FSAToggleColors);
            view.AddRowRule(preventFSAToggleCustomer);

            RowRule preventFSAToggleShipDtl = new RowRule("FSASyncWb.TableName", RuleCondition.Equals, "ShipDtl");
            RuleAction FSAToggleColors2 = RuleAction.AddControlSettings(this, "FSASyncWb.Toggle", SettingStyle.Disabled);
            preventFSAToggleShipDtl.AddAction(FSAToggleColors2);
            view.AddRowRule(preventFSAToggleShipDtl);


            // Adds a right-click entry on Character05 whose caption comes from the "FSAInstType"
            // string resource.
            RegisterContextHandler("FSASyncWb.Character05", EpiString.GetString("FSAInstType"), new EpiTransaction.ContextClicked(clickContextInsTypeSearch), true);
        }


        /// <summary>
        /// Opens the installation type entry form, seeded with the field's current value. A launch
        /// failure is shown in an exception box, and null is returned either way.
        /// </summary>
        private object clickContextInsTypeSearch(object Sender, object CurrentValue)
        {
            try
            {
                LaunchFormOptions opts = new LaunchFormOptions();
                opts.ValueIn = CurrentValue;
                ProcessCaller.LaunchForm(this, "Erp.UI.FSAInstallationTypeEntry", opts);                        
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        return null;
    }

        /// <summary>
        /// Returns true when no row is current, when the row's TableName is not "Part"
        /// (case-insensitive), or when an exception occurs. For a Part row it asks the adapter each
        /// time, passing Checkbox01 and the part number in Character01, and caches that answer. A
        /// DBNull Checkbox01 makes the cast throw, which is shown and then yields true.
        /// </summary>
        private bool FSAItemEquipmentEnabled(RowRuleDelegateArgs args)
        {
            try
            {
                if(view.HasRow)
                {
                    if(String.Equals(view.dataView[view.Row]["TableName"].ToString(), "Part", StringComparison.OrdinalIgnoreCase))
                    {
                        string partNum = view.dataView[view.Row]["Character01"].ToString();
                        bool sendToFSA = (bool)view.dataView[view.Row]["Checkbox01"];
                        enableItemEquipment = adapter.GetSendToFSAChange(sendToFSA, partNum);
                        return enableItemEquipment;
                    }
                  
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
            return true;
        }

        /// <summary>
        /// For Part rows it returns the cached enableItemEquipment. For ShipDtl rows with
        /// Checkbox01 set, it returns the inverse of Checkbox03. For example, Checkbox01 true and
        /// Checkbox03 true gives false. Every other case, including errors, returns true.
        /// </summary>
        private bool FSAWarrantyEnabled(RowRuleDelegateArgs args)
        {
            try
            {
                if (view.HasRow)
                {
                    if(String.Equals(view.dataView[view.Row]["TableName"].ToString(), "Part", StringComparison.OrdinalIgnoreCase))
                    {
                        return enableItemEquipment; 
                    }
                    else if (String.Equals(view.dataView[view.Row]["TableName"].ToString(), "ShipDtl", StringComparison.OrdinalIgnoreCase))
                    {
                        if ((bool)view.dataView[view.Row]["Checkbox01"])
                        {
                            return !(bool)view.dataView[view.Row]["Checkbox03"];
                        }
                    }                    
                }

            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
            return true;
        }

        /// <summary>
        /// Handle button clicks.
        /// </summary>
        /// <param name="EpiBinding"></param>
        protected override void OnButtonClick(string EpiBinding)
        {
            

            if (EpiBinding == "FSASyncWb.Search")
            {
                // Opens the search with no mode and no data set. InvokeSearch below then fills the
                // adapter's data and sets dataType.
                SearchOptions opts = new SearchOptions(SearchMode.None);
                opts.DataSetMode = DataSetMode.NoDataSet;
                OnInvokeSearch(opts);
            }

            if (EpiBinding == "FSASyncWb.SyncAll")
            {
                // Asks the adapter to set the sync flag to true. NotifyAll then refreshes the
                // bound controls. UnSyncAll below does the same with false.
                adapter.ChangeSyncToFSA(true);
                this.NotifyAll();
            }

            if (EpiBinding == "FSASyncWb.UnSyncAll")
            {
                adapter.ChangeSyncToFSA(false);
                this.NotifyAll();
            }

            if (EpiBinding == "FSASyncWb.Toggle")
            {
                // Only a null value is rejected. The column is toggled for dataType, which is the
                // table of the last search that returned rows, or null if none has.
                if (cmbToggleColumn.Value != null)
                {
                    string colName = cmbToggleColumn.Value.ToString();                    
                    adapter.ToggleColumn(dataType, colName);
                    this.NotifyAll();
                }

            }

            if (EpiBinding == "FSASyncWb.Process")
            {
                // The status text is removed when the using block ends. OnRefresh runs only when
                // Update does not throw, so a failed save keeps the pending edits.
                using (PushUpdating())
                {
                    try
                    {
                        // The confirmation message appears only when Update returns true.
                        if (adapter.Update())
                        {
                            EpiMessageBox.Show("Update finished correctly.");
                        }
                        OnRefresh();
                    }
                    catch (Exception ex)
                    {
                        ExceptionBox.Show(ex);
                    }
                }

                // Runs after the using block, so the status text is already gone. It also runs
                // after a failed save, so controls redraw with the unsaved edits.
                this.NotifyAll();
            }


        }

        private EpiTransaction.StatusDisposer PushUpdating()
        {
            return this.PushDisposableStatusText(EpiString.GetString("UpdatingData"), true);
        }



        /// <summary>
        /// Must be called exactly once, before any search. It adds the two schema columns, so a
        /// second call would throw on duplicate column names, and InvokeSearch only clears rows.
        /// Part's toggle list is split on '~'. For example, "A~B" gives two rows whose value and
        /// label are both the column name, while an empty string gives one empty row.
        /// </summary>
        public void InitCombos()
        {
            string toggleColumns = adapter.GetToggleColumnsByTable("Part");
            string[] colNames = toggleColumns.Split('~');
            ToggleColumnsColumns.Columns.Add("ColumnName", typeof(System.String));
            ToggleColumnsColumns.Columns.Add("Label", typeof(System.String));

            foreach(string col in colNames)
            {
                ToggleColumnsColumns.Rows.Add(col, col);
            }
            // Binding the sorted DefaultView lets the row changes made in InvokeSearch show up in
            // the combo without rebinding.
            ToggleColumnsColumns.DefaultView.Sort = "Label";
            cmbToggleColumn.DataSource = ToggleColumnsColumns.DefaultView;
            cmbToggleColumn.DisplayMember = "Label";
            cmbToggleColumn.ValueMember = "ColumnName";
            cmbToggleColumn.SetColumnFilter(new string[] { "Label" });

            cmbToggleColumn.Value = "";
            // The combo stays locked until a search returns rows.
            cmbToggleColumn.ReadOnly = true;
        }

        /// <summary>
        /// Setting Checkbox02 here raises ColumnChanged again, but that call lands in the default
        /// branch, so there is no recursion. Checking Checkbox01 on a Part row sets Checkbox02 to
        /// true, and clearing it on a ShipDtl row sets Checkbox02 to false.
        /// </summary>
        private void FSASyncWb_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            e.Row.EndEdit();
            switch (e.Column.ColumnName)
            {
                case "Checkbox01":
                    if (Convert.ToBoolean(e.ProposedValue) && 
                        String.Equals(e.Row["TableName"].ToString(), "Part", StringComparison.OrdinalIgnoreCase))
                    {
                        e.Row.BeginEdit();
                        e.Row["Checkbox02"] = true;
                        e.Row.EndEdit();
                    }
                    else if (!Convert.ToBoolean(e.ProposedValue) && 
                        String.Equals(e.Row["TableName"].ToString(), "ShipDtl", StringComparison.OrdinalIgnoreCase))
                    {
                        e.Row.BeginEdit();
                        e.Row["Checkbox02"] = false;
                        e.Row.EndEdit();
                    }
                    break;

                default:
                    break;
            }
            
        }


        /// <summary>
        /// Handle SearchOptions selected row change events
        /// </summary>
        /// <param name="ea"></param>
        protected override void ChangeRow(EpiRowChangingArgs ea)
        {
            
        }

        /// <summary>
        /// Returns the TableName of the first row from the last search that returned rows, or null
        /// before any such search.
        /// </summary>
        public string GetCurrentDataType()
        {
            return this.dataType;
        }

        protected override void GetNew()
        {
            
        }

        public override void OnRefresh()
        {
            base.OnRefresh();

            // Current rows are refreshed only when the list is not empty.
            if (adapter.FSASyncWbData.FSATable.Rows.Count > 0)
            {
                adapter.RefreshCurrentRows();
            }
        }

        /// <summary>
        /// Required method to fetch the dataset for a record.
        /// </summary>
        protected override void Update()
        {
            // The adapter's boolean result is ignored here, unlike the Process button, which
            // reports it.
            adapter.Update();
        }


        /// <summary>
        /// Required Method for SearchOptions Completion.  Called when the user selects
        /// a record to load from SearchOptions form.  This method should return the
        /// SearchResult.
        /// </summary>
        /// <param name="o"></param>
        protected override void InvokeSearch(SearchOptions o)
        {
           
            // If the search returns no rows, dataType and the combo keep their previous state.
            // Otherwise the first row's TableName decides which toggle columns the combo offers.
            this.SearchResult = adapter.InvokeSearch(o);

            if (adapter.FSASyncWbData.FSATable.Rows.Count > 0)
            {
                dataType = adapter.FSASyncWbData.FSATable.Rows[0]["TableName"].ToString();
                string toggleColumns = adapter.GetToggleColumnsByTable(dataType);
                string[] colNames = toggleColumns.Split('~');
                // Clearing rows keeps the schema added by InitCombos, which the two-value Rows.Add
                // below depends on.
                ToggleColumnsColumns.Rows.Clear();

                foreach (string col in colNames)
                {
                    ToggleColumnsColumns.Rows.Add(col, col);
                }
                cmbToggleColumn.Value = "";
                cmbToggleColumn.ReadOnly = false;
            }
        }

        /// <summary>
        /// This method is invoked when the user clicks on the search button.  Usually the 
        /// code in this method calls the search form and then the InvokeSearch method 
        /// with the selected ID which will cause the actual fetch to execute.  If the form
        /// is embedded into another form, such as browse, you might not have anything to
        /// search by so this method could just call GetByID with 0.  
        /// </summary>
        protected override void GetByID(string s)
        {
            

        }


        protected override void Delete(System.Data.DataRow dr)
        {
            
        }

        /// <summary>
        /// Along with the adapter's data and list, the toggle combo is reset and locked again, as
        /// it was before the first search.
        /// </summary>
        protected override void ClearDataSets()
        {
            base.ClearDataSets();
            this.adapter.ClearData();
            this.adapter.ClearList();
            cmbToggleColumn.Value = "";
            cmbToggleColumn.ReadOnly = true;
        }



        /// <summary>
        /// Removing the handler with a new delegate works because delegates compare by target and
        /// method. Any failure during cleanup is reported with the form name, and base.Dispose
        /// still runs.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.view.dataView.Table.ColumnChanged -= new System.Data.DataColumnChangeEventHandler(this.FSASyncWb_ColumnChanged);
                    if (ToggleColumnsColumns != null)
                    { ToggleColumnsColumns.Dispose(); }
                    if (viewColumns != null)
                    { viewColumns.Dispose(); }
                    adapter.Dispose();
                }
                catch
                {
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }
            }
            base.Dispose(disposing);
        }
    }
}
