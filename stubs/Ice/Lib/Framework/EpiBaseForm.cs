// Stand-in for the ERP client framework's form, launcher and shell hooks (see README).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
    public class Win2WebArgs { }

    /// <summary>Runs a screen's data retrievals in order; this screen has none of its own.</summary>
    public class EpiRetrievalSequencer
    {
        public EpiRetrievalSequencer(EpiTransaction trans) { }
    }

    /// <summary>The host's image list, looked up by name.</summary>
    public static class EpiUIImages
    {
        public static ImageList SmallEnabledImages { get; } = new ImageList();
        public static int IndexOf(string name) { return SmallEnabledImages.Images.IndexOfKey(name); }
    }

    /// <summary>Creates a screen's transaction and form, runs the form, then disposes the transaction.</summary>
    public abstract class EpiBaseLaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        protected abstract void InitializeLaunch();

        public void Run()
        {
            InitializeLaunch();
            try
            {
                Application.Run(lForm);
            }
            finally
            {
                lTrans.Dispose();
            }
        }
    }

    /// <summary>
    /// A screen's form: loads its transaction, binds the Epi controls to the transaction's views on
    /// load and sends the tool clicks to the OnClick methods.
    /// </summary>
    public class EpiBaseForm : Form
    {
        private readonly EpiTransaction trans;

        public EpiBaseForm() { }

        public EpiBaseForm(IEpiTransaction trans)
        {
            this.trans = (EpiTransaction)trans;
            trans.TransactionLoad();
        }

        public string EpiGuid { get; set; }
        public object SearchName { get; set; }

        /// <summary>Takes the form's tools: adds Refresh and Clear and handles their clicks.</summary>
        protected void SetupToolbarImages(UltraToolbarsManager manager)
        {
            manager.ToolClick += (s, e) => ClickTool(e.Tool.Key);
            foreach (var tool in new[] { new ButtonTool("RefreshTool"), new ButtonTool("ClearTool") })
            {
                tool.SharedPropsInternal.Caption = tool.Key == "RefreshTool" ? "&Refresh" : "C&lear";
                manager.Tools.Add(tool);
                manager.Toolbars["Standard Tools"].NonInheritedTools.Add(new ButtonTool(tool.Key));
            }
            manager.Rebuild();
        }

        private void ClickTool(string key)
        {
            // A tool takes no focus: first commit what a grid cell is still editing, as leaving the cell does.
            foreach (DataGridView grid in AllControls(this).OfType<DataGridView>())
                grid.EndEdit();
            switch (key)
            {
                case "SaveTool": OnClickSave(); break;
                case "DeleteTool": OnClickDelete(); break;
                case "UndoTool": OnClickUndo(); break;
                case "NewTool": OnClickNew(); break;
                case "RefreshTool": OnClickRefresh(); break;
                case "ClearTool": OnClickClear(); break;
                case "PrimarySearchTool": OnClickSearch(new SearchOptions(SearchMode.ShowDialog)); break;
                case "ExitTool": Close(); break;
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            SetDisplay();
            OnFormLoad();
        }

        /// <summary>Binds each Epi control to the transaction's view its EpiBinding names.</summary>
        protected virtual void SetDisplay()
        {
            if (trans == null)
                return;
            foreach (IEpiBound bound in AllControls(this).OfType<IEpiBound>().ToList())
            {
                if (string.IsNullOrEmpty(bound.EpiBinding))
                    continue;
                string[] parts = bound.EpiBinding.Split('.');
                EpiDataView view;
                if (!trans.Views.TryGetValue(parts[0], out view))
                    continue;
                view.Bind(BindingContext);
                bound.Bind(trans, view, parts.Length > 1 ? parts[1] : null);
            }
            trans.NotifyAll();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            IEnumerable<Control> children = parent.Controls.Cast<Control>();
            var strip = parent as ToolStrip;
            if (strip != null)
                children = children.Union(strip.Items.OfType<ToolStripControlHost>().Select(h => h.Control));
            foreach (Control child in children)
            {
                yield return child;
                foreach (Control c in AllControls(child))
                    yield return c;
            }
        }

        protected virtual void OnFormLoad() { }
        protected virtual void OnClickSave() { }
        protected virtual void OnClickDelete() { }
        protected virtual void OnClickUndo() { }
        protected virtual void OnClickRefresh() { }
        protected virtual void OnClickClear() { }
        protected virtual void OnClickSearch(SearchOptions options) { }
        protected virtual void OnClickNew() { trans.OnGetNew(); }
    }
}
