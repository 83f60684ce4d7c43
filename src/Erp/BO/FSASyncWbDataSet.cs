//------------------------------------------------------------
// FSASyncWbDataSet: the screen's dataset
//------------------------------------------------------------

namespace Erp.BO
{
    using System;
    using System.Data;

    /// <summary>
    /// FSATable holds one row per ERP record in the generic columns; FSAColumn holds the fields of
    /// each row's record, linked by ID.
    /// </summary>
    public class FSASyncWbDataSet : DataSet
    {
        public FSASyncWbDataSet()
        {
            DataSetName = "FSASyncWbDataSet";
            // FSATable holds one row per record, and the meaning of its generic columns depends on
            // the row's TableName.
            DataTable table = Tables.Add("FSATable");
            table.Columns.Add("Company", typeof(string));
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("TableName", typeof(string));
            // The loop produces Character01 through Character05. The name is built as "0" plus i,
            // which gives two digits only while i stays below 10.
            for (int i = 1; i <= 5; i++)
                table.Columns.Add("Character0" + i, typeof(string));
            for (int i = 1; i <= 4; i++)
            {
                // The check box columns default to false and reject DBNull, so every row holds a
                // real bool. Assigning DBNull to one of them throws NoNullAllowedException.
                DataColumn box = table.Columns.Add("Checkbox0" + i, typeof(bool));
                box.DefaultValue = false;
                box.AllowDBNull = false;
            }
            table.Columns.Add("Number01", typeof(int));
            table.Columns.Add("Number02", typeof(int));
            table.Columns.Add("ShortChar01", typeof(string));
            table.Columns.Add("ShortChar02", typeof(string));
            table.Columns.Add("Decimal01", typeof(decimal));
            table.Columns.Add("Decimal02", typeof(decimal));
            table.Columns.Add("SysRowID", typeof(Guid));
            // RowMod defaults to an empty string rather than DBNull, so a new row can be compared
            // with a RowMod string without a null check.
            table.Columns.Add("RowMod", typeof(string)).DefaultValue = "";
            // ID is the key that LoadDataRow and Rows.Find match on. Loading a row whose ID
            // already exists overwrites that row instead of adding a second one.
            table.PrimaryKey = new[] { table.Columns["ID"] };

            DataTable columns = Tables.Add("FSAColumn");
            columns.Columns.Add("ColumnID", typeof(int));
            columns.Columns.Add("ID", typeof(int));
            columns.Columns.Add("TableName", typeof(string));
            columns.Columns.Add("Company", typeof(string));
            columns.Columns.Add("ColumnName", typeof(string));
            columns.Columns.Add("ColumnValue", typeof(string));
            columns.Columns.Add("SysRowID", typeof(Guid));
            columns.Columns.Add("RowMod", typeof(string)).DefaultValue = "";
            // The key is ColumnID and not ID, so many FSAColumn rows, one per field, can share the
            // ID of one FSATable row.
            columns.PrimaryKey = new[] { columns.Columns["ColumnID"] };

            // Passing false creates no unique or foreign key constraint. An FSAColumn row may
            // therefore hold an ID with no FSATable parent, and either table can be cleared on its
            // own, while GetChildRows still follows the link by ID.
            Relations.Add("FSATableToFSAColumn", table.Columns["ID"], columns.Columns["ID"], false);
        }

        public DataTable FSATable { get { return Tables["FSATable"]; } }

        public DataTable FSAColumn { get { return Tables["FSAColumn"]; } }
    }
}
