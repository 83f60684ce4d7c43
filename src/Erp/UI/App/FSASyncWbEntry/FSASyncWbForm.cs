/*
 * Hosts a record grid and a tree view docked side by side, with toolbars and a status bar, and
 * sends each toolbar and grid action to the Transaction passed to the constructor. The constructor
 * hands the grid and its toggle combo to that transaction and wires the grid's insert, delete and
 * Escape key so they go through the transaction instead of the grid. Each search runs in
 * record-set mode against FSATable and then asks the transaction which data type came back:
 * "Part", "Customer" or "ShipDtl". It then relabels and shows or hides the same generic grid
 * columns (Character01, Checkbox01, Number01 and so on) for that type. Save pushes edits,
 * refreshes and notifies bound controls, and closing the form runs an update first, cancelling the
 * close if it fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Erp.UI;
using Erp.UI.App;
using Ice.Common;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
namespace Erp.UI.App.FSASyncWbEntry
{
    public class FSASyncWbForm : Ice.Lib.Framework.EpiBaseForm
    {
        #region Component Variables

        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager baseToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SonomaForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SonomaForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SonomaForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SonomaForm_Toolbars_Dock_Area_Bottom;
        public Ice.Lib.Framework.EpiTreeViewPanel epiTreeViewPanel1;
        private Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _SonomaFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _SonomaFormUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _SonomaFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _SonomaFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _SonomaFormAutoHideControl;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		
        private Ice.Lib.Framework.EpiRetrievalSequencer retrieverSet;
        private Ice.Lib.Framework.EpiUltraComboPlus navControl;
        private MainPanel mainPanel1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        /// <summary>
        /// Cast from the EpiTransaction given to the second constructor; every handler in the
        /// user-code region calls through it.
        /// </summary>
        private Transaction trans;

        #endregion
          
        #region Constructors

        public FSASyncWbForm(Ice.Lib.Framework.Win2WebArgs args)
        {
            InitializeComponent();


        }

        /// <summary>
        /// Order matters here: InitializeComponent must run first because the later lines reach
        /// into the panels, grid and status bar it creates, and the grid and combo are handed to
        /// trans just before InitCombos is called.
        /// </summary>
        public FSASyncWbForm(Ice.Lib.Framework.EpiTransaction iTrans) : base(iTrans)
        
        {
            InitializeComponent();

            // The cast throws InvalidCastException if iTrans is not a Transaction, so the form
            // cannot be built over another transaction type.
            trans = (Transaction) iTrans;
			// SearchName is taken from the adapter only when one exists; with no primary adapter
			// it keeps its inherited value.
			if(trans.PrimaryAdapter != null)
			{
				this.SearchName = trans.PrimaryAdapter.PrimarySearchForm;
			}
			// "sbpStatus" is the key given to the first of the four status panels in
			// InitializeComponent; the lookup depends on that key matching.
			trans.StatusPanel = this.baseStatusBar.Panels["sbpStatus"];
			
			//Setup Image Management
			
            this.SetupToolbarImages(this.baseToolbarsManager);
			// Tree nodes bind to FSASyncWb.ID, the same field navControl is bound to, so both
			// follow the same current row.
			this.epiTreeViewPanel1.EpiTreeView.EpiTreeBindings = new EpiTreeBinding [] {new EpiTreeBinding("FSASyncWb.ID",EpiUIImages.IndexOf("TreeViewNode"))};
			this.epiTreeViewPanel1.TreeImages = EpiUIImages.SmallEnabledImages;
			this.epiTreeViewPanel1.AllowDrop = true;
			this.navControl.EpiCombo.SetColumnFilter(new String [] { "ID"});
			// These three handlers replace the grid's own insert, Escape and delete handling with
			// calls into trans; Dispose removes them again.
			mainPanel1.listPanel1.GrdList.BeforeRowInsert +=  new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(beforeRowInsert);
			mainPanel1.listPanel1.GrdList.KeyDown +=  new System.Windows.Forms.KeyEventHandler(grid_KeyDown);
			mainPanel1.listPanel1.GrdList.BeforeRowsDeleted +=  new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(grid_BeforeRowsDeleted);
			// The caption set here is overwritten by each SetColumns method, which sets
			// Checkbox01's caption for the active data type.
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox01"].Header.Caption = "SyncToFSA";
			// TableName and ID are hidden once here; none of the SetColumns methods change their
			// Hidden flag, so they stay hidden in every layout.
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["TableName"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
			trans.grdList = mainPanel1.listPanel1.grdList;
			trans.cmbToggleColumn = mainPanel1.listPanel1.cmbToggleColumn;
			trans.InitCombos();
			
			this.retrieverSet = new EpiRetrievalSequencer(this.trans);
        }
		
		/// <summary>
		/// Handler removal is wrapped in try; if any removal throws, a message naming this form is
		/// shown and components are still disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                 /* Begin Events Deregistration */ 
	                 
    			try {
    				
    				mainPanel1.listPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
    				
    				mainPanel1.listPanel1.GrdList.BeforeRowInsert -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(beforeRowInsert);
    				
    				mainPanel1.listPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
    				
    				mainPanel1.listPanel1.GrdList.KeyDown -= new System.Windows.Forms.KeyEventHandler(grid_KeyDown);
    				
    				mainPanel1.listPanel1.GrdList.BeforeRowInsert -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(beforeRowInsert);
    			} catch {
    				EpiMessageBox.Show (EpiString.GetString("EventDeregError") + this.Name);
    			} 
                /* End Events Deregistration */ 
				

                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose runs whether or not disposing is true.
            base.Dispose(disposing);
        }
        #endregion

         #region Designer generated code
        /// <summary>
        /// Required method for Designer support. This method is required for the designer,
        /// please do not try and change it by hand.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (FSASyncWbForm));
            EpiStyleSettings epiStyleSettings = new EpiStyleSettings();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Navigation Toolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("logoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new Guid("380ff2ce-a7b3-4107-8cea-14f6e3ff5466"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new Guid("fed00ec8-6d11-4d4d-b994-660551080333"), new Guid("00000000-0000-0000-0000-000000000000"), -1, new Guid("380ff2ce-a7b3-4107-8cea-14f6e3ff5466"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new Guid("811f1476-c9d0-4968-9de4-c7b829f3617b"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new Guid("a662f961-2922-4afd-996c-7688cf68a06f"), new Guid("00000000-0000-0000-0000-000000000000"), -1, new Guid("811f1476-c9d0-4968-9de4-c7b829f3617b"), -1);
            this.epiTreeViewPanel1 = new Ice.Lib.Framework.EpiTreeViewPanel();
            this.mainPanel1 = new Erp.UI.App.FSASyncWbEntry.MainPanel();
            this.navControl = new Ice.Lib.Framework.EpiUltraComboPlus();
            this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.baseToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SonomaForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SonomaForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SonomaForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SonomaForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._SonomaFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._SonomaFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._SonomaFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._SonomaFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._SonomaFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize) this.baseStatusBar).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.baseToolbarsManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.baseDockManager).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.windowDockingArea2.SuspendLayout();
            this.SuspendLayout();
            this.epiTreeViewPanel1.EpiGuid = "e63c7692-83be-4f82-8d9e-3c4023f7af0d";
            this.epiTreeViewPanel1.EpiTreeBindings = null;
            this.epiTreeViewPanel1.HasSingleAttachNode = false;
            this.epiTreeViewPanel1.Location = new System.Drawing.Point(0, 18);
            this.epiTreeViewPanel1.Name = "epiTreeViewPanel1";
            componentResourceManager.ApplyResources(this.epiTreeViewPanel1, "epiTreeViewPanel1");
            this.epiTreeViewPanel1.Size = new System.Drawing.Size(192, 424);
            this.epiTreeViewPanel1.TabIndex = 0;
            this.epiTreeViewPanel1.TabStop = false;
            this.mainPanel1.AutoScroll = true;
            this.mainPanel1.EpiGuid = "1dff11bc-3024-4d17-acfc-b7af287e274b";
            this.mainPanel1.EpiSelectedSheet = null;
            this.mainPanel1.Location = new System.Drawing.Point(0, 18);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(712, 424);
            this.mainPanel1.TabIndex = 41;
            this.navControl.ChangesRows = true;
            this.navControl.EpiBinding = "FSASyncWb.ID";
            this.navControl.EpiGuid = "cb27bd11-f6d2-44a0-8686-16db4b4cd048";
            epiStyleSettings.ApplyToChildren = true;
            epiStyleSettings.StyleSetCategory = "EpiUltraComboPlus";
            this.navControl.EpiStyleSettings = epiStyleSettings;
            this.navControl.Location = new System.Drawing.Point(216, 392);
            this.navControl.Name = "navControl";
            this.navControl.Size = new System.Drawing.Size(287, 24);
            this.navControl.TabIndex = 36;
            this.navControl.TabStop = false;
            this.navControl.Visible = false;
            this.baseStatusBar.Location = new System.Drawing.Point(0, 492);
            this.baseStatusBar.Name = "baseStatusBar";
            ultraStatusPanel1.Key = "sbpStatus";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            componentResourceManager.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            ultraStatusPanel2.Key = "sbpCompany";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            componentResourceManager.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
            ultraStatusPanel3.Key = "sbpDate";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            componentResourceManager.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            ultraStatusPanel4.Key = "sbpTime";
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            componentResourceManager.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
            this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[4] {ultraStatusPanel1, ultraStatusPanel2, ultraStatusPanel3, ultraStatusPanel4});
            this.baseStatusBar.Size = new System.Drawing.Size(909, 20);
            this.baseStatusBar.TabIndex = 0;
            this.baseToolbarsManager.DesignerFlags = 1;
            this.baseToolbarsManager.DockWithinContainer = this;
            this.baseToolbarsManager.DockWithinContainerBaseType = typeof (EpiBaseForm);
            this.baseToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[7] {popupMenuTool1, popupMenuTool2, popupMenuTool3, popupMenuTool4, popupMenuTool5, popupMenuTool6, popupMenuTool7});
            componentResourceManager.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.FloatingSize = new System.Drawing.Size(210, 22);
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[8] {buttonTool1, popupMenuTool8, buttonTool2, buttonTool3, buttonTool4, buttonTool5, buttonTool6, buttonTool7});
            componentResourceManager.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar3.DockedColumn = 1;
            ultraToolbar3.DockedRow = 1;
            controlContainerTool1.ControlName = "navControl";
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[2] {buttonTool8, controlContainerTool1});
            componentResourceManager.ApplyResources(ultraToolbar3, "ultraToolbar3");
            this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[3] {ultraToolbar1, ultraToolbar2, ultraToolbar3});
            popupMenuTool9.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            componentResourceManager.ApplyResources(popupMenuTool9.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[5] {buttonTool9, buttonTool10, buttonTool11, buttonTool12, buttonTool13});
            popupMenuTool9.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool10.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            componentResourceManager.ApplyResources(popupMenuTool10.SharedPropsInternal, "popupMenuTool11.SharedPropsInternal");
            buttonTool15.InstanceProps.IsFirstInGroup = true;
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[4] {buttonTool14, buttonTool15, buttonTool16, buttonTool17});
            popupMenuTool10.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool11.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            componentResourceManager.ApplyResources(popupMenuTool11.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
            popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[1] {buttonTool18});
            popupMenuTool11.ForceApplyResources = "SharedPropsInternal";
            appearance1.Image = 0;
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = 0;
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            componentResourceManager.ApplyResources(buttonTool19.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool19.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = 2;
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = 2;
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            componentResourceManager.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            buttonTool20.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = 3;
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = 3;
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            componentResourceManager.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
            buttonTool21.SharedPropsInternal.Shortcut = Shortcut.CtrlDel;
            buttonTool21.ForceApplyResources = "SharedPropsInternal";
            componentResourceManager.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = 4;
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = 4;
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            componentResourceManager.ApplyResources(buttonTool23.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
            buttonTool23.SharedPropsInternal.Shortcut = Shortcut.CtrlX;
            buttonTool23.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = 5;
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = 5;
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            componentResourceManager.ApplyResources(buttonTool24.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
            buttonTool24.SharedPropsInternal.Shortcut = Shortcut.CtrlC;
            buttonTool24.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = 6;
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = 6;
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            componentResourceManager.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool25.SharedPropsInternal.Shortcut = Shortcut.CtrlV;
            buttonTool25.ForceApplyResources = "SharedPropsInternal";
            componentResourceManager.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            buttonTool26.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = 8;
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = 8;
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            componentResourceManager.ApplyResources(buttonTool27.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            buttonTool27.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = 7;
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = 7;
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            componentResourceManager.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            buttonTool28.SharedPropsInternal.Shortcut = Shortcut.CtrlShiftP;
            buttonTool28.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool12.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            componentResourceManager.ApplyResources(popupMenuTool12.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
            stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            popupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[6] {stateButtonTool1, buttonTool29, buttonTool30, buttonTool31, buttonTool32, buttonTool33});
            popupMenuTool12.ForceApplyResources = "SharedPropsInternal";
            componentResourceManager.ApplyResources(buttonTool34.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
            buttonTool34.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            componentResourceManager.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
            componentResourceManager.ApplyResources(buttonTool35.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
            buttonTool35.ForceApplyResources = "SharedPropsInternal";
            componentResourceManager.ApplyResources(buttonTool36.SharedPropsInternal, "buttonTool39.SharedPropsInternal");
            buttonTool36.ForceApplyResources = "SharedPropsInternal";
            componentResourceManager.ApplyResources(buttonTool37.SharedPropsInternal, "buttonTool40.SharedPropsInternal");
            buttonTool37.ForceApplyResources = "SharedPropsInternal";
            componentResourceManager.ApplyResources(buttonTool38.SharedPropsInternal, "buttonTool41.SharedPropsInternal");
            buttonTool38.ForceApplyResources = "SharedPropsInternal";
            appearance17.Image = componentResourceManager.GetObject("appearance17.Image");
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool39.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            componentResourceManager.ApplyResources(buttonTool40.SharedPropsInternal, "buttonTool43.SharedPropsInternal");
            buttonTool40.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool13.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            controlContainerTool2.ControlName = "navControl";
            componentResourceManager.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool14.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            componentResourceManager.ApplyResources(popupMenuTool14.SharedPropsInternal, "popupMenuTool15.SharedPropsInternal");
            popupMenuTool14.SharedPropsInternal.Visible = false;
            popupMenuTool14.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool15.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            componentResourceManager.ApplyResources(popupMenuTool15.SharedPropsInternal, "popupMenuTool16.SharedPropsInternal");
            popupMenuTool15.SharedPropsInternal.Visible = false;
            popupMenuTool15.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool16.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            componentResourceManager.ApplyResources(popupMenuTool16.SharedPropsInternal, "popupMenuTool17.SharedPropsInternal");
            popupMenuTool16.SharedPropsInternal.Visible = false;
            popupMenuTool16.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool17.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            popupMenuTool17.SharedPropsInternal.Visible = false;
            componentResourceManager.ApplyResources(buttonTool41.SharedPropsInternal, "buttonTool44.SharedPropsInternal");
            buttonTool41.SharedPropsInternal.Shortcut = Shortcut.CtrlZ;
            buttonTool41.ForceApplyResources = "SharedPropsInternal";
            this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[29] {popupMenuTool9, popupMenuTool10, popupMenuTool11, buttonTool19, buttonTool20, buttonTool21, buttonTool22, buttonTool23, buttonTool24, buttonTool25, buttonTool26, buttonTool27, buttonTool28, popupMenuTool12, buttonTool34, stateButtonTool2, buttonTool35, buttonTool36, buttonTool37, buttonTool38, buttonTool39, buttonTool40, popupMenuTool13, controlContainerTool2, popupMenuTool14, popupMenuTool15, popupMenuTool16, popupMenuTool17, buttonTool41});
            this._SonomaForm_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._SonomaForm_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._SonomaForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SonomaForm_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._SonomaForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 50);
            this._SonomaForm_Toolbars_Dock_Area_Left.Name = "_SonomaForm_Toolbars_Dock_Area_Left";
            this._SonomaForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 442);
            this._SonomaForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
            this._SonomaForm_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._SonomaForm_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._SonomaForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SonomaForm_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._SonomaForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(909, 50);
            this._SonomaForm_Toolbars_Dock_Area_Right.Name = "_SonomaForm_Toolbars_Dock_Area_Right";
            this._SonomaForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 442);
            this._SonomaForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
            this._SonomaForm_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._SonomaForm_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._SonomaForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SonomaForm_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._SonomaForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SonomaForm_Toolbars_Dock_Area_Top.Name = "_SonomaForm_Toolbars_Dock_Area_Top";
            this._SonomaForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(909, 50);
            this._SonomaForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
            this._SonomaForm_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._SonomaForm_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._SonomaForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SonomaForm_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._SonomaForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 492);
            this._SonomaForm_Toolbars_Dock_Area_Bottom.Name = "_SonomaForm_Toolbars_Dock_Area_Bottom";
            this._SonomaForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(909, 0);
            this._SonomaForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
            dockAreaPane1.DockedBefore = new Guid("811f1476-c9d0-4968-9de4-c7b829f3617b");
            dockableControlPane1.Control = this.epiTreeViewPanel1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(168, 64, 150, 150);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            componentResourceManager.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[1] {dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(192, 442);
            dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane2.Control = this.mainPanel1;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(360, 136, 624, 328);
            dockableControlPane2.Size = new System.Drawing.Size(425, 369);
            componentResourceManager.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[1] {dockableControlPane2});
            dockAreaPane2.Size = new System.Drawing.Size(712, 442);
            dockAreaPane2.UnfilledSize = new System.Drawing.Size(425, 363);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[2] {dockAreaPane1, dockAreaPane2});
            this.baseDockManager.HostControl = this;
            this.baseDockManager.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.FillContainer;
            this.baseDockManager.ShowCloseButton = false;
            this._SonomaFormUnpinnedTabAreaLeft.Dock = DockStyle.Left;
            this._SonomaFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            this._SonomaFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 50);
            this._SonomaFormUnpinnedTabAreaLeft.Name = "_SonomaFormUnpinnedTabAreaLeft";
            this._SonomaFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
            this._SonomaFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 442);
            this._SonomaFormUnpinnedTabAreaLeft.TabIndex = 6;
            this._SonomaFormUnpinnedTabAreaRight.Dock = DockStyle.Right;
            this._SonomaFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            this._SonomaFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(909, 50);
            this._SonomaFormUnpinnedTabAreaRight.Name = "_SonomaFormUnpinnedTabAreaRight";
            this._SonomaFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
            this._SonomaFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 442);
            this._SonomaFormUnpinnedTabAreaRight.TabIndex = 7;
            this._SonomaFormUnpinnedTabAreaTop.Dock = DockStyle.Top;
            this._SonomaFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            this._SonomaFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 50);
            this._SonomaFormUnpinnedTabAreaTop.Name = "_SonomaFormUnpinnedTabAreaTop";
            this._SonomaFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
            this._SonomaFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(909, 0);
            this._SonomaFormUnpinnedTabAreaTop.TabIndex = 8;
            this._SonomaFormUnpinnedTabAreaBottom.Dock = DockStyle.Bottom;
            this._SonomaFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            this._SonomaFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 492);
            this._SonomaFormUnpinnedTabAreaBottom.Name = "_SonomaFormUnpinnedTabAreaBottom";
            this._SonomaFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
            this._SonomaFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(909, 0);
            this._SonomaFormUnpinnedTabAreaBottom.TabIndex = 9;
            this._SonomaFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            this._SonomaFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._SonomaFormAutoHideControl.Name = "_SonomaFormAutoHideControl";
            this._SonomaFormAutoHideControl.Owner = this.baseDockManager;
            this._SonomaFormAutoHideControl.TabIndex = 10;
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 50);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(197, 442);
            this.windowDockingArea1.TabIndex = 31;
            this.dockableWindow1.Controls.Add(this.epiTreeViewPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(192, 442);
            this.dockableWindow1.TabIndex = 47;
            this.dockableWindow3.Controls.Add(this.mainPanel1);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.baseDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(712, 442);
            this.dockableWindow3.TabIndex = 48;
            this.windowDockingArea2.Controls.Add(this.dockableWindow3);
            this.windowDockingArea2.Dock = DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
            this.windowDockingArea2.Location = new System.Drawing.Point(197, 50);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.baseDockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(712, 442);
            this.windowDockingArea2.TabIndex = 42;
            this.ClientSize = new System.Drawing.Size(909, 512);
            this.Controls.Add(this._SonomaFormAutoHideControl);
            this.Controls.Add(this.navControl);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._SonomaFormUnpinnedTabAreaTop);
            this.Controls.Add(this._SonomaFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._SonomaFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._SonomaFormUnpinnedTabAreaRight);
            this.Controls.Add(this._SonomaForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SonomaForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SonomaForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.baseStatusBar);
            this.Controls.Add(this._SonomaForm_Toolbars_Dock_Area_Top);
            this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
            this.Name = nameof (FSASyncWbForm);
            this.StartPosition = FormStartPosition.CenterScreen;
            componentResourceManager.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize) this.baseStatusBar).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.baseToolbarsManager).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.baseDockManager).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.windowDockingArea2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Startup Main

        // The main entry point for the application.

        [STAThread]
        public static void Main()
        {
        }
        #endregion

        #region User Code

        /// <summary>
        /// A BusinessObjectException from OnGetNew is shown here; any other exception reaches the
        /// caller.
        /// </summary>
        private void GetNew()
        {
            try {
                // Called from beforeRowInsert after the current event has been set to
                // UpdateVirtual.
                trans.OnGetNew();
            } catch (Ice.Common.BusinessObjectException ex) {
                ExceptionBox.Show(ex);
            }
        }
        
        /// <summary>
        /// Every exception from OnUpdate reaches the caller, so it can tell that the save failed.
        /// </summary>
        private void UpdateData()
        {
            try {
                trans.OnUpdate();
            } catch {
                throw;
            }
        }
        
        /// <summary>
        /// Cancelling stops the grid from adding its own blank row. The new record comes from
        /// trans.OnGetNew instead, and the event is set to UpdateVirtual before that call is made.
        /// </summary>
        private void beforeRowInsert(object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e) 
        {
			//Cancel Auto-Insert Event
			e.Cancel = true;
			trans.SetCurrentEvent(TransactionEvent.UpdateVirtual);
			GetNew();
        }
		
        private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            
            // Escape in the grid runs the same Undo as the toolbar's Undo button; other keys pass
            // through untouched.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
                Undo();
            }
        }
        
        private void Undo()
        {
            // Errors of any type from OnUndo are shown here and not passed on, so a failed undo
            // leaves the form open and usable.
            try {
                trans.OnUndo();
            }catch (Exception ex) {
                ExceptionBox.Show(ex);
            }
        }
        
        protected override void OnClickUndo()
        {
            Undo();
        }

        /// <summary>
        /// The list is reloaded only after a save that went through, so a failed save keeps the
        /// pending edits; NotifyAll runs in finally, so bound controls are told to update either way.
        /// </summary>
        protected override void OnClickSave()
        {
            try {
                // Errors from OnUpdate reach this catch through UpdateData.
                UpdateData();
                trans.OnRefresh();
            } catch (Exception ex) { ExceptionBox.Show(ex);
            } finally {
                trans.NotifyAll();
            }
        }
        
        /// <summary>
        /// Failures from OnDelete are shown, and the record stays in place.
        /// </summary>
        protected override void OnClickDelete()
		{
			try {
                trans.OnDelete();
            }catch (Exception ex) {
                ExceptionBox.Show(ex);
            }
		}

        /// <summary>
        /// Searches in record-set mode against FSATable, then reshapes the shared grid columns for
        /// the data type the search returned. Any failure here is shown and the grid keeps its
        /// previous layout.
        /// </summary>
        protected override void OnClickSearch(Ice.Lib.Searches.SearchOptions options)
        {
            try
            {
                // Record-set mode with FSATable as the primary table is set on the caller's
                // options before the search is invoked, so these values override whatever the
                // options held.
                options.DataSetMode = DataSetMode.RecordSet;
                options.PrimaryTableName = "FSATable";
                
                // ID gets an ascending sort indicator before every search; the ShipDtl branch may
                // add a second indicator afterwards.
                this.mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ID"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                trans.OnInvokeSearch(options);
                // The toggle combo is made editable first and made read-only again only for
                // Customer and ShipDtl results. A Part result, or any type not listed here, leaves
                // it editable.
                mainPanel1.listPanel1.cmbToggleColumn.ReadOnly = false;
                // The data type is read from trans after the search, so the layout always matches
                // the rows just loaded. If the type matches none of the three strings, the grid
                // keeps its previous layout.
                if ("Part".Equals(trans.GetCurrentDataType())) {
                	SetColumnsForParts();
                } else if ("Customer".Equals(trans.GetCurrentDataType())) {
                    SetColumnsforCustomer();
                    this.mainPanel1.listPanel1.cmbToggleColumn.ReadOnly = true;
                } else if ("ShipDtl".Equals(trans.GetCurrentDataType())) {
                	SetColumnsforShipments();
                	this.mainPanel1.listPanel1.cmbToggleColumn.ReadOnly = true;
                	// For a ShipDtl search sorted by "ID", Character01 (captioned Pack) shows a
                	// descending indicator. Sorted by "Character03", that column shows ascending.
                	// Any other sort column leaves only the ID indicator from above.
                	if ("ID".Equals(options.SortByColumn)) {
                		this.mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character01"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                	} else if ("Character03".Equals(options.SortByColumn)) {
                		this.mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns[options.SortByColumn].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                	}
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

		/// <summary>
		/// Each layout method sets Hidden on every generic column it reuses except Character02,
		/// which none of them hides. Switching types therefore clears the previous type's visible
		/// columns.
		/// </summary>
		private void SetColumnsForParts()
		{
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character01"].Header.Caption = "PartNum";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character02"].Header.Caption = "Part Description";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character03"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character03"].Header.Caption = "Class Description";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character04"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character04"].Header.Caption = "Product Group Description";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character05"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character05"].Header.Caption = "Installation Type";
			// Parts is the only layout that shows all four checkbox columns and Decimal01.
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox01"].Header.Caption = "Sync To FSA";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox02"].Header.Caption = "Item";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox02"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox03"].Header.Caption = "Equipment";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox03"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox04"].Header.Caption = "Installation Required";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox04"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar01"].Header.Caption = "Class ID";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar02"].Header.Caption = "Product Group";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar02"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Number01"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Number02"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Decimal01"].Header.Caption = "Installation Price";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Decimal01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Decimal02"].Hidden = true;
			// Sets the grid's caption text; the tree root text changes with it so both name the
			// same list.
			mainPanel1.listPanel1.grdList.Text = "Part List";
			epiTreeViewPanel1.RootNodeText = "Parts";
			// Bound controls are notified after all caption and visibility changes, so they redraw
			// once against the finished layout.
			trans.NotifyAll();
		}
		
		/// <summary>
		/// Customer rows show Number01 as CustNum; this is the only layout that shows a Number
		/// column.
		/// </summary>
		private void SetColumnsforCustomer() 
		{
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character01"].Header.Caption = "Cust";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character02"].Header.Caption = "Customer Name";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character03"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character04"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character05"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox01"].Header.Caption = "Sync To FSA";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox02"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox03"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox04"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar01"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar02"].Header.Caption = "Customer Type";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar02"].Hidden = false;
			// In this layout the customer number is shown from Number01, while Character01 holds
			// the "Cust" value.
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Number01"].Header.Caption = "CustNum";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Number01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Number02"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Decimal01"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Decimal02"].Hidden = true;
			mainPanel1.listPanel1.grdList.Text = "Customer List";
			epiTreeViewPanel1.RootNodeText = "Customers";
			// The tree is redrawn so the new root text appears at once.
			epiTreeViewPanel1.Refresh();
			trans.NotifyAll();
		}

		/// <summary>
		/// Shipment rows reuse Checkbox01 and Checkbox02 for equipment and warranty flags, so
		/// Checkbox01 is captioned "Send as Equipment" here instead of "Sync To FSA".
		/// </summary>
		private void SetColumnsforShipments() 
		{
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character01"].Header.Caption = "Pack";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character02"].Header.Caption = "Line";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character02"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character03"].Header.Caption = "Customer";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character03"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character04"].Header.Caption = "Part";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character04"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character05"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox01"].Header.Caption = "Send as Equipment";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox02"].Header.Caption = "Warranty to FSA";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox02"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox03"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Checkbox04"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar01"].Header.Caption = "Warranty Code";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar01"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar02"].Header.Caption = "Line Type";
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["ShortChar02"].Hidden = false;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Number01"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Number01"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Number02"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Decimal01"].Hidden = true;
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Decimal02"].Hidden = true;
			mainPanel1.listPanel1.grdList.Text = "Shipment List";
			epiTreeViewPanel1.RootNodeText = "Shipments";
			epiTreeViewPanel1.Refresh();
			trans.NotifyAll();
		}

        protected override void OnClickRefresh()
        {
            // Any exception from OnRefresh reaches the caller of this override.
            trans.OnRefresh();
        }
        
        protected override void OnClickClear()
        {
            try {
                // Focus moves to the list only when the clear reports success and the list's pane
                // is the selected tab in mainPanel1's dock manager. Another tab in front keeps
                // focus.
                if (trans.OnClearDataSets())
                {
                    if (this.mainPanel1.baseDockManager.PaneFromControl(this.mainPanel1.listPanel1).IsSelectedTab)
                        this.mainPanel1.listPanel1.Focus();
                }
            } catch {
            }
        }
        
        private void grid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            try {
                // The grid's own removal is cancelled first, so rows leave the grid only through
                // trans. OnDelete is called once per event, whatever number of rows the grid was
                // about to delete.
                e.Cancel = true;
                trans.OnDelete();
            }catch (Exception ex) {
                ExceptionBox.Show(ex);
            }
        }

       private void SetupCombos() {
			// Character05 holds the installation type in the Parts layout; its cells are edited
			// through the cbFSAInstallationType value list.
			mainPanel1.listPanel1.grdList.DisplayLayout.Bands[0].Columns["Character05"].ValueList = this.mainPanel1.listPanel1.cbFSAInstallationType;
			// The combo control itself is hidden; the grid column shows its list.
			mainPanel1.listPanel1.cbFSAInstallationType.Visible = false;
		}

		protected override void SetDisplay() {
			// Base display setup runs before the value list is attached.
			base.SetDisplay();
			SetupCombos();
		}
        protected override void OnClosing(CancelEventArgs e)
        {
            // The event is marked OnClosing before the update so trans performs it as a closing
            // save.
            trans.SetCurrentEvent(TransactionEvent.OnClosing);
            try {
                // A false return from OnUpdate cancels the close. base.OnClosing runs only when
                // the update succeeds.
                if (!trans.OnUpdate())
                    e.Cancel = true;
                else
                    base.OnClosing(e);
            }catch (Ice.Common.BusinessObjectException) {
                // A BusinessObjectException also cancels the close without a message; any other
                // exception type reaches the caller.
                e.Cancel = true;
                return;
            }
        }

        protected override void OnFormLoad() {
			base.OnFormLoad();
			// The Parts layout is applied on load, so the grid shows part captions before any
			// search has run.
			SetColumnsForParts();
		}
            
		#endregion

    }
}
