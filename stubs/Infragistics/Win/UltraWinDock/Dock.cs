// Stand-in for the commercial control suite's dock manager (see README): a small working replacement over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win
{
    /// <summary>Base of the components that own controls on a form.</summary>
    public class UltraComponentControlManagerBase : Component
    {
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Office2007Ribbon, Office2003, VisualStudio, Flat }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum Location { Top, Bottom, Left, Right }

    public enum DockAreaLayoutStyle { FillContainer, Default }

    public enum ChildPaneStyle { Default, TabGroup, VerticalSplit, HorizontalSplit }

    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom, Floating }

    public class GroupSettings
    {
        public Location TabLocation { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public abstract class DockablePaneBase
    {
        public string Key { get; set; }
        public Size Size { get; set; }
        public PaneSettings Settings { get; } = new PaneSettings();
        public string Text { get; set; }
    }

    /// <summary>A docked area holding panes side by side or as tabs.</summary>
    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { }

        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public Size UnfilledSize { get; set; }
        public Guid DockedBefore { get; set; }
    }

    /// <summary>A pane showing one control.</summary>
    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid floatingParent, int floatingIndex, Guid dockedParent, int dockedIndex) { }

        internal TabPage Page { get; set; }

        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }

        /// <summary>True when the pane is not in a tab group or its tab is the selected one.</summary>
        public bool IsSelectedTab => Page == null || Page.Parent is TabControl tabs && tabs.SelectedTab == Page;
    }

    /// <summary>Keeps the dock areas; EndInit turns tab groups into TabControls.</summary>
    public class UltraDockManager : UltraComponentControlManagerBase, ISupportInitialize
    {
        public UltraDockManager() { }

        public UltraDockManager(IContainer container) { container.Add(this); }

        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public ContainerControl HostControl { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public bool ShowCloseButton { get; set; } = true;

        public DockableControlPane PaneFromControl(Control control) =>
            DockAreas.SelectMany(a => a.Panes).OfType<DockableControlPane>().FirstOrDefault(p => p.Control == control);

        public void BeginInit() { }

        /// <summary>Puts each tab group of two or more panes into a TabControl in its docking area.</summary>
        public void EndInit()
        {
            foreach (var area in DockAreas.Where(a => a.ChildPaneStyle == ChildPaneStyle.TabGroup))
            {
                var panes = area.Panes.OfType<DockableControlPane>().Where(p => p.Control?.Parent != null).ToList();
                if (panes.Count < 2)
                    continue;
                var dockingArea = panes[0].Control.Parent.Parent;
                var tabs = new TabControl { Dock = DockStyle.Fill };
                if (DefaultGroupSettings.TabLocation == Location.Bottom)
                    tabs.Alignment = TabAlignment.Bottom;
                foreach (var pane in panes)
                {
                    var window = pane.Control.Parent;
                    pane.Page = new TabPage(pane.Text);
                    window.Dock = DockStyle.Fill;
                    pane.Page.Controls.Add(window);
                    tabs.TabPages.Add(pane.Page);
                }
                dockingArea.Controls.Add(tabs);
                tabs.SelectedIndex = 0;
            }
        }
    }

    /// <summary>The area of the host that holds docked windows.</summary>
    public class WindowDockingArea : Panel
    {
        public UltraComponentControlManagerBase Owner { get; set; }
    }

    /// <summary>A window filling its area; its control fills it.</summary>
    public class DockableWindow : Panel
    {
        public DockableWindow() { Dock = DockStyle.Fill; }

        public UltraComponentControlManagerBase Owner { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.Dock = DockStyle.Fill;
            base.OnControlAdded(e);
        }
    }

    /// <summary>Place for unpinned tabs; not used, so it stays hidden.</summary>
    public class UnpinnedTabArea : Control
    {
        public UnpinnedTabArea() { Visible = false; }

        public UltraComponentControlManagerBase Owner { get; set; }
    }

    /// <summary>Place for auto-hidden panes; not used, so it stays hidden.</summary>
    public class AutoHideControl : Control
    {
        public AutoHideControl() { Visible = false; }

        public UltraComponentControlManagerBase Owner { get; set; }
    }
}
