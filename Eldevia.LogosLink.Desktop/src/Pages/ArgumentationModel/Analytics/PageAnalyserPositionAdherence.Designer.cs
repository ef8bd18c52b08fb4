namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    partial class PageAnalyserPositionAdherence
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.itpkSpeaker = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tsMain3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuNav = new System.Windows.Forms.ToolStripButton();
            this.nudContentiousnessExponent = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.splMain = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.tlPositions = new DevExpress.XtraTreeList.TreeList();
            this.tlcPosition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOpposition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOppositionRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSupport = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSupportRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAdherence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAdherenceRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcContentiousness = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPolarisation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chaAgents = new DevExpress.XtraCharts.ChartControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).BeginInit();
            this.tsMain3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudContentiousnessExponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaAgents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTheme.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            this.pupSecondaryParameters.Controls.Add(this.chkWeightForSpeakerCount);
            this.pupSecondaryParameters.Controls.Add(this.chkUseArgumentationLoad);
            this.pupSecondaryParameters.Controls.Add(this.chkUseCogency);
            this.pupSecondaryParameters.Controls.Add(this.nudContentiousnessExponent);
            this.pupSecondaryParameters.Controls.Add(this.label1);
            this.pupSecondaryParameters.Size = new System.Drawing.Size(208, 93);
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.splMain);
            this.paResults.Controls.SetChildIndex(this.splMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            this.paMainParameters.Controls.Add(this.itpkTheme);
            this.paMainParameters.Controls.Add(this.itpkAgent);
            this.paMainParameters.Controls.Add(this.itpkSpeaker);
            // 
            // itpkAgent
            // 
            this.itpkAgent.Location = new System.Drawing.Point(163, 2);
            this.itpkAgent.MenuManager = this.bmanMain;
            this.itpkAgent.Name = "itpkAgent";
            this.itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkAgent.Properties.NullText = "(all agents)";
            this.itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkAgent.Size = new System.Drawing.Size(150, 20);
            this.itpkAgent.TabIndex = 1;
            this.itpkAgent.EditValueChanged += new System.EventHandler(this.itpkAgent_EditValueChanged);
            // 
            // itpkSpeaker
            // 
            this.itpkSpeaker.Location = new System.Drawing.Point(7, 2);
            this.itpkSpeaker.MenuManager = this.bmanMain;
            this.itpkSpeaker.Name = "itpkSpeaker";
            this.itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkSpeaker.Properties.NullText = "(all speakers)";
            this.itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkSpeaker.Size = new System.Drawing.Size(150, 20);
            this.itpkSpeaker.TabIndex = 0;
            this.itpkSpeaker.EditValueChanged += new System.EventHandler(this.itpkSpeaker_EditValueChanged);
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsMain3
            // 
            this.tsMain3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbuNav});
            this.tsMain3.Location = new System.Drawing.Point(0, 288);
            this.tsMain3.Name = "tsMain3";
            this.tsMain3.Size = new System.Drawing.Size(800, 25);
            this.tsMain3.TabIndex = 14;
            this.tsMain3.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            this.tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuNav.Image = Eldevia.LogosLink.Desktop.Properties.Resources.GoTo;
            this.tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuNav.Name = "tsbuNav";
            this.tsbuNav.Size = new System.Drawing.Size(23, 22);
            this.tsbuNav.ToolTipText = "Navigate to the selected element";
            this.tsbuNav.Click += new System.EventHandler(this.tsbuNav_Click);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Contentiousness exponent:";
            // 
            // splMain
            // 
            this.splMain.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splMain.Location = new System.Drawing.Point(0, 0);
            this.splMain.Name = "splMain";
            this.splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.tlPositions);
            // 
            // splMain.Panel2
            // 
            this.splMain.Panel2.Controls.Add(this.chaAgents);
            this.splMain.Size = new System.Drawing.Size(794, 515);
            this.splMain.SplitterDistance = 203;
            this.splMain.TabIndex = 2;
            // 
            // tlPositions
            // 
            this.tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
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
            this.tlPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPositions.Location = new System.Drawing.Point(0, 0);
            this.tlPositions.MenuManager = this.bmanMain;
            this.tlPositions.Name = "tlPositions";
            this.tlPositions.OptionsBehavior.Editable = false;
            this.tlPositions.Size = new System.Drawing.Size(794, 203);
            this.tlPositions.StateImageList = this.imglsMain;
            this.tlPositions.TabIndex = 0;
            this.tlPositions.SelectionChanged += new System.EventHandler(this.tlPositions_SelectionChanged);
            this.tlPositions.DoubleClick += new System.EventHandler(this.tlPositions_DoubleClick);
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
            // chaAgents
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
            this.chaAgents.Diagram = xyDiagram1;
            this.chaAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chaAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaAgents.Location = new System.Drawing.Point(0, 0);
            this.chaAgents.Name = "chaAgents";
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
            this.chaAgents.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.chaAgents.Size = new System.Drawing.Size(794, 308);
            this.chaAgents.TabIndex = 1;
            chartTitle1.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
            chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle1.Text = "By Agent";
            chartTitle1.TitleID = 0;
            this.chaAgents.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            this.chaAgents.CustomDrawSeries += new DevExpress.XtraCharts.CustomDrawSeriesEventHandler(this.chaAgents_CustomDrawSeries);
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
            this.itpkTheme.Location = new System.Drawing.Point(319, 2);
            this.itpkTheme.MenuManager = this.bmanMain;
            this.itpkTheme.Name = "itpkTheme";
            this.itpkTheme.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkTheme.Properties.NullText = "(all themes)";
            this.itpkTheme.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.itpkTheme.Size = new System.Drawing.Size(150, 20);
            this.itpkTheme.TabIndex = 2;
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
            this.Controls.Add(this.tsMain3);
            this.Name = "PageAnalyserPositionAdherence";
            this.Controls.SetChildIndex(this.tsMain3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            this.pupSecondaryParameters.ResumeLayout(false);
            this.pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.paMainParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).EndInit();
            this.tsMain3.ResumeLayout(false);
            this.tsMain3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudContentiousnessExponent)).EndInit();
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaAgents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTheme.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkSpeaker;
        private System.Windows.Forms.ToolStrip tsMain3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuNav;
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.NumericUpDown nudContentiousnessExponent;
        private System.Windows.Forms.Label label1;
        private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splMain;
        private DevExpress.XtraCharts.ChartControl chaAgents;
        private DevExpress.XtraTreeList.TreeList tlPositions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPosition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSupport;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSupportRelative;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOpposition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOppositionRelative;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAdherence;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAdherenceRelative;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcContentiousness;
        private System.Windows.Forms.CheckBox chkUseCogency;
        private System.Windows.Forms.CheckBox chkUseArgumentationLoad;
        private System.Windows.Forms.CheckBox chkWeightForSpeakerCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPolarisation;
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkTheme;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPrevalence;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAcceptability;
    }
}
