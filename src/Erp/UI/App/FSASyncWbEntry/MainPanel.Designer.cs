//------------------------------------------------------------
// MainPanel designer code
//------------------------------------------------------------

namespace Erp.UI.App.FSASyncWbEntry
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    using Ice.Lib.Framework;
    using Ice.Lib.Searches;
    using System.Collections.Generic;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;
    using Erp.UI.Controls.Combos;
    
    
	/// <summary>
	/// MainPanel for FSASyncWbEntry.
	/// </summary>
	public partial class MainPanel : EpiDockManagerPanel
	{
		// Form level vars
        
        
        public ListPanel listPanel1;
        
        // NOTE: Above are visual controls required on FormActivate
        // ===========================================================================
		
        
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        
        private ColumnsPanel columnsPanel1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        
        // Required For Windows Form Designer support
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MainPanel()
        {
            // Call Windows.Forms designer support method
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            
            // Pass indication to base class
            base.Dispose( disposing );
        }
        
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("eceb4b81-c928-484d-b02c-ec4b4cbffb75"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("17991e93-6f22-4293-9c00-af276a9f67a5"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("eceb4b81-c928-484d-b02c-ec4b4cbffb75"), -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("918e2e03-87dd-4319-80b5-5077ea120469"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("eceb4b81-c928-484d-b02c-ec4b4cbffb75"), -1);
            this.listPanel1 = new Erp.UI.App.FSASyncWbEntry.ListPanel();
            this.columnsPanel1 = new Erp.UI.App.FSASyncWbEntry.ColumnsPanel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007Ribbon;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dockAreaPane1
            // 
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.listPanel1;
            dockableControlPane1.Key = "listPanel1";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(64, 232, 520, 352);
            dockableControlPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Size = new System.Drawing.Size(448, 314);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockableControlPane2.Control = this.columnsPanel1;
            dockableControlPane2.Key = "columnsPanel1";
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(116, 20, 426, 264);
            dockableControlPane2.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2});
            dockAreaPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.Size = new System.Drawing.Size(629, 393);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(448, 100);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            // 
            // listPanel1
            // 
            this.listPanel1.AutoScroll = true;
            this.listPanel1.EpiGuid = "5bc5702d-bf5b-4bcd-8555-a5be760a5449";
            this.listPanel1.EpiTabIndex = 1;
            this.listPanel1.Location = new System.Drawing.Point(0, 2);
            this.listPanel1.Name = "listPanel1";
            this.listPanel1.Size = new System.Drawing.Size(629, 367);
            this.listPanel1.TabDockManager = this.baseDockManager;
            this.listPanel1.TabIndex = 1;
            // 
            // columnsPanel1
            // 
            this.columnsPanel1.AutoScroll = true;
            this.columnsPanel1.EpiGuid = "25f22cd5-08d0-4785-92ec-89a1cc880896";
            this.columnsPanel1.Location = new System.Drawing.Point(0, 2);
            this.columnsPanel1.Name = "columnsPanel1";
            this.columnsPanel1.Size = new System.Drawing.Size(448, 302);
            this.columnsPanel1.TabIndex = 10033;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Controls.Add(this.dockableWindow3);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(629, 393);
            this.windowDockingArea1.TabIndex = 10032;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.listPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 24);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(629, 369);
            this.dockableWindow1.TabIndex = 10033;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.columnsPanel1);
            this.dockableWindow3.Location = new System.Drawing.Point(-10000, 24);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.baseDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(448, 304);
            this.dockableWindow3.TabIndex = 10034;
            // 
            // MainPanel
            // 
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(629, 393);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
