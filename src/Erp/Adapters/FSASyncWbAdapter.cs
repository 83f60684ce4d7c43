//------------------------------------------------------------
// FSASyncWbAdapter: the screen's client adapter
//------------------------------------------------------------

namespace Erp.Adapters
{
    using System.Data;

    using Ice.Lib.Framework;
    using Ice.Lib.Searches;

    using Erp.BO;
    using Erp.Server;

    /// <summary>
    /// Holds the screen's dataset and forwards each call to the FSASyncWb business object on the
    /// application server.
    /// </summary>
    public class FSASyncWbAdapter : EpiBaseAdapter
    {
        public FSASyncWbAdapter(object sender)
            : base(sender)
        {
            FSASyncWbData = new FSASyncWbDataSet();
        }

        public FSASyncWbDataSet FSASyncWbData { get; private set; }

        /// <summary>Fills the dataset with the records the options' where clause selects.</summary>
        public DataSet InvokeSearch(SearchOptions opts)
        {
            FSASyncWbService.GetRows(FSASyncWbData, opts.WhereClause, opts.SortByColumn);
            return FSASyncWbData;
        }

        /// <summary>The names of the table's columns that Toggle All can flip, joined by '~'.</summary>
        public string GetToggleColumnsByTable(string tableName)
        {
            return FSASyncWbService.GetToggleColumnsByTable(tableName);
        }

        public void ToggleColumn(string tableName, string columnName)
        {
            FSASyncWbService.ToggleColumn(FSASyncWbData, tableName, columnName);
        }

        public void ChangeSyncToFSA(bool syncToFSA)
        {
            FSASyncWbService.ChangeSyncToFSA(FSASyncWbData, syncToFSA);
        }

        /// <summary>True when the part's Equipment flag can't be set.</summary>
        public bool GetSendToFSAChange(bool sendToFSA, string partNum)
        {
            return FSASyncWbService.GetSendToFSAChange(sendToFSA, partNum);
        }

        /// <summary>Saves the changed rows; false when there were none.</summary>
        public bool Update()
        {
            return FSASyncWbService.Update(FSASyncWbData);
        }

        public void RefreshCurrentRows()
        {
            FSASyncWbService.RefreshRows(FSASyncWbData);
        }

        /// <summary>Clears the records' fields.</summary>
        public void ClearData()
        {
            FSASyncWbData.FSAColumn.Clear();
        }

        /// <summary>Clears the list of records.</summary>
        public void ClearList()
        {
            FSASyncWbData.FSATable.Clear();
        }

        public override void Dispose()
        {
            FSASyncWbData.Dispose();
        }
    }
}
