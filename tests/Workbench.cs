/*
 * Runs every test script on one background STA thread fed by a blocking queue, so scripts execute
 * one at a time in arrival order and the calling test thread just waits. A queued job hooks
 * Application.Idle, starts the application, and on its first idle wraps the one open FSASyncWbForm
 * and runs the script inside the message loop, then undoes and closes the form if the script left
 * it open. Script failures travel back to the caller and are rethrown there. Each instance rebinds
 * the static EpiDialog.ShowModal hook to its own lists, and helpers reach private controls through
 * reflection and drive the grid through its protected handlers. Test parallelization is disabled
 * because all tests share that thread and hook.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Erp.UI.App.FSASyncWbEntry;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinGrid;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FSASyncWb.Tests
{
    /// <summary>
    /// Starts the workbench through Launch, as the shell does, on one UI thread, runs a script in it
    /// once it is idle, drops what the script left unsaved and closes it. Dialogs are answered by
    /// Answer and recorded in Shown.
    /// </summary>
    public class Workbench
    {
        /// <summary>
        /// Jobs run strictly one after another: the consumer calls each action to completion, and a
        /// job returns only once Launch().Run() has returned.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Workbench()
        {
            // Background, so the process can exit while the thread blocks on an empty queue; STA
            // is required for Windows Forms.
            var thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<Workbench> script)
        {
            // Written on the UI thread and read after done.Wait; error ?? ex keeps a script
            // failure over any later launch failure.
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    EventHandler idle = null;
                    // The handler unhooks itself first, because DoEvents inside the script raises
                    // further idle events that would otherwise run the script again.
                    idle = (s, e) =>
                    {
                        Application.Idle -= idle;
                        var bench = new Workbench(Application.OpenForms.OfType<FSASyncWbForm>().Single());
                        try { script(bench); }
                        catch (Exception ex) { error = ex; }
                        // Skipped when the script already closed the form.
                        if (!bench.Form.IsDisposed)
                        {
                            bench.Trans.OnUndo();
                            bench.Form.Close();
                        }
                    };
                    // Hooked before launching so it fires on the first idle of the launched
                    // message loop.
                    Application.Idle += idle;
                    new Ice.Lib.App.Launch().Run();
                }
                catch (Exception ex) { error = error ?? ex; }
                finally { done.Set(); }
            });
            // finally sets the event even when the job fails, so this wait cannot hang on an
            // exception; Capture keeps the script's original stack trace.
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public Workbench(FSASyncWbForm form)
        {
            Form = form;
            // Records each modal form and the text of its first Label in depth-first order, or
            // null when it has none, then lets Answer decide the result.
            EpiDialog.ShowModal = f => { Shown.Add(f); Messages.Add(All(f).OfType<Label>().FirstOrDefault()?.Text); return Answer(f); };
        }

        public FSASyncWbForm Form { get; }
        public List<Form> Shown { get; } = new List<Form>();
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// A field, so Search can swap it for one dialog and restore the default OK afterwards.
        /// </summary>
        public Func<Form, DialogResult> Answer = f => DialogResult.OK;

        /// <summary>
        /// Private fields are read by name through Field, so renaming them in the form breaks these
        /// properties.
        /// </summary>
        public Transaction Trans { get { return (Transaction)Field(Form, "trans"); } }
        public MainPanel Main { get { return (MainPanel)Field(Form, "mainPanel1"); } }
        public EpiUltraGrid List { get { return Main.listPanel1.grdList; } }
        public EpiUltraGrid Columns { get { return ((ColumnsPanel)Field(Main, "columnsPanel1")).grdList; } }
        public EpiTreeViewPanel Tree { get { return Form.epiTreeViewPanel1; } }
        public DataView Rows { get { return (DataView)List.DataSource; } }
        /// <summary>
        /// The position of the form's CurrencyManager for the bound view, shared by the grid, tree
        /// and navigator checks in the tests.
        /// </summary>
        public int Row { get { return ((CurrencyManager)Form.BindingContext[Rows]).Position; } }

        public static object Field(object o, string name)
        {
            // Searches public and non-public instance fields of the runtime type; private fields
            // declared on a base type are not found.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            // Pre-order walk: each control comes before its descendants.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        public static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                // Descends into drop-downs so nested menu entries are reachable by caption.
                var drop = item as ToolStripDropDownItem;
                if (drop != null)
                    foreach (ToolStripItem child in Items(drop.DropDownItems))
                        yield return child;
            }
        }

        public IEnumerable<ToolStripItem> Tools
        {
            get { return All(Form).OfType<ToolStrip>().SelectMany(s => Items(s.Items)); }
        }

        /// <summary>
        /// Processes pending messages so handlers queued by clicks or selection changes run before
        /// the script asserts.
        /// </summary>
        public void Idle() { Application.DoEvents(); }

        /// <summary>Clicks the first tool or menu item with that caption.</summary>
        public void Tool(string caption)
        {
            // Ampersands are stripped so mnemonic captions such as "&Save" match "Save".
            Tools.First(t => t.Text.Replace("&", "") == caption).PerformClick();
            Idle();
        }

        public Button Button(string text)
        {
            // Single requires exactly one button with that text inside the list panel.
            return All(Main.listPanel1).OfType<Button>().Single(b => b.Text == text);
        }

        public void Click(string button)
        {
            Button(button).PerformClick();
            Idle();
        }

        /// <summary>Searches with the toolbar's search tool and the dialog's where clause and sort.</summary>
        public void Search(string where, string sort = "ID")
        {
            // Only a SearchForm gets the clause and sort; any other dialog shown during the search
            // is just confirmed.
            Answer = f =>
            {
                var search = f as SearchForm;
                if (search == null)
                    return DialogResult.OK;
                search.WhereClause = where;
                search.SortByColumn = sort;
                return DialogResult.OK;
            };
            Tool("PrimarySearch");
            Answer = f => DialogResult.OK;
        }

        public void Select(int row)
        {
            // Column Character01 is used only as a cell to focus; changing CurrentCell moves the
            // row position.
            List.Grid.CurrentCell = Cell("Character01", row);
            Idle();
        }

        public DataGridViewCell Cell(string column, int row = -1)
        {
            // Columns are matched by bound property, not header; a negative row means the current
            // position.
            DataGridViewColumn col = List.Grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == column);
            return List.Grid[col.Index, row < 0 ? Row : row];
        }

        /// <summary>Clicks a check box cell of the current row, or of another, as a user does; it must be editable.</summary>
        public void Tick(string column, int row = -1)
        {
            DataGridViewCell cell = Cell(column, row);
            Assert.False(cell.ReadOnly, column + " is read only");
            List.Grid.CurrentCell = cell;
            // Invokes the protected handler to raise CellContentClick for that cell after making
            // it current.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(List.Grid, new object[] { new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex) });
            Idle();
        }

        /// <summary>Sends a key to the list grid as if pressed there.</summary>
        public void Key(Keys key)
        {
            // Invokes the protected OnKeyDown so the grid's key handling runs without real focus
            // or input.
            typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(List.Grid, new object[] { new KeyEventArgs(key) });
            Idle();
        }

        public bool Disabled(string column) { return Cell(column).ReadOnly; }

        /// <summary>
        /// Indexes the view by the currency position, which matches the view's row order.
        /// </summary>
        public object Value(string column) { return Rows[Row][column]; }

        public string Caption(string column) { return List.DisplayLayout.Bands[0].Columns[column].Header.Caption; }

        public bool Hidden(string column) { return List.DisplayLayout.Bands[0].Columns[column].Hidden; }

        /// <summary>
        /// Skips nulls recorded for dialogs that had no label.
        /// </summary>
        public string Message { get { return Messages.LastOrDefault(t => t != null); } }
    }
}
