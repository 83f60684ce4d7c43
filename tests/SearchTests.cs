/*
 * Exercises the workbench's search through Workbench.Run: each test drives the toolbar search with
 * a where clause and sort, then checks the bound rows, grid caption, column captions and
 * visibility, sort indicators, tree nodes and the toggle column choices. Every test starts from a
 * fresh launch on the shared UI thread, so layout left by an earlier test cannot leak in, but
 * searches within one test build on each other.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace FSASyncWb.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Distinct TableName values of the rows bound to the list grid; a search filtered to one
        /// kind should give exactly one entry.
        /// </summary>
        private static string[] Kinds(Workbench w)
        {
            return w.Rows.Cast<DataRowView>().Select(r => (string)r["TableName"]).Distinct().ToArray();
        }

        /// <summary>
        /// Labels of the toggle combo's bound items in bound order, so the asserts compare order as
        /// well as content.
        /// </summary>
        private static string[] ToggleChoices(Workbench w)
        {
            return w.Trans.cmbToggleColumn.Items.Cast<DataRowView>().Select(r => (string)r["Label"]).ToArray();
        }

        [Fact]
        public void SearchShowsTheRowsOfOneKindInTheirLayout()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer'");
                Assert.Equal(new[] { "Customer" }, Kinds(w));
                Assert.Equal("Customer List", w.List.Text);
                Assert.Equal("Customers", w.Tree.EpiTreeView.Nodes[0].Text);
                // One child under the first root node per bound row, e.g. 12 customers give 12
                // child nodes.
                Assert.Equal(w.Rows.Count, w.Tree.EpiTreeView.Nodes[0].Nodes.Count);
                Assert.Equal("Cust", w.Caption("Character01"));
                Assert.True(w.Hidden("Character03") && w.Hidden("Checkbox02"));
                // Customer offers only SyncToFSA and the combo is read only, while Part below
                // offers four choices and is editable, so both follow the latest search's kind.
                Assert.Equal(new[] { "SyncToFSA" }, ToggleChoices(w));
                Assert.True(w.Trans.cmbToggleColumn.ReadOnly);

                w.Search("TableName = 'Part'");
                Assert.Equal(new[] { "Part" }, Kinds(w));
                Assert.Equal("Part List", w.List.Text);
                Assert.Equal(new[] { "Equipment", "InstallationRequired", "Item", "SyncToFSA" }, ToggleChoices(w));
                Assert.False(w.Trans.cmbToggleColumn.ReadOnly);
                // Search sorts by "ID" unless told otherwise, so the ID header should show
                // ascending.
                Assert.Equal(SortIndicator.Ascending, w.List.DisplayLayout.Bands[0].Columns["ID"].SortIndicator);
            });
        }

        [Fact]
        public void ShipmentLinesShowNewestPackFirstAndTheirSortIndicator()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'ShipDtl'");
                Assert.Equal("Shipment List", w.List.Text);
                Assert.Equal("Send as Equipment", w.Caption("Checkbox01"));
                // The dialog was still given the default sort "ID", yet the test expects pack
                // numbers in Character01 to show descending.
                Assert.Equal(SortIndicator.Descending, w.List.DisplayLayout.Bands[0].Columns["Character01"].SortIndicator);
                // Packs are stored as strings; parsing makes the order check numeric, so 10, 9, 2
                // passes where string order would put 9 before 10.
                int[] packs = w.Rows.Cast<DataRowView>().Select(r => int.Parse((string)r["Character01"])).ToArray();
                Assert.Equal(packs.OrderByDescending(p => p), packs);

                // An explicit sort column overrides the shipment default and is expected ascending
                // in default string order.
                w.Search("TableName = 'ShipDtl'", "Character03");
                Assert.Equal(SortIndicator.Ascending, w.List.DisplayLayout.Bands[0].Columns["Character03"].SortIndicator);
                string[] customers = w.Rows.Cast<DataRowView>().Select(r => (string)r["Character03"]).ToArray();
                Assert.Equal(customers.OrderBy(c => c), customers);
            });
        }

        [Fact]
        public void ASearchThatFindsNothingOrCannotBeReadKeepsThePreviousLayout()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Customer'");
                int customers = w.Rows.Count;
                // An incomplete where clause: the rows already shown must stay and the last
                // dialog's Text must end with "Exception".
                w.Search("TableName = ");
                Assert.Equal(customers, w.Rows.Count);
                Assert.EndsWith("Exception", w.Shown.Last().Text);

                // A clause that matches nothing empties the rows but keeps the Customer caption
                // and toggle choices.
                w.Search("TableName = 'Nothing'");
                Assert.Empty(w.Rows);
                Assert.Equal("Customer List", w.List.Text);
                Assert.Equal(new[] { "SyncToFSA" }, ToggleChoices(w));
            });
        }

        [Fact]
        public void TheColumnsTabFollowsTheRowChosenInTheGridTreeOrNavigation()
        {
            Workbench.Run(w =>
            {
                w.Search("TableName = 'Part'");
                // Making row 2 current should refill the Columns tab with one row per field of
                // that record, each carrying the record's ID.
                w.Select(2);
                DataView fields = (DataView)w.Columns.DataSource;
                Assert.Equal(w.Value("Character01"), fields.Cast<DataRowView>().Single(r => (string)r["ColumnName"] == "PartNum")["ColumnValue"]);
                Assert.All(fields.Cast<DataRowView>(), r => Assert.Equal(w.Value("ID"), r["ID"]));

                TreeView tree = w.Tree.EpiTreeView;
                tree.SelectedNode = tree.Nodes[0].Nodes[4];
                // Pumping messages lets the tree's selection handler move the position before Row
                // is read; child node 4 maps to row 4.
                w.Idle();
                Assert.Equal(4, w.Row);
                // The form's single EpiUltraComboPlus is used as the record navigator; choosing
                // index 3 should move the position to row 3.
                ComboBox nav = Workbench.All(w.Form).OfType<EpiUltraComboPlus>().Single().EpiCombo;
                nav.SelectedIndex = 3;
                w.Idle();
                Assert.Equal(3, w.Row);
                // Comparing as strings keeps the check independent of the two ID values' boxed
                // types.
                Assert.Equal(w.Value("ID").ToString(), fields.Cast<DataRowView>().First()["ID"].ToString());
            });
        }
    }
}
