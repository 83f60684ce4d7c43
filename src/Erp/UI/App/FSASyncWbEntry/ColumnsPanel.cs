/*
 * Lays out a panel holding one grid bound to the FSAColumn table of a local dataset. Of the grid's
 * eight columns, only ColumnName and ColumnValue stay visible.
 */
using System.Windows.Forms;
using Ice.Lib.Framework;

namespace Erp.UI.App.FSASyncWbEntry
{
	public class ColumnsPanel : EpiBasePanel
	{
		private Erp.BO.FSASyncWbDataSet fsaSyncWbDataSet1;
		public Ice.Lib.Framework.EpiUltraGrid grdList;
		private System.ComponentModel.IContainer components;

		public ColumnsPanel()
		{
			// This call is required by the designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only when it exists and disposal is managed, before base
			// cleanup.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FSAColumn", -1);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnsPanel));
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColumnID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TableName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColumnName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColumnValue");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
			this.fsaSyncWbDataSet1 = new Erp.BO.FSASyncWbDataSet();
			this.grdList = new Ice.Lib.Framework.EpiUltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.fsaSyncWbDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
			this.SuspendLayout();
			// 
			// fsaSyncWbDataSet1
			// 
			this.fsaSyncWbDataSet1.DataSetName = "FSASyncWbDataSet";
			this.fsaSyncWbDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// grdList
			// 
			this.grdList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdList.BaseCurrencyCols = new string[0];
			this.grdList.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.grdList.DataMember = "FSAColumn";
			this.grdList.DataSource = this.fsaSyncWbDataSet1;
			this.grdList.DisabledColumns = new string[0];
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 5;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn13.Header.VisiblePosition = 1;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn3.Header.VisiblePosition = 6;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.Header.VisiblePosition = 2;
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn6.Header.VisiblePosition = 7;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.Header.VisiblePosition = 8;
			ultraGridColumn7.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn13,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
			this.grdList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdList.DisplayLayout.MaxBandDepth = 1;
			this.grdList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdList.DocCurrencyCols = new string[0];
			this.grdList.EpiBinding = "Columns";
			this.grdList.EpiGuid = "0d933888-8999-4189-87c9-2f0b316e05ab";
			this.grdList.Location = new System.Drawing.Point(3, 3);
			this.grdList.Name = "grdList";
			this.grdList.PreserveColSettings = new string[0];
			this.grdList.Size = new System.Drawing.Size(607, 381);
			this.grdList.TabIndex = 21;
			resources.ApplyResources(this.grdList, "grdList");
			this.grdList.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
			// 
			// ColumnsPanel
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.grdList);
			this.Name = "ColumnsPanel";
			this.Size = new System.Drawing.Size(613, 387);
			this.Controls.SetChildIndex(this.grdList, 0);
			((System.ComponentModel.ISupportInitialize)(this.fsaSyncWbDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
