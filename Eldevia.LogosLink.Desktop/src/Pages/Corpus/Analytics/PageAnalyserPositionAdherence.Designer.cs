namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	partial class PageAnalyserPositionAdherence
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel1 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel2 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel3 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel4 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel5 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel6 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel7 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel8 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel9 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel10 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
			DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
			DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel11 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel12 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel13 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel14 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.CustomAxisLabel customAxisLabel15 = new DevExpress.XtraCharts.CustomAxisLabel();
			DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView3 = new DevExpress.XtraCharts.BubbleSeriesView();
			DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.PointSeriesView pointSeriesView3 = new DevExpress.XtraCharts.PointSeriesView();
			DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tapArgumentationModels = new System.Windows.Forms.TabPage();
			this.paArgumentationModels = new System.Windows.Forms.Panel();
			this.splArgumentationModels = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
			this.tlArgumentationModels = new DevExpress.XtraTreeList.TreeList();
			this.tlcPosition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcOpposition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcOppositionRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcSupport = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcSupportRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcAdherence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcAdherenceRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcContentiousness = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcPolarisation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imglsMain = new System.Windows.Forms.ImageList(this.components);
			this.chaArgumentationModels = new DevExpress.XtraCharts.ChartControl();
			this.label1 = new System.Windows.Forms.Label();
			this.laArgumentationModelCount = new System.Windows.Forms.Label();
			this.tapAgencyModels = new System.Windows.Forms.TabPage();
			this.paAgencyModels = new System.Windows.Forms.Panel();
			this.splAgencyModels = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
			this.tlAgencyModels = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.coltreeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.chaAgencyModels = new DevExpress.XtraCharts.ChartControl();
			this.label4 = new System.Windows.Forms.Label();
			this.laAgencyModelCount = new System.Windows.Forms.Label();
			this.tapAggregated = new System.Windows.Forms.TabPage();
			this.splAggregated = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
			this.tlAggregated = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn22 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn24 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.coltreeListColumn81 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.chaAggregated = new DevExpress.XtraCharts.ChartControl();
			this.tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcThemeCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcPositionCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcAgentText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcAgentCentrality = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tsMain4 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuNav = new System.Windows.Forms.ToolStripButton();
			this.itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
			this.nudContentiousnessExponent = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.chkUseCogency = new System.Windows.Forms.CheckBox();
			this.chkUseArgumentationLoad = new System.Windows.Forms.CheckBox();
			this.chkWeightForSpeakerCount = new System.Windows.Forms.CheckBox();
			this.itpkTheme = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
			this.tlcAcceptability = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcPrevalence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
			this.pupSecondaryParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
			this.paResults.SuspendLayout();
			this.paMainParameters.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tapArgumentationModels.SuspendLayout();
			this.paArgumentationModels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splArgumentationModels)).BeginInit();
			this.splArgumentationModels.Panel1.SuspendLayout();
			this.splArgumentationModels.Panel2.SuspendLayout();
			this.splArgumentationModels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlArgumentationModels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaArgumentationModels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
			this.tapAgencyModels.SuspendLayout();
			this.paAgencyModels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splAgencyModels)).BeginInit();
			this.splAgencyModels.Panel1.SuspendLayout();
			this.splAgencyModels.Panel2.SuspendLayout();
			this.splAgencyModels.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlAgencyModels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAgencyModels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
			this.tapAggregated.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splAggregated)).BeginInit();
			this.splAggregated.Panel1.SuspendLayout();
			this.splAggregated.Panel2.SuspendLayout();
			this.splAggregated.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlAggregated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAggregated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bubbleSeriesView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).BeginInit();
			this.tsMain4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudContentiousnessExponent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itpkTheme.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pupSecondaryParameters
			// 
			this.pupSecondaryParameters.Controls.Add(this.chkWeightForSpeakerCount);
			this.pupSecondaryParameters.Controls.Add(this.chkUseArgumentationLoad);
			this.pupSecondaryParameters.Controls.Add(this.chkUseCogency);
			this.pupSecondaryParameters.Controls.Add(this.nudContentiousnessExponent);
			this.pupSecondaryParameters.Controls.Add(this.label2);
			this.pupSecondaryParameters.Size = new System.Drawing.Size(208, 93);
			// 
			// paResults
			// 
			this.paResults.Controls.Add(this.tabMain);
			this.paResults.Controls.SetChildIndex(this.tabMain, 0);
			this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
			// 
			// paMainParameters
			// 
			this.paMainParameters.Controls.Add(this.itpkTheme);
			this.paMainParameters.Controls.Add(this.itpkAgent);
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tapArgumentationModels);
			this.tabMain.Controls.Add(this.tapAgencyModels);
			this.tabMain.Controls.Add(this.tapAggregated);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(794, 515);
			this.tabMain.TabIndex = 2;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
			// 
			// tapArgumentationModels
			// 
			this.tapArgumentationModels.Controls.Add(this.paArgumentationModels);
			this.tapArgumentationModels.Location = new System.Drawing.Point(4, 24);
			this.tapArgumentationModels.Name = "tapArgumentationModels";
			this.tapArgumentationModels.Padding = new System.Windows.Forms.Padding(3);
			this.tapArgumentationModels.Size = new System.Drawing.Size(786, 487);
			this.tapArgumentationModels.TabIndex = 1;
			this.tapArgumentationModels.Text = "Argumentation models";
			this.tapArgumentationModels.UseVisualStyleBackColor = true;
			// 
			// paArgumentationModels
			// 
			this.paArgumentationModels.Controls.Add(this.splArgumentationModels);
			this.paArgumentationModels.Controls.Add(this.label1);
			this.paArgumentationModels.Controls.Add(this.laArgumentationModelCount);
			this.paArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paArgumentationModels.Location = new System.Drawing.Point(3, 3);
			this.paArgumentationModels.Name = "paArgumentationModels";
			this.paArgumentationModels.Size = new System.Drawing.Size(780, 481);
			this.paArgumentationModels.TabIndex = 2;
			// 
			// splArgumentationModels
			// 
			this.splArgumentationModels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splArgumentationModels.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
			this.splArgumentationModels.Location = new System.Drawing.Point(0, 18);
			this.splArgumentationModels.Name = "splArgumentationModels";
			this.splArgumentationModels.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splArgumentationModels.Panel1
			// 
			this.splArgumentationModels.Panel1.Controls.Add(this.tlArgumentationModels);
			// 
			// splArgumentationModels.Panel2
			// 
			this.splArgumentationModels.Panel2.Controls.Add(this.chaArgumentationModels);
			this.splArgumentationModels.Size = new System.Drawing.Size(780, 463);
			this.splArgumentationModels.SplitterDistance = 182;
			this.splArgumentationModels.TabIndex = 2;
			// 
			// tlArgumentationModels
			// 
			this.tlArgumentationModels.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPosition,
            this.tlcPrevalence,
            this.tlcAcceptability,
            this.tlcOpposition,
            this.tlcOppositionRelative,
            this.tlcSupport,
            this.tlcSupportRelative,
            this.tlcAdherence,
            this.tlcAdherenceRelative,
            this.tlcContentiousness,
            this.tlcPolarisation});
			this.tlArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlArgumentationModels.Location = new System.Drawing.Point(0, 0);
			this.tlArgumentationModels.MenuManager = this.bmanMain;
			this.tlArgumentationModels.Name = "tlArgumentationModels";
			this.tlArgumentationModels.OptionsBehavior.Editable = false;
			this.tlArgumentationModels.Size = new System.Drawing.Size(780, 182);
			this.tlArgumentationModels.StateImageList = this.imglsMain;
			this.tlArgumentationModels.TabIndex = 0;
			this.tlArgumentationModels.SelectionChanged += new System.EventHandler(this.tlArgumentationModels_SelectionChanged);
			this.tlArgumentationModels.DoubleClick += new System.EventHandler(this.tlArgumentationModels_DoubleClick);
			// 
			// tlcPosition
			// 
			this.tlcPosition.Caption = "Position";
			this.tlcPosition.FieldName = "Position";
			this.tlcPosition.Name = "tlcPosition";
			this.tlcPosition.Visible = true;
			this.tlcPosition.VisibleIndex = 0;
			// 
			// tlcOpposition
			// 
			this.tlcOpposition.AppearanceCell.Options.UseTextOptions = true;
			this.tlcOpposition.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcOpposition.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcOpposition.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcOpposition.Caption = "Opposition";
			this.tlcOpposition.FieldName = "Opposition";
			this.tlcOpposition.Format.FormatString = "N2";
			this.tlcOpposition.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcOpposition.Name = "tlcOpposition";
			this.tlcOpposition.Visible = true;
			this.tlcOpposition.VisibleIndex = 3;
			// 
			// tlcOppositionRelative
			// 
			this.tlcOppositionRelative.AppearanceCell.Options.UseTextOptions = true;
			this.tlcOppositionRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcOppositionRelative.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcOppositionRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcOppositionRelative.Caption = "Relative";
			this.tlcOppositionRelative.FieldName = "Opposition relative";
			this.tlcOppositionRelative.Format.FormatString = "P2";
			this.tlcOppositionRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcOppositionRelative.Name = "tlcOppositionRelative";
			this.tlcOppositionRelative.Visible = true;
			this.tlcOppositionRelative.VisibleIndex = 4;
			// 
			// tlcSupport
			// 
			this.tlcSupport.AppearanceCell.Options.UseTextOptions = true;
			this.tlcSupport.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcSupport.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcSupport.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcSupport.Caption = "Support";
			this.tlcSupport.FieldName = "Support";
			this.tlcSupport.Format.FormatString = "N2";
			this.tlcSupport.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcSupport.Name = "tlcSupport";
			this.tlcSupport.Visible = true;
			this.tlcSupport.VisibleIndex = 5;
			// 
			// tlcSupportRelative
			// 
			this.tlcSupportRelative.AppearanceCell.Options.UseTextOptions = true;
			this.tlcSupportRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcSupportRelative.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcSupportRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcSupportRelative.Caption = "Relative";
			this.tlcSupportRelative.FieldName = "Support relative";
			this.tlcSupportRelative.Format.FormatString = "P2";
			this.tlcSupportRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcSupportRelative.Name = "tlcSupportRelative";
			this.tlcSupportRelative.Visible = true;
			this.tlcSupportRelative.VisibleIndex = 6;
			// 
			// tlcAdherence
			// 
			this.tlcAdherence.AppearanceCell.Options.UseTextOptions = true;
			this.tlcAdherence.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcAdherence.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcAdherence.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcAdherence.Caption = "Adherence";
			this.tlcAdherence.FieldName = "Adherence";
			this.tlcAdherence.Format.FormatString = "N2";
			this.tlcAdherence.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcAdherence.Name = "tlcAdherence";
			this.tlcAdherence.Visible = true;
			this.tlcAdherence.VisibleIndex = 7;
			// 
			// tlcAdherenceRelative
			// 
			this.tlcAdherenceRelative.AppearanceCell.Options.UseTextOptions = true;
			this.tlcAdherenceRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcAdherenceRelative.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcAdherenceRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcAdherenceRelative.Caption = "Relative";
			this.tlcAdherenceRelative.FieldName = "Adherence relative";
			this.tlcAdherenceRelative.Format.FormatString = "P2";
			this.tlcAdherenceRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcAdherenceRelative.Name = "tlcAdherenceRelative";
			this.tlcAdherenceRelative.Visible = true;
			this.tlcAdherenceRelative.VisibleIndex = 8;
			// 
			// tlcContentiousness
			// 
			this.tlcContentiousness.AppearanceCell.Options.UseTextOptions = true;
			this.tlcContentiousness.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcContentiousness.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcContentiousness.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcContentiousness.Caption = "Contentiousness";
			this.tlcContentiousness.FieldName = "Contentiousness";
			this.tlcContentiousness.Format.FormatString = "P2";
			this.tlcContentiousness.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcContentiousness.Name = "tlcContentiousness";
			this.tlcContentiousness.Visible = true;
			this.tlcContentiousness.VisibleIndex = 9;
			// 
			// tlcPolarisation
			// 
			this.tlcPolarisation.AppearanceCell.Options.UseTextOptions = true;
			this.tlcPolarisation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcPolarisation.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcPolarisation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcPolarisation.Caption = "Polarisation";
			this.tlcPolarisation.FieldName = "Polarisation";
			this.tlcPolarisation.Format.FormatString = "P2";
			this.tlcPolarisation.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcPolarisation.Name = "tlcPolarisation";
			this.tlcPolarisation.Visible = true;
			this.tlcPolarisation.VisibleIndex = 10;
			// 
			// imglsMain
			// 
			this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// chaArgumentationModels
			// 
			xyDiagram1.AxisX.GridLines.Visible = true;
			xyDiagram1.AxisX.Label.DXTextAlignment = DevExpress.Drawing.DXStringAlignment.Far;
			xyDiagram1.AxisX.Reverse = true;
			xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			customAxisLabel1.AxisValueSerializable = "-2";
			customAxisLabel1.Name = "Strong Opposition";
			customAxisLabel2.AxisValueSerializable = "-1";
			customAxisLabel2.Name = "Moderate Opposition";
			customAxisLabel3.AxisValueSerializable = "0";
			customAxisLabel3.Name = "Neutral";
			customAxisLabel4.AxisValueSerializable = "1";
			customAxisLabel4.Name = "Moderate Support";
			customAxisLabel5.AxisValueSerializable = "2";
			customAxisLabel5.Name = "Strong Support";
			xyDiagram1.AxisY.CustomLabels.AddRange(new DevExpress.XtraCharts.CustomAxisLabel[] {
            customAxisLabel1,
            customAxisLabel2,
            customAxisLabel3,
            customAxisLabel4,
            customAxisLabel5});
			xyDiagram1.AxisY.GridLines.Visible = false;
			xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisY.TimeSpanScaleOptions.AutoGrid = false;
			xyDiagram1.AxisY.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.WholeRange.Auto = false;
			xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "2";
			xyDiagram1.AxisY.WholeRange.MinValueSerializable = "-2";
			xyDiagram1.Rotated = true;
			this.chaArgumentationModels.Diagram = xyDiagram1;
			this.chaArgumentationModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chaArgumentationModels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaArgumentationModels.Location = new System.Drawing.Point(0, 0);
			this.chaArgumentationModels.Name = "chaArgumentationModels";
			series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series1.CrosshairLabelPattern = "{S}\n{A}\n{HINT}";
			series1.Name = "(Auto Agent X)";
			series1.SeriesID = 1;
			series1.ShowInLegend = false;
			bubbleSeriesView1.AutoSize = false;
			bubbleSeriesView1.Transparency = ((byte)(64));
			series1.View = bubbleSeriesView1;
			series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series2.CrosshairLabelPattern = "{S}\n{A}\n{HINT}";
			series2.Name = "(Manual Agent X)";
			series2.SeriesID = 2;
			series2.ShowInLegend = false;
			pointSeriesView1.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
			pointSeriesView1.PointMarkerOptions.Size = 15;
			series2.View = pointSeriesView1;
			this.chaArgumentationModels.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
			this.chaArgumentationModels.Size = new System.Drawing.Size(780, 277);
			this.chaArgumentationModels.TabIndex = 0;
			chartTitle1.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
			chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle1.Text = "By Agent";
			chartTitle1.TitleID = 0;
			this.chaArgumentationModels.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
			this.chaArgumentationModels.CustomDrawSeries += new DevExpress.XtraCharts.CustomDrawSeriesEventHandler(this.chaArgumentationModels_CustomDrawSeries);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Count:";
			// 
			// laArgumentationModelCount
			// 
			this.laArgumentationModelCount.AutoSize = true;
			this.laArgumentationModelCount.Location = new System.Drawing.Point(52, 0);
			this.laArgumentationModelCount.Name = "laArgumentationModelCount";
			this.laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
			this.laArgumentationModelCount.TabIndex = 1;
			this.laArgumentationModelCount.Text = "(laCount)";
			// 
			// tapAgencyModels
			// 
			this.tapAgencyModels.Controls.Add(this.paAgencyModels);
			this.tapAgencyModels.Location = new System.Drawing.Point(4, 24);
			this.tapAgencyModels.Name = "tapAgencyModels";
			this.tapAgencyModels.Padding = new System.Windows.Forms.Padding(3);
			this.tapAgencyModels.Size = new System.Drawing.Size(786, 487);
			this.tapAgencyModels.TabIndex = 0;
			this.tapAgencyModels.Text = "Agency models";
			this.tapAgencyModels.UseVisualStyleBackColor = true;
			// 
			// paAgencyModels
			// 
			this.paAgencyModels.Controls.Add(this.splAgencyModels);
			this.paAgencyModels.Controls.Add(this.label4);
			this.paAgencyModels.Controls.Add(this.laAgencyModelCount);
			this.paAgencyModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paAgencyModels.Location = new System.Drawing.Point(3, 3);
			this.paAgencyModels.Name = "paAgencyModels";
			this.paAgencyModels.Size = new System.Drawing.Size(780, 481);
			this.paAgencyModels.TabIndex = 8;
			// 
			// splAgencyModels
			// 
			this.splAgencyModels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splAgencyModels.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
			this.splAgencyModels.Location = new System.Drawing.Point(0, 18);
			this.splAgencyModels.Name = "splAgencyModels";
			this.splAgencyModels.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splAgencyModels.Panel1
			// 
			this.splAgencyModels.Panel1.Controls.Add(this.tlAgencyModels);
			// 
			// splAgencyModels.Panel2
			// 
			this.splAgencyModels.Panel2.Controls.Add(this.chaAgencyModels);
			this.splAgencyModels.Size = new System.Drawing.Size(780, 463);
			this.splAgencyModels.SplitterDistance = 182;
			this.splAgencyModels.TabIndex = 3;
			// 
			// tlAgencyModels
			// 
			this.tlAgencyModels.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn9,
            this.treeListColumn12,
            this.treeListColumn13,
            this.treeListColumn10,
            this.treeListColumn11,
            this.treeListColumn14,
            this.treeListColumn15,
            this.treeListColumn16,
            this.coltreeListColumn8});
			this.tlAgencyModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlAgencyModels.Location = new System.Drawing.Point(0, 0);
			this.tlAgencyModels.MenuManager = this.bmanMain;
			this.tlAgencyModels.Name = "tlAgencyModels";
			this.tlAgencyModels.OptionsBehavior.Editable = false;
			this.tlAgencyModels.Size = new System.Drawing.Size(780, 182);
			this.tlAgencyModels.StateImageList = this.imglsMain;
			this.tlAgencyModels.TabIndex = 0;
			this.tlAgencyModels.SelectionChanged += new System.EventHandler(this.tlAgencyModels_SelectionChanged);
			this.tlAgencyModels.DoubleClick += new System.EventHandler(this.tlAgencyModels_DoubleClick);
			// 
			// treeListColumn9
			// 
			this.treeListColumn9.Caption = "Position";
			this.treeListColumn9.FieldName = "Position";
			this.treeListColumn9.Name = "treeListColumn9";
			this.treeListColumn9.Visible = true;
			this.treeListColumn9.VisibleIndex = 0;
			// 
			// treeListColumn12
			// 
			this.treeListColumn12.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn12.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn12.Caption = "Opposition";
			this.treeListColumn12.FieldName = "Opposition";
			this.treeListColumn12.Format.FormatString = "N2";
			this.treeListColumn12.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn12.Name = "treeListColumn12";
			this.treeListColumn12.Visible = true;
			this.treeListColumn12.VisibleIndex = 1;
			// 
			// treeListColumn13
			// 
			this.treeListColumn13.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn13.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn13.Caption = "Relative";
			this.treeListColumn13.FieldName = "Opposition relative";
			this.treeListColumn13.Format.FormatString = "P2";
			this.treeListColumn13.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn13.Name = "treeListColumn13";
			this.treeListColumn13.Visible = true;
			this.treeListColumn13.VisibleIndex = 2;
			// 
			// treeListColumn10
			// 
			this.treeListColumn10.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn10.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn10.Caption = "Support";
			this.treeListColumn10.FieldName = "Support";
			this.treeListColumn10.Format.FormatString = "N2";
			this.treeListColumn10.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn10.Name = "treeListColumn10";
			this.treeListColumn10.Visible = true;
			this.treeListColumn10.VisibleIndex = 3;
			// 
			// treeListColumn11
			// 
			this.treeListColumn11.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn11.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn11.Caption = "Relative";
			this.treeListColumn11.FieldName = "Support relative";
			this.treeListColumn11.Format.FormatString = "P2";
			this.treeListColumn11.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn11.Name = "treeListColumn11";
			this.treeListColumn11.Visible = true;
			this.treeListColumn11.VisibleIndex = 4;
			// 
			// treeListColumn14
			// 
			this.treeListColumn14.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn14.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn14.Caption = "Adherence";
			this.treeListColumn14.FieldName = "Adherence";
			this.treeListColumn14.Format.FormatString = "N2";
			this.treeListColumn14.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn14.Name = "treeListColumn14";
			this.treeListColumn14.Visible = true;
			this.treeListColumn14.VisibleIndex = 5;
			// 
			// treeListColumn15
			// 
			this.treeListColumn15.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn15.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn15.Caption = "Relative";
			this.treeListColumn15.FieldName = "Adherence relative";
			this.treeListColumn15.Format.FormatString = "P2";
			this.treeListColumn15.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn15.Name = "treeListColumn15";
			this.treeListColumn15.Visible = true;
			this.treeListColumn15.VisibleIndex = 6;
			// 
			// treeListColumn16
			// 
			this.treeListColumn16.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn16.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn16.Caption = "Contentiousness";
			this.treeListColumn16.FieldName = "Contentiousness";
			this.treeListColumn16.Format.FormatString = "P2";
			this.treeListColumn16.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn16.Name = "treeListColumn16";
			this.treeListColumn16.Visible = true;
			this.treeListColumn16.VisibleIndex = 7;
			// 
			// coltreeListColumn8
			// 
			this.coltreeListColumn8.AppearanceCell.Options.UseTextOptions = true;
			this.coltreeListColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.coltreeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
			this.coltreeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.coltreeListColumn8.Caption = "Polarisation";
			this.coltreeListColumn8.FieldName = "Polarisation";
			this.coltreeListColumn8.Format.FormatString = "P2";
			this.coltreeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.coltreeListColumn8.Name = "coltreeListColumn8";
			this.coltreeListColumn8.Visible = true;
			this.coltreeListColumn8.VisibleIndex = 8;
			// 
			// chaAgencyModels
			// 
			xyDiagram2.AxisX.GridLines.Visible = true;
			xyDiagram2.AxisX.Label.DXTextAlignment = DevExpress.Drawing.DXStringAlignment.Far;
			xyDiagram2.AxisX.Reverse = true;
			xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
			customAxisLabel6.AxisValueSerializable = "-2";
			customAxisLabel6.Name = "Strong Opposition";
			customAxisLabel7.AxisValueSerializable = "-1";
			customAxisLabel7.Name = "Moderate Opposition";
			customAxisLabel8.AxisValueSerializable = "0";
			customAxisLabel8.Name = "Neutral";
			customAxisLabel9.AxisValueSerializable = "1";
			customAxisLabel9.Name = "Moderate Support";
			customAxisLabel10.AxisValueSerializable = "2";
			customAxisLabel10.Name = "Strong Support";
			xyDiagram2.AxisY.CustomLabels.AddRange(new DevExpress.XtraCharts.CustomAxisLabel[] {
            customAxisLabel6,
            customAxisLabel7,
            customAxisLabel8,
            customAxisLabel9,
            customAxisLabel10});
			xyDiagram2.AxisY.GridLines.Visible = false;
			xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram2.AxisY.TimeSpanScaleOptions.AutoGrid = false;
			xyDiagram2.AxisY.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
			xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram2.AxisY.WholeRange.Auto = false;
			xyDiagram2.AxisY.WholeRange.MaxValueSerializable = "2";
			xyDiagram2.AxisY.WholeRange.MinValueSerializable = "-2";
			xyDiagram2.Rotated = true;
			this.chaAgencyModels.Diagram = xyDiagram2;
			this.chaAgencyModels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chaAgencyModels.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaAgencyModels.Location = new System.Drawing.Point(0, 0);
			this.chaAgencyModels.Name = "chaAgencyModels";
			series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series3.CrosshairLabelPattern = "{S}\n{A}\n{HINT}";
			series3.Name = "(Auto Agent X)";
			series3.SeriesID = 1;
			series3.ShowInLegend = false;
			bubbleSeriesView2.AutoSize = false;
			bubbleSeriesView2.Transparency = ((byte)(64));
			series3.View = bubbleSeriesView2;
			series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series4.CrosshairLabelPattern = "{S}\n{A}\n{HINT}";
			series4.Name = "(Manual Agent X)";
			series4.SeriesID = 2;
			series4.ShowInLegend = false;
			pointSeriesView2.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
			pointSeriesView2.PointMarkerOptions.Size = 15;
			series4.View = pointSeriesView2;
			this.chaAgencyModels.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3,
        series4};
			this.chaAgencyModels.Size = new System.Drawing.Size(780, 277);
			this.chaAgencyModels.TabIndex = 0;
			chartTitle2.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
			chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle2.Text = "By Agent";
			chartTitle2.TitleID = 0;
			this.chaAgencyModels.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
			this.chaAgencyModels.CustomDrawSeries += new DevExpress.XtraCharts.CustomDrawSeriesEventHandler(this.chaAgencyModels_CustomDrawSeries);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(43, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "Count:";
			// 
			// laAgencyModelCount
			// 
			this.laAgencyModelCount.AutoSize = true;
			this.laAgencyModelCount.Location = new System.Drawing.Point(52, 0);
			this.laAgencyModelCount.Name = "laAgencyModelCount";
			this.laAgencyModelCount.Size = new System.Drawing.Size(57, 15);
			this.laAgencyModelCount.TabIndex = 1;
			this.laAgencyModelCount.Text = "(laCount)";
			// 
			// tapAggregated
			// 
			this.tapAggregated.Controls.Add(this.splAggregated);
			this.tapAggregated.Location = new System.Drawing.Point(4, 24);
			this.tapAggregated.Name = "tapAggregated";
			this.tapAggregated.Padding = new System.Windows.Forms.Padding(3);
			this.tapAggregated.Size = new System.Drawing.Size(786, 487);
			this.tapAggregated.TabIndex = 2;
			this.tapAggregated.Text = "Aggregated";
			this.tapAggregated.UseVisualStyleBackColor = true;
			// 
			// splAggregated
			// 
			this.splAggregated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
			this.splAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splAggregated.Location = new System.Drawing.Point(3, 3);
			this.splAggregated.Name = "splAggregated";
			this.splAggregated.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splAggregated.Panel1
			// 
			this.splAggregated.Panel1.Controls.Add(this.tlAggregated);
			// 
			// splAggregated.Panel2
			// 
			this.splAggregated.Panel2.Controls.Add(this.chaAggregated);
			this.splAggregated.Size = new System.Drawing.Size(780, 481);
			this.splAggregated.SplitterDistance = 189;
			this.splAggregated.TabIndex = 4;
			// 
			// tlAggregated
			// 
			this.tlAggregated.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn17,
            this.treeListColumn20,
            this.treeListColumn21,
            this.treeListColumn18,
            this.treeListColumn19,
            this.treeListColumn22,
            this.treeListColumn23,
            this.treeListColumn24,
            this.coltreeListColumn81});
			this.tlAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlAggregated.Location = new System.Drawing.Point(0, 0);
			this.tlAggregated.MenuManager = this.bmanMain;
			this.tlAggregated.Name = "tlAggregated";
			this.tlAggregated.OptionsBehavior.Editable = false;
			this.tlAggregated.Size = new System.Drawing.Size(780, 189);
			this.tlAggregated.StateImageList = this.imglsMain;
			this.tlAggregated.TabIndex = 0;
			this.tlAggregated.SelectionChanged += new System.EventHandler(this.tlAggregated_SelectionChanged);
			this.tlAggregated.DoubleClick += new System.EventHandler(this.tlAggregated_DoubleClick);
			// 
			// treeListColumn17
			// 
			this.treeListColumn17.Caption = "Position";
			this.treeListColumn17.FieldName = "Position";
			this.treeListColumn17.Name = "treeListColumn17";
			this.treeListColumn17.Visible = true;
			this.treeListColumn17.VisibleIndex = 0;
			// 
			// treeListColumn20
			// 
			this.treeListColumn20.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn20.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn20.Caption = "Opposition";
			this.treeListColumn20.FieldName = "Opposition";
			this.treeListColumn20.Format.FormatString = "N2";
			this.treeListColumn20.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn20.Name = "treeListColumn20";
			this.treeListColumn20.Visible = true;
			this.treeListColumn20.VisibleIndex = 1;
			// 
			// treeListColumn21
			// 
			this.treeListColumn21.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn21.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn21.Caption = "Relative";
			this.treeListColumn21.FieldName = "Opposition relative";
			this.treeListColumn21.Format.FormatString = "P2";
			this.treeListColumn21.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn21.Name = "treeListColumn21";
			this.treeListColumn21.Visible = true;
			this.treeListColumn21.VisibleIndex = 2;
			// 
			// treeListColumn18
			// 
			this.treeListColumn18.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn18.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn18.Caption = "Support";
			this.treeListColumn18.FieldName = "Support";
			this.treeListColumn18.Format.FormatString = "N2";
			this.treeListColumn18.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn18.Name = "treeListColumn18";
			this.treeListColumn18.Visible = true;
			this.treeListColumn18.VisibleIndex = 3;
			// 
			// treeListColumn19
			// 
			this.treeListColumn19.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn19.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn19.Caption = "Relative";
			this.treeListColumn19.FieldName = "Support relative";
			this.treeListColumn19.Format.FormatString = "P2";
			this.treeListColumn19.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn19.Name = "treeListColumn19";
			this.treeListColumn19.Visible = true;
			this.treeListColumn19.VisibleIndex = 4;
			// 
			// treeListColumn22
			// 
			this.treeListColumn22.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn22.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn22.Caption = "Adherence";
			this.treeListColumn22.FieldName = "Adherence";
			this.treeListColumn22.Format.FormatString = "N2";
			this.treeListColumn22.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn22.Name = "treeListColumn22";
			this.treeListColumn22.Visible = true;
			this.treeListColumn22.VisibleIndex = 5;
			// 
			// treeListColumn23
			// 
			this.treeListColumn23.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn23.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn23.Caption = "Relative";
			this.treeListColumn23.FieldName = "Adherence relative";
			this.treeListColumn23.Format.FormatString = "P2";
			this.treeListColumn23.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn23.Name = "treeListColumn23";
			this.treeListColumn23.Visible = true;
			this.treeListColumn23.VisibleIndex = 6;
			// 
			// treeListColumn24
			// 
			this.treeListColumn24.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn24.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn24.Caption = "Contentiousness";
			this.treeListColumn24.FieldName = "Contentiousness";
			this.treeListColumn24.Format.FormatString = "P2";
			this.treeListColumn24.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn24.Name = "treeListColumn24";
			this.treeListColumn24.Visible = true;
			this.treeListColumn24.VisibleIndex = 7;
			// 
			// coltreeListColumn81
			// 
			this.coltreeListColumn81.AppearanceCell.Options.UseTextOptions = true;
			this.coltreeListColumn81.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.coltreeListColumn81.AppearanceHeader.Options.UseTextOptions = true;
			this.coltreeListColumn81.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.coltreeListColumn81.Caption = "Polarisation";
			this.coltreeListColumn81.FieldName = "Polarisation";
			this.coltreeListColumn81.Format.FormatString = "P2";
			this.coltreeListColumn81.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.coltreeListColumn81.Name = "coltreeListColumn81";
			this.coltreeListColumn81.Visible = true;
			this.coltreeListColumn81.VisibleIndex = 8;
			// 
			// chaAggregated
			// 
			xyDiagram3.AxisX.GridLines.Visible = true;
			xyDiagram3.AxisX.Label.DXTextAlignment = DevExpress.Drawing.DXStringAlignment.Far;
			xyDiagram3.AxisX.Reverse = true;
			xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
			customAxisLabel11.AxisValueSerializable = "-2";
			customAxisLabel11.Name = "Strong Opposition";
			customAxisLabel12.AxisValueSerializable = "-1";
			customAxisLabel12.Name = "Moderate Opposition";
			customAxisLabel13.AxisValueSerializable = "0";
			customAxisLabel13.Name = "Neutral";
			customAxisLabel14.AxisValueSerializable = "1";
			customAxisLabel14.Name = "Moderate Support";
			customAxisLabel15.AxisValueSerializable = "2";
			customAxisLabel15.Name = "Strong Support";
			xyDiagram3.AxisY.CustomLabels.AddRange(new DevExpress.XtraCharts.CustomAxisLabel[] {
            customAxisLabel11,
            customAxisLabel12,
            customAxisLabel13,
            customAxisLabel14,
            customAxisLabel15});
			xyDiagram3.AxisY.GridLines.Visible = false;
			xyDiagram3.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram3.AxisY.TimeSpanScaleOptions.AutoGrid = false;
			xyDiagram3.AxisY.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
			xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram3.AxisY.WholeRange.Auto = false;
			xyDiagram3.AxisY.WholeRange.MaxValueSerializable = "2";
			xyDiagram3.AxisY.WholeRange.MinValueSerializable = "-2";
			xyDiagram3.Rotated = true;
			this.chaAggregated.Diagram = xyDiagram3;
			this.chaAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chaAggregated.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaAggregated.Location = new System.Drawing.Point(0, 0);
			this.chaAggregated.Name = "chaAggregated";
			series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series5.CrosshairLabelPattern = "{S}\n{A}\n{HINT}";
			series5.Name = "(Auto Agent X)";
			series5.SeriesID = 1;
			series5.ShowInLegend = false;
			bubbleSeriesView3.AutoSize = false;
			bubbleSeriesView3.Transparency = ((byte)(64));
			series5.View = bubbleSeriesView3;
			series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series6.CrosshairLabelPattern = "{S}\n{A}\n{HINT}";
			series6.Name = "(Manual Agent X)";
			series6.SeriesID = 2;
			series6.ShowInLegend = false;
			pointSeriesView3.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
			pointSeriesView3.PointMarkerOptions.Size = 15;
			series6.View = pointSeriesView3;
			this.chaAggregated.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5,
        series6};
			this.chaAggregated.Size = new System.Drawing.Size(780, 288);
			this.chaAggregated.TabIndex = 0;
			chartTitle3.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
			chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			chartTitle3.Text = "By Agent";
			chartTitle3.TitleID = 0;
			this.chaAggregated.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle3});
			this.chaAggregated.CustomDrawSeries += new DevExpress.XtraCharts.CustomDrawSeriesEventHandler(this.chaAggregated_CustomDrawSeries);
			// 
			// tlcThemeText
			// 
			this.tlcThemeText.Caption = "Theme";
			this.tlcThemeText.FieldName = "Theme";
			this.tlcThemeText.Name = "tlcThemeText";
			this.tlcThemeText.Visible = true;
			this.tlcThemeText.VisibleIndex = 0;
			// 
			// tlcThemeCentrality
			// 
			this.tlcThemeCentrality.AppearanceCell.Options.UseTextOptions = true;
			this.tlcThemeCentrality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcThemeCentrality.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcThemeCentrality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcThemeCentrality.Caption = "Centrality";
			this.tlcThemeCentrality.FieldName = "Centrality";
			this.tlcThemeCentrality.Format.FormatString = "P2";
			this.tlcThemeCentrality.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcThemeCentrality.Name = "tlcThemeCentrality";
			this.tlcThemeCentrality.Visible = true;
			this.tlcThemeCentrality.VisibleIndex = 1;
			// 
			// tlcPositionText
			// 
			this.tlcPositionText.Caption = "Position";
			this.tlcPositionText.FieldName = "Position";
			this.tlcPositionText.Name = "tlcPositionText";
			this.tlcPositionText.Visible = true;
			this.tlcPositionText.VisibleIndex = 0;
			// 
			// tlcPositionCentrality
			// 
			this.tlcPositionCentrality.AppearanceCell.Options.UseTextOptions = true;
			this.tlcPositionCentrality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcPositionCentrality.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcPositionCentrality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcPositionCentrality.Caption = "Centrality";
			this.tlcPositionCentrality.FieldName = "Centrality";
			this.tlcPositionCentrality.Format.FormatString = "P2";
			this.tlcPositionCentrality.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcPositionCentrality.Name = "tlcPositionCentrality";
			this.tlcPositionCentrality.Visible = true;
			this.tlcPositionCentrality.VisibleIndex = 1;
			// 
			// tlcAgentText
			// 
			this.tlcAgentText.Caption = "Agent";
			this.tlcAgentText.FieldName = "Agent";
			this.tlcAgentText.Name = "tlcAgentText";
			this.tlcAgentText.Visible = true;
			this.tlcAgentText.VisibleIndex = 0;
			// 
			// tlcAgentCentrality
			// 
			this.tlcAgentCentrality.AppearanceCell.Options.UseTextOptions = true;
			this.tlcAgentCentrality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcAgentCentrality.AppearanceHeader.Options.UseTextOptions = true;
			this.tlcAgentCentrality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlcAgentCentrality.Caption = "Centrality";
			this.tlcAgentCentrality.FieldName = "Centrality";
			this.tlcAgentCentrality.Format.FormatString = "P2";
			this.tlcAgentCentrality.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tlcAgentCentrality.Name = "tlcAgentCentrality";
			this.tlcAgentCentrality.Visible = true;
			this.tlcAgentCentrality.VisibleIndex = 1;
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.Caption = "Theme";
			this.treeListColumn1.FieldName = "Theme";
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.Visible = true;
			this.treeListColumn1.VisibleIndex = 0;
			// 
			// treeListColumn2
			// 
			this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn2.Caption = "Centrality";
			this.treeListColumn2.FieldName = "Centrality";
			this.treeListColumn2.Format.FormatString = "P2";
			this.treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.Visible = true;
			this.treeListColumn2.VisibleIndex = 1;
			// 
			// treeListColumn3
			// 
			this.treeListColumn3.Caption = "Position";
			this.treeListColumn3.FieldName = "Position";
			this.treeListColumn3.Name = "treeListColumn3";
			this.treeListColumn3.Visible = true;
			this.treeListColumn3.VisibleIndex = 0;
			// 
			// treeListColumn4
			// 
			this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn4.Caption = "Centrality";
			this.treeListColumn4.FieldName = "Centrality";
			this.treeListColumn4.Format.FormatString = "P2";
			this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn4.Name = "treeListColumn4";
			this.treeListColumn4.Visible = true;
			this.treeListColumn4.VisibleIndex = 1;
			// 
			// treeListColumn5
			// 
			this.treeListColumn5.Caption = "Theme";
			this.treeListColumn5.FieldName = "Theme";
			this.treeListColumn5.Name = "treeListColumn5";
			this.treeListColumn5.Visible = true;
			this.treeListColumn5.VisibleIndex = 0;
			// 
			// treeListColumn6
			// 
			this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn6.Caption = "Centrality";
			this.treeListColumn6.FieldName = "Centrality";
			this.treeListColumn6.Format.FormatString = "P2";
			this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn6.Name = "treeListColumn6";
			this.treeListColumn6.Visible = true;
			this.treeListColumn6.VisibleIndex = 1;
			// 
			// treeListColumn7
			// 
			this.treeListColumn7.Caption = "Position";
			this.treeListColumn7.FieldName = "Position";
			this.treeListColumn7.Name = "treeListColumn7";
			this.treeListColumn7.Visible = true;
			this.treeListColumn7.VisibleIndex = 0;
			// 
			// treeListColumn8
			// 
			this.treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn8.Caption = "Centrality";
			this.treeListColumn8.FieldName = "Centrality";
			this.treeListColumn8.Format.FormatString = "P2";
			this.treeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn8.Name = "treeListColumn8";
			this.treeListColumn8.Visible = true;
			this.treeListColumn8.VisibleIndex = 1;
			// 
			// tsMain4
			// 
			this.tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbuNav});
			this.tsMain4.Location = new System.Drawing.Point(0, 288);
			this.tsMain4.Name = "tsMain4";
			this.tsMain4.Size = new System.Drawing.Size(800, 25);
			this.tsMain4.TabIndex = 14;
			this.tsMain4.Visible = false;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuNav
			// 
			this.tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuNav.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
			this.tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuNav.Name = "tsbuNav";
			this.tsbuNav.Size = new System.Drawing.Size(23, 22);
			this.tsbuNav.ToolTipText = "Navigate to the selected element";
			this.tsbuNav.Click += new System.EventHandler(this.tsbuNav_Click);
			// 
			// itpkAgent
			// 
			this.itpkAgent.Location = new System.Drawing.Point(7, 2);
			this.itpkAgent.MenuManager = this.bmanMain;
			this.itpkAgent.Name = "itpkAgent";
			this.itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.itpkAgent.Properties.NullText = "(all agents)";
			this.itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			this.itpkAgent.Size = new System.Drawing.Size(150, 20);
			this.itpkAgent.TabIndex = 0;
			this.itpkAgent.EditValueChanged += new System.EventHandler(this.itpkAgent_EditValueChanged);
			// 
			// nudContentiousnessExponent
			// 
			this.nudContentiousnessExponent.DecimalPlaces = 2;
			this.nudContentiousnessExponent.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.nudContentiousnessExponent.Location = new System.Drawing.Point(149, 3);
			this.nudContentiousnessExponent.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudContentiousnessExponent.Name = "nudContentiousnessExponent";
			this.nudContentiousnessExponent.Size = new System.Drawing.Size(55, 21);
			this.nudContentiousnessExponent.TabIndex = 1;
			this.nudContentiousnessExponent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudContentiousnessExponent.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.nudContentiousnessExponent.ValueChanged += new System.EventHandler(this.nudContentiousnessExponent_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(140, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Contentiousness exponent:";
			// 
			// chkUseCogency
			// 
			this.chkUseCogency.AutoSize = true;
			this.chkUseCogency.Location = new System.Drawing.Point(3, 26);
			this.chkUseCogency.Name = "chkUseCogency";
			this.chkUseCogency.Size = new System.Drawing.Size(87, 17);
			this.chkUseCogency.TabIndex = 2;
			this.chkUseCogency.Text = "Use cogency";
			this.chkUseCogency.UseVisualStyleBackColor = true;
			this.chkUseCogency.CheckedChanged += new System.EventHandler(this.chkUseCogency_CheckedChanged);
			// 
			// chkUseArgumentationLoad
			// 
			this.chkUseArgumentationLoad.AutoSize = true;
			this.chkUseArgumentationLoad.Location = new System.Drawing.Point(3, 49);
			this.chkUseArgumentationLoad.Name = "chkUseArgumentationLoad";
			this.chkUseArgumentationLoad.Size = new System.Drawing.Size(140, 17);
			this.chkUseArgumentationLoad.TabIndex = 3;
			this.chkUseArgumentationLoad.Text = "Use argumentation load";
			this.chkUseArgumentationLoad.UseVisualStyleBackColor = true;
			this.chkUseArgumentationLoad.CheckedChanged += new System.EventHandler(this.chkUseArgumentationLoad_CheckedChanged);
			// 
			// chkWeightForSpeakerCount
			// 
			this.chkWeightForSpeakerCount.AutoSize = true;
			this.chkWeightForSpeakerCount.Location = new System.Drawing.Point(3, 72);
			this.chkWeightForSpeakerCount.Name = "chkWeightForSpeakerCount";
			this.chkWeightForSpeakerCount.Size = new System.Drawing.Size(148, 17);
			this.chkWeightForSpeakerCount.TabIndex = 4;
			this.chkWeightForSpeakerCount.Text = "Weight for speaker count";
			this.chkWeightForSpeakerCount.UseVisualStyleBackColor = true;
			this.chkWeightForSpeakerCount.CheckedChanged += new System.EventHandler(this.chkWeightForSpeakerCount_CheckedChanged);
			// 
			// itpkTheme
			// 
			this.itpkTheme.Location = new System.Drawing.Point(163, 2);
			this.itpkTheme.MenuManager = this.bmanMain;
			this.itpkTheme.Name = "itpkTheme";
			this.itpkTheme.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.itpkTheme.Properties.NullText = "(all themes)";
			this.itpkTheme.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			this.itpkTheme.Size = new System.Drawing.Size(150, 20);
			this.itpkTheme.TabIndex = 1;
			this.itpkTheme.EditValueChanged += new System.EventHandler(this.itpkTheme_EditValueChanged);
			// 
			// tlcAcceptability
			// 
			this.tlcAcceptability.Caption = "Acceptability";
			this.tlcAcceptability.FieldName = "Acceptability";
			this.tlcAcceptability.Name = "tlcAcceptability";
			this.tlcAcceptability.Visible = true;
			this.tlcAcceptability.VisibleIndex = 2;
			// 
			// tlcPrevalence
			// 
			this.tlcPrevalence.Caption = "Prevalence";
			this.tlcPrevalence.FieldName = "Prevalence";
			this.tlcPrevalence.Name = "tlcPrevalence";
			this.tlcPrevalence.Visible = true;
			this.tlcPrevalence.VisibleIndex = 1;
			// 
			// PageAnalyserPositionAdherence
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tsMain4);
			this.Name = "PageAnalyserPositionAdherence";
			this.Controls.SetChildIndex(this.tsMain4, 0);
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
			this.pupSecondaryParameters.ResumeLayout(false);
			this.pupSecondaryParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
			this.paResults.ResumeLayout(false);
			this.paMainParameters.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tapArgumentationModels.ResumeLayout(false);
			this.paArgumentationModels.ResumeLayout(false);
			this.paArgumentationModels.PerformLayout();
			this.splArgumentationModels.Panel1.ResumeLayout(false);
			this.splArgumentationModels.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splArgumentationModels)).EndInit();
			this.splArgumentationModels.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlArgumentationModels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaArgumentationModels)).EndInit();
			this.tapAgencyModels.ResumeLayout(false);
			this.paAgencyModels.ResumeLayout(false);
			this.paAgencyModels.PerformLayout();
			this.splAgencyModels.Panel1.ResumeLayout(false);
			this.splAgencyModels.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splAgencyModels)).EndInit();
			this.splAgencyModels.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlAgencyModels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bubbleSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAgencyModels)).EndInit();
			this.tapAggregated.ResumeLayout(false);
			this.splAggregated.Panel1.ResumeLayout(false);
			this.splAggregated.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splAggregated)).EndInit();
			this.splAggregated.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlAggregated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bubbleSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaAggregated)).EndInit();
			this.tsMain4.ResumeLayout(false);
			this.tsMain4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudContentiousnessExponent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itpkTheme.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tapAgencyModels;
		private System.Windows.Forms.Panel paAgencyModels;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeCentrality;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionCentrality;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentCentrality;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label laAgencyModelCount;
		private System.Windows.Forms.TabPage tapArgumentationModels;
		private System.Windows.Forms.Panel paArgumentationModels;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label laArgumentationModelCount;
		private System.Windows.Forms.TabPage tapAggregated;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
		private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splArgumentationModels;
		private DevExpress.XtraTreeList.TreeList tlArgumentationModels;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPosition;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSupport;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSupportRelative;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOpposition;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOppositionRelative;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAdherence;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAdherenceRelative;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcContentiousness;
		private DevExpress.XtraCharts.ChartControl chaArgumentationModels;
		private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splAgencyModels;
		private DevExpress.XtraTreeList.TreeList tlAgencyModels;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
		private DevExpress.XtraCharts.ChartControl chaAgencyModels;
		private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splAggregated;
		private DevExpress.XtraTreeList.TreeList tlAggregated;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
		private DevExpress.XtraCharts.ChartControl chaAggregated;
		private System.Windows.Forms.ImageList imglsMain;
		private System.Windows.Forms.ToolStrip tsMain4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbuNav;
		private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
		private System.Windows.Forms.NumericUpDown nudContentiousnessExponent;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkUseCogency;
		private System.Windows.Forms.CheckBox chkUseArgumentationLoad;
		private System.Windows.Forms.CheckBox chkWeightForSpeakerCount;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPolarisation;
		private DevExpress.XtraTreeList.Columns.TreeListColumn coltreeListColumn8;
		private DevExpress.XtraTreeList.Columns.TreeListColumn coltreeListColumn81;
		private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkTheme;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPrevalence;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAcceptability;
	}
}
