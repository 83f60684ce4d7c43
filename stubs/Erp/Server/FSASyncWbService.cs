// Stand-in for the ERP application server's FSASyncWb business object and the ERP tables behind it (see README): in-process, over the sample data in ErpData.xml.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Erp.Server
{
    /// <summary>
    /// The FSASyncWb business object: shows ERP parts, customers and shipment lines in the generic
    /// columns of the client's FSATable, flips their FSA flags and writes them back. The ERP data is
    /// read once per process from the embedded ErpData.xml and kept in memory.
    /// </summary>
    public static class FSASyncWbService
    {
        /// <summary>
        /// Which ERP field each generic column shows, per table. "Customer.CustID" and
        /// "Part.Equipment" are read through a join on the shipment line's CustNum or PartNum.
        /// </summary>
        static readonly (string Table, string Column, string Field)[] Map =
        {
            ("Part", "Character01", "PartNum"), ("Part", "Character02", "PartDescription"),
            ("Part", "Character03", "ClassDescription"), ("Part", "Character04", "ProdGroupDescription"),
            ("Part", "Character05", "InstallationType"), ("Part", "Checkbox01", "SyncToFSA"),
            ("Part", "Checkbox02", "Item"), ("Part", "Checkbox03", "Equipment"),
            ("Part", "Checkbox04", "InstallationRequired"), ("Part", "ShortChar01", "ClassID"),
            ("Part", "ShortChar02", "ProdCode"), ("Part", "Decimal01", "InstallationPrice"),
            ("Customer", "Character01", "CustID"), ("Customer", "Character02", "Name"),
            ("Customer", "Checkbox01", "SyncToFSA"), ("Customer", "ShortChar02", "CustomerType"),
            ("Customer", "Number01", "CustNum"),
            ("ShipDtl", "Character01", "PackNum"), ("ShipDtl", "Character02", "PackLine"),
            ("ShipDtl", "Character03", "Customer.CustID"), ("ShipDtl", "Character04", "PartNum"),
            ("ShipDtl", "Checkbox01", "SendAsEquipment"), ("ShipDtl", "Checkbox02", "WarrantyToFSA"),
            ("ShipDtl", "Checkbox03", "Part.Equipment"), ("ShipDtl", "ShortChar01", "WarrantyCode"),
            ("ShipDtl", "ShortChar02", "LineType"),
        };

        /// <summary>The generic columns that Update writes back, where directly mapped.</summary>
        static readonly string[] Editable =
            { "Checkbox01", "Checkbox02", "Checkbox03", "Checkbox04", "Character05", "Decimal01" };

        /// <summary>The tables listed, in the server's order, with the sort that orders each.</summary>
        static readonly (string Table, string Sort)[] Order =
            { ("Part", "PartNum"), ("Customer", "CustID"), ("ShipDtl", "PackNum DESC, PackLine") };

        static readonly Lazy<DataSet> Data = new Lazy<DataSet>(() =>
        {
            var ds = new DataSet();
            using (var s = typeof(FSASyncWbService).Assembly.GetManifestResourceStream("ErpData.xml"))
                ds.ReadXml(s ?? throw new InvalidOperationException("ErpData.xml is not embedded."), XmlReadMode.ReadSchema);
            ds.AcceptChanges();
            return ds;
        });

        /// <summary>
        /// Lists every ERP record as an FSATable row (ID 1..n in the server's order), keeps those
        /// matching <paramref name="whereClause"/> (DataView filter syntax; empty keeps all), sorts by
        /// <paramref name="sortByColumn"/> (default ID), and loads them with their fields into
        /// FSAColumn, replacing what <paramref name="ds"/> held. Raises no ColumnChanged.
        /// </summary>
        public static void GetRows(DataSet ds, string whereClause, string sortByColumn)
        {
            DataTable rows = ds.Tables["FSATable"], cols = ds.Tables["FSAColumn"];
            DataTable temp = rows.Clone(), colTemp = cols.Clone();
            var records = new Dictionary<int, DataRow>();
            foreach (var (table, sort) in Order)
                foreach (var rec in Data.Value.Tables[table].Select("", sort))
                {
                    records[records.Count + 1] = rec;
                    temp.Rows.Add(ToRow(temp, table, rec, records.Count));
                }
            var view = new DataView(temp, whereClause ?? "", string.IsNullOrEmpty(sortByColumn) ? "ID" : sortByColumn,
                DataViewRowState.CurrentRows);
            var kept = view.Cast<DataRowView>().Select(v => v.Row).ToList();
            cols.Clear();
            rows.Clear();
            int columnId = 0;
            foreach (var row in kept)
            {
                rows.LoadDataRow(row.ItemArray, true);
                var rec = records[(int)row["ID"]];
                foreach (DataColumn f in rec.Table.Columns)
                {
                    var c = colTemp.NewRow();
                    c["ColumnID"] = ++columnId;
                    c["ID"] = row["ID"];
                    c["TableName"] = row["TableName"];
                    c["Company"] = row["Company"];
                    c["ColumnName"] = f.ColumnName;
                    c["ColumnValue"] = Text(rec[f]);
                    c["SysRowID"] = row["SysRowID"];
                    c["RowMod"] = "";
                    cols.LoadDataRow(c.ItemArray, true);
                }
            }
        }

        /// <summary>The ERP names of the table's editable check boxes joined by '~' ("" for an unknown table).</summary>
        public static string GetToggleColumnsByTable(string tableName) =>
            string.Join("~", Map.Where(m => m.Table == tableName && IsToggle(m)).Select(m => m.Field));

        /// <summary>Flips the check box mapped to <paramref name="erpFieldName"/> on every row of that table.</summary>
        public static void ToggleColumn(DataSet ds, string tableName, string erpFieldName)
        {
            var map = Map.FirstOrDefault(m => m.Table == tableName && m.Field == erpFieldName && IsToggle(m));
            if (map.Column == null)
                return;
            foreach (var row in ds.Tables["FSATable"].Select())
                if (Equals(row["TableName"], tableName))
                    row[map.Column] = !true.Equals(row[map.Column]);
        }

        /// <summary>Sets or clears Checkbox01 (Sync To FSA, or Send as Equipment) on every row.</summary>
        public static void ChangeSyncToFSA(DataSet ds, bool sync)
        {
            foreach (var row in ds.Tables["FSATable"].Select())
                row["Checkbox01"] = sync;
        }

        /// <summary>True (the Equipment box is disabled) unless the part is sent to FSA and serial tracked.</summary>
        public static bool GetSendToFSAChange(bool sendToFSA, string partNum) =>
            !(sendToFSA && Data.Value.Tables["Part"].Rows.Cast<DataRow>()
                .Any(p => Equals(p["PartNum"], partNum) && true.Equals(p["SerialTracking"])));

        /// <summary>
        /// Writes the editable columns of rows with RowMod "U" to their ERP records (by SysRowID),
        /// then marks those rows unchanged. True when any row was saved.
        /// </summary>
        public static bool Update(DataSet ds)
        {
            var changed = ds.Tables["FSATable"].Select().Where(r => Equals(r["RowMod"], "U")).ToList();
            foreach (var row in changed)
            {
                string table = row["TableName"].ToString();
                var rec = Find(table, row["SysRowID"])
                    ?? throw new InvalidOperationException($"No {table} record has SysRowID {row["SysRowID"]}.");
                foreach (var m in Map.Where(m => m.Table == table && IsWritable(m)))
                    rec[m.Field] = To(row[m.Column], rec.Table.Columns[m.Field].DataType);
                row["RowMod"] = "";
                row.AcceptChanges();
            }
            Data.Value.AcceptChanges();
            return changed.Count > 0;
        }

        /// <summary>
        /// Re-reads every FSATable row and its FSAColumn values from the ERP records, raising no ColumnChanged.
        /// </summary>
        public static void RefreshRows(DataSet ds)
        {
            DataTable rows = ds.Tables["FSATable"], cols = ds.Tables["FSAColumn"], temp = rows.Clone();
            int value = cols.Columns["ColumnValue"].Ordinal, rowMod = cols.Columns["RowMod"].Ordinal;
            foreach (var row in rows.Select())
            {
                string table = row["TableName"].ToString();
                var rec = Find(table, row["SysRowID"]);
                if (rec == null)
                    continue;
                rows.LoadDataRow(ToRow(temp, table, rec, row["ID"]).ItemArray, true);
                foreach (var c in cols.Select().Where(c => Equals(c["ID"], row["ID"])))
                {
                    var values = c.ItemArray;
                    values[value] = Text(rec[c["ColumnName"].ToString()]);
                    values[rowMod] = "";
                    cols.LoadDataRow(values, true);
                }
            }
        }

        /// <summary>A copy of the installation types (InstallationType, Description), sorted by type.</summary>
        public static DataTable GetInstallationTypes() =>
            new DataView(Data.Value.Tables["FSAInstallationType"], "", "InstallationType", DataViewRowState.CurrentRows)
                .ToTable("FSAInstallationType", false, "InstallationType", "Description");

        /// <summary>A detached row of FSATable copy <paramref name="t"/> showing ERP record <paramref name="rec"/>.</summary>
        static DataRow ToRow(DataTable t, string table, DataRow rec, object id)
        {
            var row = t.NewRow();
            foreach (DataColumn c in t.Columns)
                row[c] = c.DataType == typeof(string) ? ""
                    : c.DataType.IsValueType ? Activator.CreateInstance(c.DataType) : DBNull.Value;
            row["Company"] = rec["Company"];
            row["ID"] = id;
            row["TableName"] = table;
            row["SysRowID"] = rec["SysRowID"];
            foreach (var m in Map.Where(m => m.Table == table))
            {
                var v = Read(rec, m.Field);
                if (v != DBNull.Value)
                    row[m.Column] = To(v, t.Columns[m.Column].DataType);
            }
            return row;
        }

        /// <summary>A field of the record, or of the Customer/Part row it refers to for "Table.Field".</summary>
        static object Read(DataRow rec, string field)
        {
            int dot = field.IndexOf('.');
            if (dot < 0)
                return rec[field];
            string table = field.Substring(0, dot), key = table == "Customer" ? "CustNum" : "PartNum";
            var other = Data.Value.Tables[table].Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r[key], rec[key]));
            return other?[field.Substring(dot + 1)] ?? DBNull.Value;
        }

        static DataRow Find(string table, object sysRowID) => table != null && Data.Value.Tables.Contains(table)
            && sysRowID is Guid ? Data.Value.Tables[table].Rows.Find(sysRowID) : null;

        static bool IsWritable((string Table, string Column, string Field) m) =>
            Editable.Contains(m.Column) && !m.Field.Contains(".");

        static bool IsToggle((string Table, string Column, string Field) m) =>
            IsWritable(m) && m.Column.StartsWith("Checkbox");

        static object To(object v, Type type) =>
            v == DBNull.Value ? v : Convert.ChangeType(v, type, CultureInfo.InvariantCulture);

        static string Text(object v) => Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}
