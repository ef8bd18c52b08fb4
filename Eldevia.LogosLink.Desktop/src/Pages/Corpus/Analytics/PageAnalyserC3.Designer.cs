namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    partial class PageAnalyserC3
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
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView1 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView2 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView3 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView3 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView4 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView4 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram5 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView5 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView5 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle5 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram6 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView6 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView6 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle6 = new DevExpress.XtraCharts.ChartTitle();
            nudContentiousnessExponent = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            tabMain = new System.Windows.Forms.TabControl();
            tapThemes = new System.Windows.Forms.TabPage();
            paThemes = new System.Windows.Forms.Panel();
            flpMain = new System.Windows.Forms.FlowLayoutPanel();
            chaThemeCentralityCogency = new DevExpress.XtraCharts.ChartControl();
            chaThemeCentralityContentiousness = new DevExpress.XtraCharts.ChartControl();
            chaThemeCogencyContentiousness = new DevExpress.XtraCharts.ChartControl();
            laThemeCogencyContentiousnessCorrelation = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            laThemeCentralityContentiousnessCorrelation = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            laThemeCentralityCogencyCorrelation = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            tapPositions = new System.Windows.Forms.TabPage();
            paPositions = new System.Windows.Forms.Panel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            chaPositionCentralityCogency = new DevExpress.XtraCharts.ChartControl();
            chaPositionCentralityContentiousness = new DevExpress.XtraCharts.ChartControl();
            chaPositionCogencyContentiousness = new DevExpress.XtraCharts.ChartControl();
            laPositionCogencyContentiousnessCorrelation = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            laPositionCentralityContentiousnessCorrelation = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            laPositionCentralityCogencyCorrelation = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            laArgumentationModelCount = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudContentiousnessExponent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
            tabMain.SuspendLayout();
            tapThemes.SuspendLayout();
            paThemes.SuspendLayout();
            flpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaThemeCentralityCogency).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chaThemeCentralityContentiousness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chaThemeCogencyContentiousness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView3).BeginInit();
            tapPositions.SuspendLayout();
            paPositions.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chaPositionCentralityCogency).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chaPositionCentralityContentiousness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chaPositionCogencyContentiousness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView6).BeginInit();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(nudContentiousnessExponent);
            pupSecondaryParameters.Controls.Add(label5);
            pupSecondaryParameters.Size = new System.Drawing.Size(207, 27);
            // 
            // paResults
            // 
            paResults.Controls.Add(laArgumentationModelCount);
            paResults.Controls.Add(label2);
            paResults.Controls.Add(tabMain);
            paResults.Resize += paResults_Resize;
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(label2, 0);
            paResults.Controls.SetChildIndex(laArgumentationModelCount, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            paMainParameters.Controls.Add(itpkAgent);
            // 
            // nudContentiousnessExponent
            // 
            nudContentiousnessExponent.DecimalPlaces = 2;
            nudContentiousnessExponent.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            nudContentiousnessExponent.Location = new System.Drawing.Point(149, 3);
            nudContentiousnessExponent.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudContentiousnessExponent.Name = "nudContentiousnessExponent";
            nudContentiousnessExponent.Size = new System.Drawing.Size(55, 21);
            nudContentiousnessExponent.TabIndex = 5;
            nudContentiousnessExponent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudContentiousnessExponent.Value = new decimal(new int[] { 3, 0, 0, 0 });
            nudContentiousnessExponent.ValueChanged += nudContentiousnessExponent_ValueChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 5);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(140, 13);
            label5.TabIndex = 4;
            label5.Text = "Contentiousness exponent:";
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new System.Drawing.Point(7, 2);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            itpkAgent.Size = new System.Drawing.Size(150, 20);
            itpkAgent.TabIndex = 2;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tapThemes);
            tabMain.Controls.Add(tapPositions);
            tabMain.Location = new System.Drawing.Point(0, 18);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new System.Drawing.Size(718, 442);
            tabMain.TabIndex = 2;
            // 
            // tapThemes
            // 
            tapThemes.Controls.Add(paThemes);
            tapThemes.Location = new System.Drawing.Point(4, 24);
            tapThemes.Name = "tapThemes";
            tapThemes.Padding = new System.Windows.Forms.Padding(3);
            tapThemes.Size = new System.Drawing.Size(710, 414);
            tapThemes.TabIndex = 1;
            tapThemes.Text = "Linked Themes";
            // 
            // paThemes
            // 
            paThemes.Controls.Add(flpMain);
            paThemes.Controls.Add(laThemeCogencyContentiousnessCorrelation);
            paThemes.Controls.Add(label7);
            paThemes.Controls.Add(laThemeCentralityContentiousnessCorrelation);
            paThemes.Controls.Add(label11);
            paThemes.Controls.Add(laThemeCentralityCogencyCorrelation);
            paThemes.Controls.Add(label13);
            paThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            paThemes.Location = new System.Drawing.Point(3, 3);
            paThemes.Name = "paThemes";
            paThemes.Size = new System.Drawing.Size(704, 408);
            paThemes.TabIndex = 2;
            // 
            // flpMain
            // 
            flpMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            flpMain.AutoScroll = true;
            flpMain.Controls.Add(chaThemeCentralityCogency);
            flpMain.Controls.Add(chaThemeCentralityContentiousness);
            flpMain.Controls.Add(chaThemeCogencyContentiousness);
            flpMain.Location = new System.Drawing.Point(0, 18);
            flpMain.Name = "flpMain";
            flpMain.Size = new System.Drawing.Size(704, 390);
            flpMain.TabIndex = 6;
            // 
            // chaThemeCentralityCogency
            // 
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram1.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram1.AxisX.Title.Text = "Centrality";
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.WholeRange.Auto = false;
            xyDiagram1.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram1.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram1.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram1.AxisY.Title.Text = "Cogency";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.WholeRange.Auto = false;
            xyDiagram1.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram1.AxisY.WholeRange.MinValueSerializable = "-1";
            xyDiagram1.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisLengthPercent;
            xyDiagram1.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            chaThemeCentralityCogency.Diagram = xyDiagram1;
            chaThemeCentralityCogency.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            chaThemeCentralityCogency.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chaThemeCentralityCogency.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chaThemeCentralityCogency.Legend.LegendID = -1;
            chaThemeCentralityCogency.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaThemeCentralityCogency.Location = new System.Drawing.Point(3, 3);
            chaThemeCentralityCogency.Name = "chaThemeCentralityCogency";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.CrosshairLabelPattern = "{HINT}\nCentrality: {A:0.00%}\nCogency: {V:0.00%}";
            series1.Name = "Series 1";
            series1.SeriesID = 1;
            series1.View = pointSeriesView1;
            chaThemeCentralityCogency.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1 };
            stackedAreaSeriesView1.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            chaThemeCentralityCogency.SeriesTemplate.View = stackedAreaSeriesView1;
            chaThemeCentralityCogency.Size = new System.Drawing.Size(200, 200);
            chaThemeCentralityCogency.TabIndex = 3;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle1.Text = "Centrality/Cogency";
            chartTitle1.TitleID = 0;
            chaThemeCentralityCogency.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
            // 
            // chaThemeCentralityContentiousness
            // 
            xyDiagram2.AxisX.GridLines.Visible = true;
            xyDiagram2.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram2.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram2.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram2.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram2.AxisX.Title.Text = "Centrality";
            xyDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.Auto = false;
            xyDiagram2.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram2.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram2.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram2.AxisY.Title.Text = "Contentiousness";
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.WholeRange.Auto = false;
            xyDiagram2.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram2.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram2.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram2.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisLengthPercent;
            xyDiagram2.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            xyDiagram2.EnableAxisYScrolling = true;
            xyDiagram2.EnableAxisYZooming = true;
            chaThemeCentralityContentiousness.Diagram = xyDiagram2;
            chaThemeCentralityContentiousness.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            chaThemeCentralityContentiousness.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chaThemeCentralityContentiousness.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chaThemeCentralityContentiousness.Legend.LegendID = -1;
            chaThemeCentralityContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaThemeCentralityContentiousness.Location = new System.Drawing.Point(209, 3);
            chaThemeCentralityContentiousness.Name = "chaThemeCentralityContentiousness";
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series2.CrosshairLabelPattern = "{HINT}\nCentrality: {A:0.00%}\nContentiousness: {V:0.00%}";
            series2.Name = "Series 1";
            series2.SeriesID = 1;
            series2.View = pointSeriesView2;
            chaThemeCentralityContentiousness.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series2 };
            stackedAreaSeriesView2.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            chaThemeCentralityContentiousness.SeriesTemplate.View = stackedAreaSeriesView2;
            chaThemeCentralityContentiousness.Size = new System.Drawing.Size(200, 200);
            chaThemeCentralityContentiousness.TabIndex = 4;
            chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle2.Text = "Centrality/Contentiousness";
            chartTitle2.TitleID = 0;
            chaThemeCentralityContentiousness.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });
            // 
            // chaThemeCogencyContentiousness
            // 
            xyDiagram3.AxisX.GridLines.Visible = true;
            xyDiagram3.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram3.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram3.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram3.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram3.AxisX.Title.Text = "Cogency";
            xyDiagram3.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.Auto = false;
            xyDiagram3.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram3.AxisX.WholeRange.MinValueSerializable = "-1";
            xyDiagram3.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram3.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram3.AxisY.Title.Text = "Contentiousness";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.WholeRange.Auto = false;
            xyDiagram3.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram3.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram3.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram3.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisLengthPercent;
            xyDiagram3.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram3.EnableAxisXScrolling = true;
            xyDiagram3.EnableAxisXZooming = true;
            xyDiagram3.EnableAxisYScrolling = true;
            xyDiagram3.EnableAxisYZooming = true;
            chaThemeCogencyContentiousness.Diagram = xyDiagram3;
            chaThemeCogencyContentiousness.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            chaThemeCogencyContentiousness.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chaThemeCogencyContentiousness.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chaThemeCogencyContentiousness.Legend.LegendID = -1;
            chaThemeCogencyContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaThemeCogencyContentiousness.Location = new System.Drawing.Point(415, 3);
            chaThemeCogencyContentiousness.Name = "chaThemeCogencyContentiousness";
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series3.CrosshairLabelPattern = "{HINT}\nCogency: {A:0.00%}\nContentiousness: {V:0.00%}";
            series3.Name = "Series 1";
            series3.SeriesID = 1;
            series3.View = pointSeriesView3;
            chaThemeCogencyContentiousness.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series3 };
            stackedAreaSeriesView3.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            chaThemeCogencyContentiousness.SeriesTemplate.View = stackedAreaSeriesView3;
            chaThemeCogencyContentiousness.Size = new System.Drawing.Size(200, 200);
            chaThemeCogencyContentiousness.TabIndex = 5;
            chartTitle3.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle3.Text = "Cogency/Contentiousness";
            chartTitle3.TitleID = 0;
            chaThemeCogencyContentiousness.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle3 });
            // 
            // laThemeCogencyContentiousnessCorrelation
            // 
            laThemeCogencyContentiousnessCorrelation.AutoSize = true;
            laThemeCogencyContentiousnessCorrelation.Location = new System.Drawing.Point(590, 0);
            laThemeCogencyContentiousnessCorrelation.Name = "laThemeCogencyContentiousnessCorrelation";
            laThemeCogencyContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laThemeCogencyContentiousnessCorrelation.TabIndex = 5;
            laThemeCogencyContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(123, 15);
            label7.TabIndex = 0;
            label7.Text = "Centrality/Cogency ρ:";
            // 
            // laThemeCentralityContentiousnessCorrelation
            // 
            laThemeCentralityContentiousnessCorrelation.AutoSize = true;
            laThemeCentralityContentiousnessCorrelation.Location = new System.Drawing.Point(363, 0);
            laThemeCentralityContentiousnessCorrelation.Name = "laThemeCentralityContentiousnessCorrelation";
            laThemeCentralityContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laThemeCentralityContentiousnessCorrelation.TabIndex = 3;
            laThemeCentralityContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(193, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(164, 15);
            label11.TabIndex = 2;
            label11.Text = "Centrality/Contentiousness ρ:";
            // 
            // laThemeCentralityCogencyCorrelation
            // 
            laThemeCentralityCogencyCorrelation.AutoSize = true;
            laThemeCentralityCogencyCorrelation.Location = new System.Drawing.Point(132, 0);
            laThemeCentralityCogencyCorrelation.Name = "laThemeCentralityCogencyCorrelation";
            laThemeCentralityCogencyCorrelation.Size = new System.Drawing.Size(45, 15);
            laThemeCentralityCogencyCorrelation.TabIndex = 1;
            laThemeCentralityCogencyCorrelation.Text = "-0.4567";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(424, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(160, 15);
            label13.TabIndex = 4;
            label13.Text = "Cogency/Contentiousness ρ:";
            // 
            // tapPositions
            // 
            tapPositions.Controls.Add(paPositions);
            tapPositions.Location = new System.Drawing.Point(4, 24);
            tapPositions.Name = "tapPositions";
            tapPositions.Padding = new System.Windows.Forms.Padding(3);
            tapPositions.Size = new System.Drawing.Size(710, 414);
            tapPositions.TabIndex = 2;
            tapPositions.Text = "Linked Positions";
            tapPositions.UseVisualStyleBackColor = true;
            // 
            // paPositions
            // 
            paPositions.Controls.Add(flowLayoutPanel1);
            paPositions.Controls.Add(laPositionCogencyContentiousnessCorrelation);
            paPositions.Controls.Add(label6);
            paPositions.Controls.Add(laPositionCentralityContentiousnessCorrelation);
            paPositions.Controls.Add(label8);
            paPositions.Controls.Add(laPositionCentralityCogencyCorrelation);
            paPositions.Controls.Add(label10);
            paPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            paPositions.Location = new System.Drawing.Point(3, 3);
            paPositions.Name = "paPositions";
            paPositions.Size = new System.Drawing.Size(704, 408);
            paPositions.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Controls.Add(chaPositionCentralityCogency);
            flowLayoutPanel1.Controls.Add(chaPositionCentralityContentiousness);
            flowLayoutPanel1.Controls.Add(chaPositionCogencyContentiousness);
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 18);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(704, 390);
            flowLayoutPanel1.TabIndex = 6;
            // 
            // chaPositionCentralityCogency
            // 
            xyDiagram4.AxisX.GridLines.Visible = true;
            xyDiagram4.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram4.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram4.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram4.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram4.AxisX.Title.Text = "Centrality";
            xyDiagram4.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisX.WholeRange.Auto = false;
            xyDiagram4.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram4.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram4.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram4.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram4.AxisY.Title.Text = "Cogency";
            xyDiagram4.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.WholeRange.Auto = false;
            xyDiagram4.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram4.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram4.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram4.AxisY.WholeRange.MinValueSerializable = "-1";
            xyDiagram4.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisLengthPercent;
            xyDiagram4.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram4.EnableAxisXScrolling = true;
            xyDiagram4.EnableAxisXZooming = true;
            xyDiagram4.EnableAxisYScrolling = true;
            xyDiagram4.EnableAxisYZooming = true;
            chaPositionCentralityCogency.Diagram = xyDiagram4;
            chaPositionCentralityCogency.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            chaPositionCentralityCogency.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chaPositionCentralityCogency.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chaPositionCentralityCogency.Legend.LegendID = -1;
            chaPositionCentralityCogency.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaPositionCentralityCogency.Location = new System.Drawing.Point(3, 3);
            chaPositionCentralityCogency.Name = "chaPositionCentralityCogency";
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series4.CrosshairLabelPattern = "{HINT}\nCentrality: {A:0.00%}\nCogency: {V:0.00%}";
            series4.Name = "Series 1";
            series4.SeriesID = 1;
            series4.View = pointSeriesView4;
            chaPositionCentralityCogency.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series4 };
            stackedAreaSeriesView4.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            chaPositionCentralityCogency.SeriesTemplate.View = stackedAreaSeriesView4;
            chaPositionCentralityCogency.Size = new System.Drawing.Size(200, 200);
            chaPositionCentralityCogency.TabIndex = 3;
            chartTitle4.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle4.Text = "Centrality/Cogency";
            chartTitle4.TitleID = 0;
            chaPositionCentralityCogency.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle4 });
            // 
            // chaPositionCentralityContentiousness
            // 
            xyDiagram5.AxisX.GridLines.Visible = true;
            xyDiagram5.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram5.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram5.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram5.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram5.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram5.AxisX.Title.Text = "Centrality";
            xyDiagram5.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram5.AxisX.WholeRange.Auto = false;
            xyDiagram5.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram5.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram5.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram5.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram5.AxisY.Title.Text = "Contentiousness";
            xyDiagram5.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram5.AxisY.WholeRange.Auto = false;
            xyDiagram5.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram5.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram5.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram5.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram5.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisLengthPercent;
            xyDiagram5.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram5.EnableAxisXScrolling = true;
            xyDiagram5.EnableAxisXZooming = true;
            xyDiagram5.EnableAxisYScrolling = true;
            xyDiagram5.EnableAxisYZooming = true;
            chaPositionCentralityContentiousness.Diagram = xyDiagram5;
            chaPositionCentralityContentiousness.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            chaPositionCentralityContentiousness.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chaPositionCentralityContentiousness.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chaPositionCentralityContentiousness.Legend.LegendID = -1;
            chaPositionCentralityContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaPositionCentralityContentiousness.Location = new System.Drawing.Point(209, 3);
            chaPositionCentralityContentiousness.Name = "chaPositionCentralityContentiousness";
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series5.CrosshairLabelPattern = "{HINT}\nCentrality: {A:0.00%}\nContentiousness: {V:0.00%}";
            series5.Name = "Series 1";
            series5.SeriesID = 1;
            series5.View = pointSeriesView5;
            chaPositionCentralityContentiousness.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series5 };
            stackedAreaSeriesView5.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            chaPositionCentralityContentiousness.SeriesTemplate.View = stackedAreaSeriesView5;
            chaPositionCentralityContentiousness.Size = new System.Drawing.Size(200, 200);
            chaPositionCentralityContentiousness.TabIndex = 4;
            chartTitle5.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle5.Text = "Centrality/Contentiousness";
            chartTitle5.TitleID = 0;
            chaPositionCentralityContentiousness.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle5 });
            // 
            // chaPositionCogencyContentiousness
            // 
            xyDiagram6.AxisX.GridLines.Visible = true;
            xyDiagram6.AxisX.Label.TextPattern = "{A:0.00%}";
            xyDiagram6.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram6.AxisX.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram6.AxisX.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
            xyDiagram6.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram6.AxisX.Title.Text = "Cogency";
            xyDiagram6.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram6.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram6.AxisX.WholeRange.Auto = false;
            xyDiagram6.AxisX.WholeRange.MaxValueSerializable = "1";
            xyDiagram6.AxisX.WholeRange.MinValueSerializable = "-1";
            xyDiagram6.AxisY.Label.TextPattern = "{V:0.00%}";
            xyDiagram6.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            xyDiagram6.AxisY.Title.Text = "Contentiousness";
            xyDiagram6.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram6.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram6.AxisY.WholeRange.Auto = false;
            xyDiagram6.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram6.AxisY.WholeRange.EndSideMargin = 5D;
            xyDiagram6.AxisY.WholeRange.MaxValueSerializable = "1";
            xyDiagram6.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram6.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.AxisLengthPercent;
            xyDiagram6.AxisY.WholeRange.StartSideMargin = 5D;
            xyDiagram6.EnableAxisXScrolling = true;
            xyDiagram6.EnableAxisXZooming = true;
            xyDiagram6.EnableAxisYScrolling = true;
            xyDiagram6.EnableAxisYZooming = true;
            chaPositionCogencyContentiousness.Diagram = xyDiagram6;
            chaPositionCogencyContentiousness.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            chaPositionCogencyContentiousness.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chaPositionCogencyContentiousness.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chaPositionCogencyContentiousness.Legend.LegendID = -1;
            chaPositionCogencyContentiousness.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chaPositionCogencyContentiousness.Location = new System.Drawing.Point(415, 3);
            chaPositionCogencyContentiousness.Name = "chaPositionCogencyContentiousness";
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series6.CrosshairLabelPattern = "{HINT}\nCogency: {A:0.00%}\nContentiousness: {V:0.00%}";
            series6.Name = "Series 1";
            series6.SeriesID = 1;
            series6.View = pointSeriesView6;
            chaPositionCogencyContentiousness.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series6 };
            stackedAreaSeriesView6.EmptyPointOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            chaPositionCogencyContentiousness.SeriesTemplate.View = stackedAreaSeriesView6;
            chaPositionCogencyContentiousness.Size = new System.Drawing.Size(200, 200);
            chaPositionCogencyContentiousness.TabIndex = 5;
            chartTitle6.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle6.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle6.Text = "Cogency/Contentiousness";
            chartTitle6.TitleID = 0;
            chaPositionCogencyContentiousness.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle6 });
            // 
            // laPositionCogencyContentiousnessCorrelation
            // 
            laPositionCogencyContentiousnessCorrelation.AutoSize = true;
            laPositionCogencyContentiousnessCorrelation.Location = new System.Drawing.Point(590, 0);
            laPositionCogencyContentiousnessCorrelation.Name = "laPositionCogencyContentiousnessCorrelation";
            laPositionCogencyContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laPositionCogencyContentiousnessCorrelation.TabIndex = 5;
            laPositionCogencyContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(3, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(123, 15);
            label6.TabIndex = 0;
            label6.Text = "Centrality/Cogency ρ:";
            // 
            // laPositionCentralityContentiousnessCorrelation
            // 
            laPositionCentralityContentiousnessCorrelation.AutoSize = true;
            laPositionCentralityContentiousnessCorrelation.Location = new System.Drawing.Point(363, 0);
            laPositionCentralityContentiousnessCorrelation.Name = "laPositionCentralityContentiousnessCorrelation";
            laPositionCentralityContentiousnessCorrelation.Size = new System.Drawing.Size(45, 15);
            laPositionCentralityContentiousnessCorrelation.TabIndex = 3;
            laPositionCentralityContentiousnessCorrelation.Text = "-0.4567";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(193, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(164, 15);
            label8.TabIndex = 2;
            label8.Text = "Centrality/Contentiousness ρ:";
            // 
            // laPositionCentralityCogencyCorrelation
            // 
            laPositionCentralityCogencyCorrelation.AutoSize = true;
            laPositionCentralityCogencyCorrelation.Location = new System.Drawing.Point(132, 0);
            laPositionCentralityCogencyCorrelation.Name = "laPositionCentralityCogencyCorrelation";
            laPositionCentralityCogencyCorrelation.Size = new System.Drawing.Size(45, 15);
            laPositionCentralityCogencyCorrelation.TabIndex = 1;
            laPositionCentralityCogencyCorrelation.Text = "-0.4567";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(424, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(160, 15);
            label10.TabIndex = 4;
            label10.Text = "Cogency/Contentiousness ρ:";
            // 
            // laArgumentationModelCount
            // 
            laArgumentationModelCount.AutoSize = true;
            laArgumentationModelCount.Location = new System.Drawing.Point(171, 0);
            laArgumentationModelCount.Name = "laArgumentationModelCount";
            laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
            laArgumentationModelCount.TabIndex = 1;
            laArgumentationModelCount.Text = "(laCount)";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(162, 15);
            label2.TabIndex = 0;
            label2.Text = "Argumentation model count:";
            // 
            // PageAnalyserC3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PageAnalyserC3";
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            paResults.PerformLayout();
            paMainParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudContentiousnessExponent).EndInit();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
            tabMain.ResumeLayout(false);
            tapThemes.ResumeLayout(false);
            paThemes.ResumeLayout(false);
            paThemes.PerformLayout();
            flpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaThemeCentralityCogency).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)series2).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaThemeCentralityContentiousness).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)series3).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaThemeCogencyContentiousness).EndInit();
            tapPositions.ResumeLayout(false);
            paPositions.ResumeLayout(false);
            paPositions.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xyDiagram4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)series4).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaPositionCentralityCogency).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)series5).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaPositionCentralityContentiousness).EndInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pointSeriesView6).EndInit();
            ((System.ComponentModel.ISupportInitialize)series6).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackedAreaSeriesView6).EndInit();
            ((System.ComponentModel.ISupportInitialize)chaPositionCogencyContentiousness).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudContentiousnessExponent;
        private System.Windows.Forms.Label label5;
        private Controls.ItemPicker itpkAgent;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapThemes;
        private System.Windows.Forms.Label laThemeCogencyContentiousnessCorrelation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label laThemeCentralityContentiousnessCorrelation;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label laThemeCentralityCogencyCorrelation;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel paThemes;
        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private DevExpress.XtraCharts.ChartControl chaThemeCentralityCogency;
        private DevExpress.XtraCharts.ChartControl chaThemeCentralityContentiousness;
        private DevExpress.XtraCharts.ChartControl chaThemeCogencyContentiousness;
        private System.Windows.Forms.TabPage tapPositions;
        private System.Windows.Forms.Panel paPositions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraCharts.ChartControl chaPositionCentralityCogency;
        private DevExpress.XtraCharts.ChartControl chaPositionCentralityContentiousness;
        private DevExpress.XtraCharts.ChartControl chaPositionCogencyContentiousness;
        private System.Windows.Forms.Label laPositionCogencyContentiousnessCorrelation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label laPositionCentralityContentiousnessCorrelation;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label laPositionCentralityCogencyCorrelation;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label laArgumentationModelCount;
        private System.Windows.Forms.Label label2;
    }
}
