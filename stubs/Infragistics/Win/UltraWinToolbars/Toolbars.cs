// Stand-in for the commercial control suite's toolbars manager (see README): a small working replacement over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, ImageAndText, TextOnlyInMenus }

    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }

    public enum DropDownArrowStyle { Standard, Segmented, None }

    public enum DockedPosition { Left, Right, Top, Bottom }

    /// <summary>Holds one appearance (large or small images of a tool).</summary>
    public class AppearanceHolder
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>Properties shared by every instance of a tool; taken from the root tool.</summary>
    public class SharedProps
    {
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public Shortcut Shortcut { get; set; }
        /// <summary>
        /// DisplayStyle and both appearance holders are stored but never read in this stub, so
        /// tools show only text, whereas the Infragistics manager draws tool images according to
        /// these settings.
        /// </summary>
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
    }

    /// <summary>Properties of one placement of a tool.</summary>
    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    /// <summary>A tool; the manager's Tools hold the roots, toolbars and menus hold instances.</summary>
    public abstract class ToolBase
    {
        protected ToolBase(string key) { Key = key; }

        public string Key { get; }
        public SharedProps SharedPropsInternal { get; } = new SharedProps();
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    /// <summary>A button that stays checked after a click.</summary>
    public class StateButtonTool : ToolBase
    {
        /// <summary>
        /// The option set key is ignored in this stub, so state buttons that share a key are not
        /// made mutually exclusive as they are in Infragistics, where checking one button of an
        /// option set unchecks the others.
        /// </summary>
        public StateButtonTool(string key, string optionSetKey) : base(key) { }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    /// <summary>A drop-down menu of tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }

        public ToolsCollection Tools { get; } = new ToolsCollection();
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
    }

    /// <summary>Hosts the container's control named ControlName.</summary>
    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }

        public string ControlName { get; set; }
    }

    /// <summary>A list of tools that can also be looked up by key.</summary>
    public class ToolsCollection : List<ToolBase>
    {
        public ToolBase this[string key] => Find(t => t.Key == key);

        public bool Exists(string key) => this[key] != null;
    }

    /// <summary>A toolbar, shown as one strip in DockedRow, DockedColumn order.</summary>
    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }

        public string Key { get; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
        public ToolsCollection Tools => NonInheritedTools;
    }

    public class ToolbarsCollection : List<UltraToolbar>
    {
        public UltraToolbar this[string key] => Find(t => t.Key == key);
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }

        public ToolBase Tool { get; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>Keeps the tools and toolbars and builds ToolStrips for them in its Top dock area.</summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> areas = new List<UltraToolbarsDockArea>();
        private readonly Dictionary<string, Control> hosted = new Dictionary<string, Control>();

        public UltraToolbarsManager(IContainer container) { container.Add(this); }

        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarsCollection Toolbars { get; } = new ToolbarsCollection();
        public ToolsCollection Tools { get; } = new ToolsCollection();

        public event ToolClickEventHandler ToolClick;

        internal void Register(UltraToolbarsDockArea area)
        {
            if (!areas.Contains(area))
                areas.Add(area);
        }

        public void BeginInit() { }

        public void EndInit() { Rebuild(); }

        /// <summary>Replaces the strips of the Top dock area with one strip per toolbar.</summary>
        public void Rebuild()
        {
            // Only the Top dock area is ever filled in this stub, so every toolbar ends up there
            // whatever side it would dock to under the Infragistics manager.
            var area = areas.FirstOrDefault(a => a.DockedPosition == DockedPosition.Top);
            if (area == null)
                return;
            var strips = new List<ToolStrip>();
            MenuStrip menu = null;
            // One strip per toolbar: captions shown as text take more room than a shared row has.
            foreach (var bar in Toolbars.OrderBy(t => t.DockedRow).ThenBy(t => t.DockedColumn))
            {
                bool isMenu = bar.NonInheritedTools.All(t => t is PopupMenuTool);
                var strip = isMenu ? new MenuStrip() : new ToolStrip();
                if (menu == null)
                    menu = strip as MenuStrip;
                AddItems(strip.Items, bar.NonInheritedTools, isMenu);
                strip.Dock = DockStyle.Top;
                strips.Add(strip);
            }
            area.SuspendLayout();
            area.Controls.Clear();
            for (int i = strips.Count - 1; i >= 0; i--)
                area.Controls.Add(strips[i]);
            area.Height = strips.Sum(s => s.PreferredSize.Height);
            area.ResumeLayout();
            if (DockWithinContainer is Form form && menu != null)
                form.MainMenuStrip = menu;
        }

        private ToolBase Root(ToolBase instance) => Tools[instance.Key] ?? instance;

        private void AddItems(ToolStripItemCollection items, IEnumerable<ToolBase> instances, bool inMenu)
        {
            foreach (var instance in instances)
            {
                var root = Root(instance);
                if (!root.SharedPropsInternal.Visible)
                    continue;
                var item = CreateItem(instance, root, inMenu);
                if (item == null)
                    continue;
                if (instance.InstanceProps.IsFirstInGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                items.Add(item);
            }
        }

        private ToolStripItem CreateItem(ToolBase instance, ToolBase root, bool inMenu)
        {
            string text = root.SharedPropsInternal.Caption;
            if (string.IsNullOrEmpty(text))
                text = root.Key.EndsWith("Tool") ? root.Key.Substring(0, root.Key.Length - 4) : root.Key;
            if (instance is PopupMenuTool popup)
            {
                var drop = inMenu ? new ToolStripMenuItem(text) : (ToolStripDropDownItem)new ToolStripDropDownButton(text);
                AddItems(drop.DropDownItems, ((root as PopupMenuTool) ?? popup).Tools, true);
                return drop;
            }
            if (instance is ControlContainerTool container)
            {
                var control = FindControl(container.ControlName ?? (root as ControlContainerTool)?.ControlName);
                if (control == null)
                    return null;
                control.Visible = true;
                return new ToolStripControlHost(control);
            }
            bool state = instance is StateButtonTool;
            ToolStripItem item;
            if (inMenu)
            {
                var menuItem = new ToolStripMenuItem(text) { CheckOnClick = state };
                if (root.SharedPropsInternal.Shortcut != Shortcut.None)
                    menuItem.ShortcutKeys = (Keys)root.SharedPropsInternal.Shortcut;
                item = menuItem;
            }
            else
            {
                item = new ToolStripButton(text) { CheckOnClick = state };
            }
            item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(root));
            return item;
        }

        private Control FindControl(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (!hosted.TryGetValue(name, out var control))
                control = DockWithinContainer?.Controls.Find(name, true).FirstOrDefault();
            if (control != null && !hosted.ContainsKey(name))
            {
                // The host sizes the control by its preferred size: keep the designer's size.
                control.MinimumSize = control.Size;
                hosted[name] = control;
            }
            return control;
        }
    }

    /// <summary>The panel a toolbars manager puts its strips into, docked to one side of the container.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public DockedPosition DockedPosition
        {
            get => dockedPosition;
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left
                    : value == DockedPosition.Right ? DockStyle.Right
                    : value == DockedPosition.Top ? DockStyle.Top : DockStyle.Bottom;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get => toolbarsManager;
            set
            {
                toolbarsManager = value;
                value?.Register(this);
            }
        }
    }
}
