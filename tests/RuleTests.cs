/*
 * Tests of the field rules: for chosen Part, Customer and ShipDtl rows, they tick flags and check
 * which other flags change, which cells are read-only or disabled, and when the bulk buttons are
 * enabled. Inline comments name the record each selected row index is expected to be, so the tests
 * depend on the order and contents of the loaded data. The last test also checks that the
 * Character05 combo lists the installation types and that its context menu opens the entry form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FSASyncWb.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Part columns that the sync, serial-tracking and equipment rules enable or disable; per
        /// the checks below, the first two follow serial tracking and the last three follow
        /// equipment.
        /// </summary>
        private static readonly string[] PartFlags = { "Checkbox02", "Checkbox03", "Checkbox04", "Decimal01", "Character05" };

        private static bool[] Disabled(Workbench w, params string[] columns)
        {
            // Whether each named column is disabled on the current row, in the order the columns
            // are given.
            return columns.Select(w.Disabled).ToArray();
        }

        [Fact]
        public void TickingSyncToFSAOnAPartTicksItemAndClearingSendAsEquipmentClearsWarranty()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Part' AND Checkbox01 = false AND Checkbox02 = false");
                w.Tick("Checkbox01");
                // Syncing a part that has Item cleared must set Item (Checkbox02) as well.
                Assert.Equal(true, w.Value("Checkbox02"));

                w.Search("TableName = 'ShipDtl' AND Checkbox01 = true AND Checkbox02 = true");
                w.Tick("Checkbox01");
                // On a ShipDtl line, clearing Checkbox01 must also clear the warranty flag
                // Checkbox02.
                Assert.Equal(false, w.Value("Checkbox02"));
            });
        }

        [Fact]
        public void KeyAndDescriptionColumnsAreReadOnly()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Part'");
                foreach (string c in new[] { "Character01", "Character02", "Character03", "Character04", "ShortChar01", "ShortChar02", "ID", "TableName", "Company", "Number01" })
                    Assert.True(w.Cell(c).OwningColumn.ReadOnly, c);
                Assert.False(w.Cell("Checkbox01").OwningColumn.ReadOnly);
                // Every ColumnName and ColumnValue column in the columns grid must be read-only.
                Assert.All(w.Columns.Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.DataPropertyName == "ColumnName" || c.DataPropertyName == "ColumnValue"),
                    c => Assert.True(c.ReadOnly));
            });
        }

        [Fact]
        public void PartFlagsFollowSyncSerialTrackingEquipmentAndInstallation()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Part'");
                w.Tick("Checkbox02", 3);    // GSK-020: not synced, so the click that makes it current leaves Item
                // Item stays false and RowMod "", so the click made no edit at all.
                Assert.Equal(new object[] { false, "" }, new[] { w.Value("Checkbox02"), w.Value("RowMod") });
                w.Select(1);    // CMP-200: not synced
                Assert.All(Disabled(w, PartFlags), Assert.True);
                Assert.False(w.Disabled("Checkbox01"));
                w.Select(0);    // CMP-100: synced, serial tracked, equipment, installation required
                Assert.All(Disabled(w, PartFlags), Assert.False);
                w.Select(2);    // FLT-010: synced, not serial tracked
                Assert.Equal(new[] { true, true }, Disabled(w, "Checkbox02", "Checkbox03"));
                w.Select(5);    // SNS-040: synced, serial tracked, not equipment
                // SNS-040 shows the split: its serial-tracking flags are enabled while the three
                // equipment-dependent columns are disabled.
                Assert.Equal(new[] { false, false, true, true, true }, Disabled(w, PartFlags));

                w.Select(0);
                w.Tick("Checkbox04");
                // Clearing Checkbox04 on CMP-100 disables Decimal01 and Character05 while
                // Checkbox04 itself stays editable.
                Assert.Equal(new[] { false, true, true }, Disabled(w, "Checkbox04", "Decimal01", "Character05"));
                // While an edit is pending the three bulk buttons are disabled, and Undo enables
                // them again.
                Assert.All(new[] { "Sync All", "UnSync All", "Toggle" }, b => Assert.False(w.Button(b).Enabled));
                w.Tool("Undo");
                Assert.All(new[] { "Sync All", "UnSync All", "Toggle" }, b => Assert.True(w.Button(b).Enabled));
            });
        }

        [Fact]
        public void ToggleIsForPartsAndWarrantyNeedsALineSentAsEquipmentOfAnEquipmentPart()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer'");
                // For customers only Toggle is unavailable; Sync All stays enabled.
                Assert.False(w.Button("Toggle").Enabled);
                Assert.True(w.Button("Sync All").Enabled);

                w.Search("TableName = 'ShipDtl'");
                Assert.False(w.Button("Toggle").Enabled);
                w.Select(2);    // 1002/1: sent as equipment, equipment part
                Assert.False(w.Disabled("Checkbox02"));
                w.Select(3);    // 1002/2: sent as equipment, not an equipment part
                // Warranty needs both conditions, so either one alone, as in rows 3 and 0, leaves
                // it disabled.
                Assert.True(w.Disabled("Checkbox02"));
                w.Select(0);    // 1003/1: equipment part, not sent as equipment
                Assert.True(w.Disabled("Checkbox02"));
            });
        }

        [Fact]
        public void InstallationTypeOffersTheTypesAndItsContextMenuLaunchesTheEntryWithTheValue()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Part'");
                var cell = (DataGridViewComboBoxCell)w.Cell("Character05");
                string value = (string)cell.Value;
                w.List.Grid.CurrentCell = cell;
                ContextMenuStrip menu = w.List.Grid.ContextMenuStrip;
                menu.Show(w.List.Grid, 10, 10);
                // The context menu of a Character05 cell has exactly one item.
                Assert.Equal("FSA Installation Type", menu.Items.Cast<ToolStripItem>().Single().Text);
                menu.Items[0].PerformClick();
                menu.Close();
                Form entry = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Erp.UI.FSAInstallationTypeEntry");
                // The entry form opened from the menu has a single top control whose text contains
                // the cell's value.
                Assert.Contains(value, Workbench.All(entry).Single().Text);
                entry.Close();

                w.List.Grid.BeginEdit(false);
                var combo = (ComboBox)w.List.Grid.EditingControl;
                // The editing combo offers a blank entry followed by the three installation types,
                // in this order.
                Assert.Equal(new[] { "", "BENCH", "FIELD", "REMOTE" }, combo.Items.Cast<System.Data.DataRowView>().Select(r => r["InstallationType"]));
                // A value different from the current one is picked, so the assertion after EndEdit
                // proves that the choice was written back to the row.
                combo.SelectedValue = value == "BENCH" ? "REMOTE" : "BENCH";
                w.List.Grid.EndEdit();
                Assert.Equal(combo.SelectedValue, w.Value("Character05"));
            });
        }
    }
}
