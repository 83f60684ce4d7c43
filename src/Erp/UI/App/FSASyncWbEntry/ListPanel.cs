/*
 * Lays out a panel whose grid shows the FSATable rows of a local dataset. Above the grid, a group
 * holds sync-all, unsync-all and toggle buttons with a column picker. A separate Process button
 * and an installation-type combo bound to Character05 sit beside the group.
 */
using System.Windows.Forms;
using Ice.Lib.Framework;
using Ice;

namespace Erp.UI.App.FSASyncWbEntry
{
    public class ListPanel : EpiBasePanel
    {
        public Ice.Lib.Framework.EpiUltraGrid grdList;
        private Erp.BO.FSASyncWbDataSet fsaSyncWbDataSet1;
        private EpiButton btnSyncAllToFSA;
        private EpiButton btnProcess;
        public Ice.Lib.Framework.EpiUltraCombo cmbToggleColumn;
        private Ice.Lib.Framework.EpiLabel lblToggleAll;
        private Ice.Lib.Framework.EpiButton btnToggle;
        private Ice.Lib.Framework.EpiButton btnUnSyncAllToFSA;
        private EpiGroupBox grpAction;
        public Erp.UI.Controls.Combos.FSAInstallationTypeCombo cbFSAInstallationType;
        private System.ComponentModel.IContainer components;

        public ListPanel()
        {
            // This call is required by the designer.
            InitializeComponent();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Read-only access to the same grid that the public grdList field holds.
        /// </summary>
        public EpiUltraGrid GrdList
        {
            get {
                return grdList;
            }
        }

        /// <summary>
        /// TableName and Checkbox01 take their header settings from resources, and the grid updates
        /// its data on each cell change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FSATable", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListPanel));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TableName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Character01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Character02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Character03");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Character04");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checkbox01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checkbox02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checkbox03");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortChar01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortChar02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Character05");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checkbox04");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Decimal01");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Decimal02");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FSATableToFSAColumn");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            this.grdList = new Ice.Lib.Framework.EpiUltraGrid();
            this.fsaSyncWbDataSet1 = new Erp.BO.FSASyncWbDataSet();
            this.btnSyncAllToFSA = new Ice.Lib.Framework.EpiButton();
            this.btnProcess = new Ice.Lib.Framework.EpiButton();
            this.cmbToggleColumn = new Ice.Lib.Framework.EpiUltraCombo();
            this.lblToggleAll = new Ice.Lib.Framework.EpiLabel();
            this.btnToggle = new Ice.Lib.Framework.EpiButton();
            this.btnUnSyncAllToFSA = new Ice.Lib.Framework.EpiButton();
            this.grpAction = new Ice.Lib.Framework.EpiGroupBox();
            this.cbFSAInstallationType = new Erp.UI.Controls.Combos.FSAInstallationTypeCombo();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsaSyncWbDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbToggleColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAction)).BeginInit();
            this.grpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFSAInstallationType)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdList.BaseCurrencyCols = new string[0];
            this.grdList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.grdList.DataMember = "FSATable";
            this.grdList.DataSource = this.fsaSyncWbDataSet1;
            this.grdList.DisabledColumns = new string[0];
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Hidden = true;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn1.Header");
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn9.Header.VisiblePosition = 7;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn8.Header");
            ultraGridColumn9.ForceApplyResources = "Header";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn12.Header.VisiblePosition = 14;
            ultraGridColumn13.Header.VisiblePosition = 15;
            ultraGridColumn14.Header.VisiblePosition = 16;
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn17.Header.VisiblePosition = 10;
            ultraGridColumn18.Header.VisiblePosition = 11;
            ultraGridColumn19.Header.VisiblePosition = 12;
            ultraGridColumn20.Header.VisiblePosition = 18;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 19;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn1.Header.VisiblePosition = 20;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn1});
            this.grdList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdList.DisplayLayout.MaxBandDepth = 1;
            this.grdList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdList.DocCurrencyCols = new string[0];
            this.grdList.EpiBinding = "FSASyncWb";
            this.grdList.EpiGuid = "1dac55de-1385-491f-9a05-8bd30d046970";
            this.grdList.Location = new System.Drawing.Point(3, 70);
            this.grdList.Name = "grdList";
            this.grdList.PreserveColSettings = new string[0];
            this.grdList.Size = new System.Drawing.Size(704, 345);
            this.grdList.TabIndex = 20;
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            // 
            // fsaSyncWbDataSet1
            // 
            this.fsaSyncWbDataSet1.DataSetName = "FSASyncWbDataSet";
            this.fsaSyncWbDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnSyncAllToFSA
            // 
            this.btnSyncAllToFSA.DBColumn = "SyncAll";
            this.btnSyncAllToFSA.EpiBinding = "FSASyncWb.SyncAll";
            this.btnSyncAllToFSA.EpiGuid = "90ea840a-f9c1-4527-b466-fbecd9716170";
            this.btnSyncAllToFSA.Location = new System.Drawing.Point(12, 25);
            this.btnSyncAllToFSA.Name = "btnSyncAllToFSA";
            this.btnSyncAllToFSA.Size = new System.Drawing.Size(88, 22);
            this.btnSyncAllToFSA.TabIndex = 21;
            resources.ApplyResources(this.btnSyncAllToFSA, "btnSyncAllToFSA");
            // 
            // btnProcess
            // 
            this.btnProcess.DBColumn = "Process";
            this.btnProcess.EpiBinding = "FSASyncWb.Process";
            this.btnProcess.EpiGuid = "86776bf2-2c96-42b6-939a-309166c04cea";
            this.btnProcess.Location = new System.Drawing.Point(552, 28);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(88, 22);
            this.btnProcess.TabIndex = 22;
            resources.ApplyResources(this.btnProcess, "btnProcess");
            // 
            // cmbToggleColumn
            // 
            this.cmbToggleColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand2.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbToggleColumn.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbToggleColumn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.cmbToggleColumn.EpiGuid = "71395a43-0a30-448c-966c-7a362e3fde13";
            this.cmbToggleColumn.EpiLabel = "lblToggleAll";
            this.cmbToggleColumn.Location = new System.Drawing.Point(295, 25);
            this.cmbToggleColumn.Name = "cmbToggleColumn";
            this.cmbToggleColumn.RetrieveOnActivate = false;
            this.cmbToggleColumn.Size = new System.Drawing.Size(99, 22);
            this.cmbToggleColumn.TabIndex = 23;
            resources.ApplyResources(this.cmbToggleColumn, "cmbToggleColumn");
            // 
            // lblToggleAll
            // 
            resources.ApplyResources(appearance2, "appearance1");
            this.lblToggleAll.Appearance = appearance2;
            this.lblToggleAll.EpiGuid = "a3b6a5ce-21b2-42d2-8deb-de1f3a6d8fed";
            this.lblToggleAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblToggleAll.Location = new System.Drawing.Point(202, 25);
            this.lblToggleAll.Name = "lblToggleAll";
            this.lblToggleAll.Size = new System.Drawing.Size(87, 20);
            this.lblToggleAll.TabIndex = 24;
            resources.ApplyResources(this.lblToggleAll, "lblToggleAll");
            // 
            // btnToggle
            // 
            this.btnToggle.DBColumn = "Toggle";
            this.btnToggle.EpiBinding = "FSASyncWb.Toggle";
            this.btnToggle.EpiGuid = "96cb9672-5f6c-4769-b0c2-1f10acaa876e";
            this.btnToggle.Location = new System.Drawing.Point(400, 25);
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(88, 22);
            this.btnToggle.TabIndex = 25;
            resources.ApplyResources(this.btnToggle, "btnToggle");
            // 
            // btnUnSyncAllToFSA
            // 
            this.btnUnSyncAllToFSA.DBColumn = "UnSyncAll";
            this.btnUnSyncAllToFSA.EpiBinding = "FSASyncWb.UnSyncAll";
            this.btnUnSyncAllToFSA.EpiGuid = "92c5ccf9-c492-48c1-8a66-57c339ebee79";
            this.btnUnSyncAllToFSA.Location = new System.Drawing.Point(117, 25);
            this.btnUnSyncAllToFSA.Name = "btnUnSyncAllToFSA";
            this.btnUnSyncAllToFSA.Size = new System.Drawing.Size(88, 22);
            this.btnUnSyncAllToFSA.TabIndex = 26;
            resources.ApplyResources(this.btnUnSyncAllToFSA, "btnUnSyncAllToFSA");
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.btnSyncAllToFSA);
            this.grpAction.Controls.Add(this.btnUnSyncAllToFSA);
            this.grpAction.Controls.Add(this.cmbToggleColumn);
            this.grpAction.Controls.Add(this.btnToggle);
            this.grpAction.Controls.Add(this.lblToggleAll);
            this.grpAction.EpiGuid = "0c9d6f09-0400-416d-8fa8-576b8afadbc9";
            this.grpAction.Location = new System.Drawing.Point(3, 3);
            this.grpAction.Name = "grpAction";
            this.grpAction.Size = new System.Drawing.Size(511, 61);
            this.grpAction.TabIndex = 27;
            resources.ApplyResources(this.grpAction, "grpAction");
            // 
            // cbFSAInstallationType
            // 
            this.cbFSAInstallationType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cbFSAInstallationType.DBColumn = "Character05";
            ultraGridBand4.ColHeadersVisible = false;
            ultraGridBand4.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand4.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cbFSAInstallationType.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cbFSAInstallationType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.cbFSAInstallationType.EpiAltSearchMethod = null;
            this.cbFSAInstallationType.EpiBinding = "FSASyncWb.Character05";
            this.cbFSAInstallationType.EpiGuid = "a4fcf6f4-f656-4f8a-b91b-cbce8ec0408a";
            this.cbFSAInstallationType.Location = new System.Drawing.Point(271, 198);
            this.cbFSAInstallationType.Name = "cbFSAInstallationType";
            this.cbFSAInstallationType.Size = new System.Drawing.Size(168, 22);
            this.cbFSAInstallationType.TabIndex = 28;
            // 
            // ListPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.cbFSAInstallationType);
            this.Controls.Add(this.grpAction);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.grdList);
            this.EpiTabIndex = 1;
            this.Name = "ListPanel";
            this.Size = new System.Drawing.Size(710, 418);
            this.Controls.SetChildIndex(this.grdList, 0);
            this.Controls.SetChildIndex(this.btnProcess, 0);
            this.Controls.SetChildIndex(this.grpAction, 0);
            this.Controls.SetChildIndex(this.cbFSAInstallationType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsaSyncWbDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbToggleColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAction)).EndInit();
            this.grpAction.ResumeLayout(false);
            this.grpAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFSAInstallationType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
