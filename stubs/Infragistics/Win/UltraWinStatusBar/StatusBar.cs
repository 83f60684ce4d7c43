// Stand-in for the commercial control suite's status bar (see README): a small working replacement over System.Windows.Forms.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Automatic, Spring, Fixed }

    public enum PanelStyle { Text, Date, Time }

    /// <summary>One panel of the status bar, shown as a ToolStripStatusLabel.</summary>
    public class UltraStatusPanel
    {
        private string text = "";
        private PanelSizingMode sizingMode;
        private PanelStyle style;

        internal ToolStripStatusLabel Label { get; } = new ToolStripStatusLabel();

        public string Key { get; set; }

        /// <summary>Panel text; shown at once unless the style is Date or Time.</summary>
        public string Text
        {
            get => text;
            set { text = value; Show(); }
        }

        public PanelSizingMode SizingMode
        {
            get => sizingMode;
            set
            {
                sizingMode = value;
                Label.Spring = value == PanelSizingMode.Spring;
                Label.TextAlign = Label.Spring ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
            }
        }

        public PanelStyle Style
        {
            get => style;
            set { style = value; Show(); }
        }

        private void Show()
        {
            Label.Text = style == PanelStyle.Date ? DateTime.Now.ToShortDateString()
                : style == PanelStyle.Time ? DateTime.Now.ToShortTimeString() : text;
        }
    }

    /// <summary>The panels of a status bar; adding a panel adds its label to the bar.</summary>
    public class StatusPanelsCollection : Collection<UltraStatusPanel>
    {
        private readonly UltraStatusBar owner;

        internal StatusPanelsCollection(UltraStatusBar owner) { this.owner = owner; }

        public UltraStatusPanel this[string key] => this.FirstOrDefault(p => p.Key == key);

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (var panel in panels)
                Add(panel);
        }

        protected override void InsertItem(int index, UltraStatusPanel panel)
        {
            base.InsertItem(index, panel);
            owner.Items.Insert(index, panel.Label);
        }
    }

    /// <summary>A StatusStrip docked at the bottom whose items are the panels.</summary>
    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar()
        {
            Panels = new StatusPanelsCollection(this);
            Dock = DockStyle.Bottom;
        }

        public StatusPanelsCollection Panels { get; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
