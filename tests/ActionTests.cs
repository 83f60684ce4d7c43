/*
 * End-to-end tests of the workbench's actions: each test runs a callback inside Workbench.Run,
 * filters rows with Search, drives buttons, tools, keys and cell edits, and then asserts on the
 * row flags, the RowMod marker, the status panel and the forms shown. Changes that Save, Process
 * or closing the window store outlast one Run, so tests that store data either save it back or
 * start a second Run that restores it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Xunit;

namespace FSASyncWb.Tests
{
    public class ActionTests
    {
        /// <summary>
        /// Reads a bool column of every row in view order; the cast throws if a row holds DBNull
        /// there.
        /// </summary>
        private static bool[] Flags(Workbench w, string column)
        {
            return w.Rows.Cast<DataRowView>().Select(r => (bool)r[column]).ToArray();
        }

        /// <summary>
        /// The distinct RowMod values across the rows: { "U" } means every row is pending an
        /// update, { "" } means none is.
        /// </summary>
        private static string[] RowMods(Workbench w)
        {
            return w.Rows.Cast<DataRowView>().Select(r => (string)r["RowMod"]).Distinct().ToArray();
        }

        [Fact]
        public void SyncAllAndUnSyncAllSetAndClearSyncToFSAOnEveryRow()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer'");
                w.Click("Sync All");
                Assert.All(Flags(w, "Checkbox01"), Assert.True);
                Assert.Equal(new[] { "U" }, RowMods(w));
                // Undo drops the pending Sync All edits, so UnSync All starts from the loaded
                // flags and must still clear every row.
                w.Tool("Undo");
                w.Click("UnSync All");
                Assert.All(Flags(w, "Checkbox01"), Assert.False);
            });
        }

        [Fact]
        public void ToggleAllFlipsTheChosenColumnOnEveryRowAndAnEmptyChoiceNothing()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Part'");
                bool[] items = Flags(w, "Checkbox02");
                var combo = w.Main.listPanel1.cmbToggleColumn;
                // An empty choice must change nothing, which the check that RowMod stays "" for
                // all rows proves.
                combo.Value = "";
                w.Click("Toggle");
                Assert.Equal(new[] { "" }, RowMods(w));
                combo.Value = "Item";
                w.Click("Toggle");
                // Choosing "Item" flips Checkbox02 on each row, so the result is the element-wise
                // negation of the flags read before the click.
                Assert.Equal(items.Select(i => !i), Flags(w, "Checkbox02"));
            });
        }

        [Fact]
        public void ProcessSavesUnderTheUpdatingTextSaysSoAndReloads()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer' AND Checkbox01 = false");
                w.Select(0);
                string status = null;
                // Answer records the status text at the moment the dialog is answered and returns
                // OK, so the test sees "Updating data..." while the save runs and then checks that
                // the text was replaced afterwards.
                w.Answer = f => { status = w.Trans.StatusPanel.Text; return DialogResult.OK; };
                w.Tick("Checkbox01");
                w.Click("Process");
                Assert.Equal("Update finished correctly.", w.Message);
                Assert.Equal("Updating data...", status);
                Assert.NotEqual(status, w.Trans.StatusPanel.Text);
                Assert.Equal("", w.Value("RowMod"));

                w.Search("TableName = 'Customer' AND Checkbox01 = true");
                string saved = (string)w.Rows[0]["Character01"];
                Assert.Contains(w.Rows.Cast<DataRowView>(), r => (string)r["Character01"] == saved);
                int shown = w.Shown.Count;
                w.Click("Process");
                // A second Process with nothing pending must open no new form, so the count of
                // shown forms stays the same.
                Assert.Equal(shown, w.Shown.Count);

                // An update the server rejects is shown and keeps the pending edit.
                w.Select(1);
                w.Tick("Checkbox01");
                // The new SysRowID on the first row is what makes the update fail; the shown
                // form's text is expected to be the exception's type name, and RowMod must still
                // be "U".
                w.Rows[0].Row["SysRowID"] = Guid.NewGuid();
                w.Click("Process");
                Assert.Equal("InvalidOperationException", w.Shown.Last().Text);
                Assert.Equal("U", w.Value("RowMod"));
            });
            // A second Run clears every Customer Checkbox01 and saves, because the Process calls
            // above stored their changes.
            Workbench.Run(w => { w.Search("TableName = 'Customer'"); w.Click("UnSync All"); w.Tool("Save"); });
        }

        [Fact]
        public void SaveRefreshUndoEscapeAndClear()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer'");
                w.Select(1);
                bool synced = (bool)w.Value("Checkbox01");
                w.Tick("Checkbox01");
                // Refresh drops the pending tick: the flag returns to its loaded value and RowMod
                // to "".
                w.Tool("Refresh");
                Assert.Equal(synced, w.Value("Checkbox01"));
                Assert.Equal("", w.Value("RowMod"));

                w.Tick("Checkbox01");
                w.Tool("Undo");
                Assert.Equal(synced, w.Value("Checkbox01"));
                w.Tick("Checkbox01");
                w.Key(Keys.Escape);
                Assert.Equal(synced, w.Value("Checkbox01"));

                w.Tick("Checkbox01");
                w.Tool("Save");
                // A successful save may show only search forms and no error message.
                Assert.All(w.Shown, f => Assert.IsType<SearchForm>(f));
                w.Search("TableName = 'Customer'");
                w.Select(1);
                Assert.Equal(!synced, w.Value("Checkbox01"));
                w.Tick("Checkbox01");
                // Ticking back and saving restores the value the test started from.
                w.Tool("Save");

                // A save the server rejects is shown and keeps the pending edit.
                w.Tick("Checkbox01");
                w.Rows[0].Row["SysRowID"] = Guid.NewGuid();
                w.Tool("Save");
                Assert.Equal("InvalidOperationException", w.Shown.Last().Text);
                Assert.Equal(!synced, w.Value("Checkbox01"));
                // Undo drops the edit left pending by the failed save.
                w.Tool("Undo");

                // A price still being typed in its cell is saved by the Save tool.
                w.Search("TableName = 'Part'");
                decimal price = (decimal)w.Value("Decimal01");
                // Saves a typed price and then the original one, so the data ends as it began;
                // each pass proves that Save commits a cell that is still in edit mode.
                foreach (decimal typed in new[] { 512.25m, price })
                {
                    w.List.Grid.CurrentCell = w.Cell("Decimal01");
                    w.List.Grid.BeginEdit(true);
                    w.List.Grid.EditingControl.Text = typed.ToString();
                    w.Tool("Save");
                    w.Search("TableName = 'Part'");
                    Assert.Equal(typed, w.Value("Decimal01"));
                }

                w.Tool("Clear");
                Assert.Empty(w.Rows);
                Assert.Empty((DataView)w.Columns.DataSource);
                // After Clear the toggle combo is read-only and has no value.
                Assert.True(w.Trans.cmbToggleColumn.ReadOnly);
                Assert.Null(w.Trans.cmbToggleColumn.Value);
            });
        }

        [Fact]
        public void ClosingTheWindowSavesPendingChanges()
        {
            bool synced = false;
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer'");
                synced = (bool)w.Value("Checkbox01");
                w.Tick("Checkbox01");
                // The window is closed with the tick still pending; the next Run sees whether
                // closing saved it.
                w.Form.Close();
            });
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer'");
                Assert.Equal(!synced, w.Value("Checkbox01"));
                // Ticking again and closing restores the original flag for other tests.
                w.Tick("Checkbox01");
                w.Form.Close();
            });
        }

        [Fact]
        public void GridInsertAndDeleteGoToTheTransactionAndTheRowsStay()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer'");
                int rows = w.Rows.Count;
                w.Key(Keys.Insert);
                // Insert adds no row but puts the transaction into UpdateVirtual.
                Assert.Equal(TransactionEvent.UpdateVirtual, w.Trans.CurrentEvent);
                w.Select(1);
                w.List.Grid.Rows[1].Selected = true;
                w.Key(Keys.Delete);
                Assert.Equal(rows, w.Rows.Count);
                // Delete on a selected row must leave the row count unchanged in both the data
                // view and the grid.
                Assert.Equal(rows, w.List.Grid.Rows.Count);
            });
        }
    }
}
