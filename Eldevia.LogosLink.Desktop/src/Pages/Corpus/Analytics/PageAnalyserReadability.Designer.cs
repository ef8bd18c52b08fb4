namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics; using Eldevia.Basics.WinForms.Controls; using System.ComponentModel; using System.Diagnostics; using System.Drawing; using System.Windows.Forms; internal partial class PageAnalyserReadability {
#pragma warning disable WFO6002
    private void InitializeComponent() {
        components = new Container();
        DevExpress.XtraCharts.XYDiagram xyDiagram1 = new();
        DevExpress.XtraCharts.Series series1 = new();
        DevExpress.XtraCharts.Series series2 = new();
        DevExpress.XtraCharts.ChartTitle chartTitle1 = new();
        DevExpress.XtraCharts.XYDiagram xyDiagram2 = new();
        DevExpress.XtraCharts.Series series3 = new();
        DevExpress.XtraCharts.Series series4 = new();
        DevExpress.XtraCharts.ChartTitle chartTitle2 = new();
        DevExpress.XtraCharts.XYDiagram xyDiagram3 = new();
        DevExpress.XtraCharts.Series series5 = new();
        DevExpress.XtraCharts.Series series6 = new();
        DevExpress.XtraCharts.ChartTitle chartTitle3 = new();
        DevExpress.XtraCharts.XYDiagram xyDiagram4 = new();
        DevExpress.XtraCharts.Series series7 = new();
        DevExpress.XtraCharts.Series series8 = new();
        DevExpress.XtraCharts.ChartTitle chartTitle4 = new();
        DevExpress.XtraCharts.XYDiagram xyDiagram5 = new();
        DevExpress.XtraCharts.Series series9 = new();
        DevExpress.XtraCharts.Series series10 = new();
        DevExpress.XtraCharts.ChartTitle chartTitle5 = new();
        DevExpress.XtraCharts.XYDiagram xyDiagram6 = new();
        DevExpress.XtraCharts.Series series11 = new();
        DevExpress.XtraCharts.ChartTitle chartTitle6 = new();
        tabMain = new TabControl();
        tapUniversal = new TabPage();
        splUniversal = new BetterSplitContainer();
        lvUniversal = new BetterListView();
        chUniversalDocumentKey = new ColumnHeader();
        chUniversalDocumentSourceId = new ColumnHeader();
        chUniversalDocumentTitle = new ColumnHeader();
        chUniversalWordCount = new ColumnHeader();
        chUniversalNSWordCount = new ColumnHeader();
        chUniversalTTR = new ColumnHeader();
        chUniversalNSTTR = new ColumnHeader();
        imglsMain = new ImageList(components);
        splUniversalCharts = new BetterSplitContainer();
        chaUniversalByDocument = new DevExpress.XtraCharts.ChartControl();
        chaUniversalHistogram = new DevExpress.XtraCharts.ChartControl();
        tapAsturian = new TabPage();
        splAsturian = new BetterSplitContainer();
        lvAsturian = new BetterListView();
        chAsturianDocumentKey = new ColumnHeader();
        chAsturianDocumentSourceId = new ColumnHeader();
        chAsturianDocumentTitle = new ColumnHeader();
        chAsturianWordCount = new ColumnHeader();
        chAsturianNSWordCount = new ColumnHeader();
        label3 = new Label();
        tapCatalan = new TabPage();
        splCatalan = new BetterSplitContainer();
        lvCatalan = new BetterListView();
        chCatalanDocumentKey = new ColumnHeader();
        chCatalanDocumentSourceId = new ColumnHeader();
        chCatalanDocumentTitle = new ColumnHeader();
        chCatalanWordCount = new ColumnHeader();
        chCatalanNSWordCount = new ColumnHeader();
        label2 = new Label();
        tapEnglish = new TabPage();
        splEnglish = new BetterSplitContainer();
        lvEnglish = new BetterListView();
        chEnglishDocumentKey = new ColumnHeader();
        chEnglishDocumentSourceId = new ColumnHeader();
        chEnglishDocumentTitle = new ColumnHeader();
        chEnglishWordCount = new ColumnHeader();
        chEnglishNSWordCount = new ColumnHeader();
        chEnglishARI = new ColumnHeader();
        chEnglishARIInterpretation = new ColumnHeader();
        chEnglishCLI = new ColumnHeader();
        chEnglishCLIInterpretation = new ColumnHeader();
        splEnglishCharts = new BetterSplitContainer();
        chaEnglishByDocument = new DevExpress.XtraCharts.ChartControl();
        chaEnglishHistogram = new DevExpress.XtraCharts.ChartControl();
        tapGalician = new TabPage();
        splGalician = new BetterSplitContainer();
        lvGalician = new BetterListView();
        chGalicianDocumentKey = new ColumnHeader();
        chGalicianDocumentSourceId = new ColumnHeader();
        chGalicianDocumentTitle = new ColumnHeader();
        chGalicianWordCount = new ColumnHeader();
        chGalicianNSWordCount = new ColumnHeader();
        label1 = new Label();
        tapSpanish = new TabPage();
        splSpanish = new BetterSplitContainer();
        lvSpanish = new BetterListView();
        chSpanishDocumentKey = new ColumnHeader();
        chSpanishDocumentSourceId = new ColumnHeader();
        chSpanishDocumentTitle = new ColumnHeader();
        chSpanishWordCount = new ColumnHeader();
        chSpanishNSWordCount = new ColumnHeader();
        chSpanishMu = new ColumnHeader();
        chSpanishMuInterpretation = new ColumnHeader();
        chSpanishPolini = new ColumnHeader();
        splSpanishCharts = new BetterSplitContainer();
        chaSpanishByDocument = new DevExpress.XtraCharts.ChartControl();
        chaSpanishHistogram = new DevExpress.XtraCharts.ChartControl();
        tsMain4 = new ToolStrip();
        toolStripSeparator1 = new ToolStripSeparator();
        tsbuNav = new ToolStripButton();
        ((ISupportInitialize)pupSecondaryParameters).BeginInit();
        ((ISupportInitialize)bmanMain).BeginInit();
        paResults.SuspendLayout();
        tabMain.SuspendLayout();
        tapUniversal.SuspendLayout();
        ((ISupportInitialize)splUniversal).BeginInit();
        splUniversal.Panel1.SuspendLayout();
        splUniversal.Panel2.SuspendLayout();
        splUniversal.SuspendLayout();
        ((ISupportInitialize)splUniversalCharts).BeginInit();
        splUniversalCharts.Panel1.SuspendLayout();
        splUniversalCharts.Panel2.SuspendLayout();
        splUniversalCharts.SuspendLayout();
        ((ISupportInitialize)chaUniversalByDocument).BeginInit();
        ((ISupportInitialize)xyDiagram1).BeginInit();
        ((ISupportInitialize)series1).BeginInit();
        ((ISupportInitialize)series2).BeginInit();
        ((ISupportInitialize)chaUniversalHistogram).BeginInit();
        ((ISupportInitialize)xyDiagram2).BeginInit();
        ((ISupportInitialize)series3).BeginInit();
        ((ISupportInitialize)series4).BeginInit();
        tapAsturian.SuspendLayout();
        ((ISupportInitialize)splAsturian).BeginInit();
        splAsturian.Panel1.SuspendLayout();
        splAsturian.Panel2.SuspendLayout();
        splAsturian.SuspendLayout();
        tapCatalan.SuspendLayout();
        ((ISupportInitialize)splCatalan).BeginInit();
        splCatalan.Panel1.SuspendLayout();
        splCatalan.Panel2.SuspendLayout();
        splCatalan.SuspendLayout();
        tapEnglish.SuspendLayout();
        ((ISupportInitialize)splEnglish).BeginInit();
        splEnglish.Panel1.SuspendLayout();
        splEnglish.Panel2.SuspendLayout();
        splEnglish.SuspendLayout();
        ((ISupportInitialize)splEnglishCharts).BeginInit();
        splEnglishCharts.Panel1.SuspendLayout();
        splEnglishCharts.Panel2.SuspendLayout();
        splEnglishCharts.SuspendLayout();
        ((ISupportInitialize)chaEnglishByDocument).BeginInit();
        ((ISupportInitialize)xyDiagram3).BeginInit();
        ((ISupportInitialize)series5).BeginInit();
        ((ISupportInitialize)series6).BeginInit();
        ((ISupportInitialize)chaEnglishHistogram).BeginInit();
        ((ISupportInitialize)xyDiagram4).BeginInit();
        ((ISupportInitialize)series7).BeginInit();
        ((ISupportInitialize)series8).BeginInit();
        tapGalician.SuspendLayout();
        ((ISupportInitialize)splGalician).BeginInit();
        splGalician.Panel1.SuspendLayout();
        splGalician.Panel2.SuspendLayout();
        splGalician.SuspendLayout();
        tapSpanish.SuspendLayout();
        ((ISupportInitialize)splSpanish).BeginInit();
        splSpanish.Panel1.SuspendLayout();
        splSpanish.Panel2.SuspendLayout();
        splSpanish.SuspendLayout();
        ((ISupportInitialize)splSpanishCharts).BeginInit();
        splSpanishCharts.Panel1.SuspendLayout();
        splSpanishCharts.Panel2.SuspendLayout();
        splSpanishCharts.SuspendLayout();
        ((ISupportInitialize)chaSpanishByDocument).BeginInit();
        ((ISupportInitialize)xyDiagram5).BeginInit();
        ((ISupportInitialize)series9).BeginInit();
        ((ISupportInitialize)series10).BeginInit();
        ((ISupportInitialize)chaSpanishHistogram).BeginInit();
        ((ISupportInitialize)xyDiagram6).BeginInit();
        ((ISupportInitialize)series11).BeginInit();
        tsMain4.SuspendLayout();
        SuspendLayout();
        // 
        // paResults
        // 
        paResults.Controls.Add(tabMain);
        paResults.Controls.SetChildIndex(tabMain, 0);
        paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
        // 
        // tabMain
        // 
        tabMain.Controls.Add(tapUniversal);
        tabMain.Controls.Add(tapAsturian);
        tabMain.Controls.Add(tapCatalan);
        tabMain.Controls.Add(tapEnglish);
        tabMain.Controls.Add(tapGalician);
        tabMain.Controls.Add(tapSpanish);
        tabMain.Dock = DockStyle.Fill;
        tabMain.Location = new Point(0, 0);
        tabMain.Name = "tabMain";
        tabMain.SelectedIndex = 0;
        tabMain.Size = new Size(794, 515);
        tabMain.TabIndex = 1;
        tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
        // 
        // tapUniversal
        // 
        tapUniversal.Controls.Add(splUniversal);
        tapUniversal.Location = new Point(4, 24);
        tapUniversal.Name = "tapUniversal";
        tapUniversal.Padding = new Padding(3);
        tapUniversal.Size = new Size(786, 487);
        tapUniversal.TabIndex = 0;
        tapUniversal.Text = "Universal";
        tapUniversal.UseVisualStyleBackColor = true;
        // 
        // splUniversal
        // 
        splUniversal.BackColor = Color.FromArgb(228, 228, 228);
        splUniversal.Dock = DockStyle.Fill;
        splUniversal.Location = new Point(3, 3);
        splUniversal.Name = "splUniversal";
        // 
        // splUniversal.Panel1
        // 
        splUniversal.Panel1.Controls.Add(lvUniversal);
        // 
        // splUniversal.Panel2
        // 
        splUniversal.Panel2.Controls.Add(splUniversalCharts);
        splUniversal.Size = new Size(780, 481);
        splUniversal.SplitterDistance = 388;
        splUniversal.TabIndex = 0;
        // 
        // lvUniversal
        // 
        lvUniversal.Columns.AddRange(new ColumnHeader[] { chUniversalDocumentKey, chUniversalDocumentSourceId, chUniversalDocumentTitle, chUniversalWordCount, chUniversalNSWordCount, chUniversalTTR, chUniversalNSTTR });
        lvUniversal.Dock = DockStyle.Fill;
        lvUniversal.FullRowSelect = true;
        lvUniversal.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvUniversal.LargeImageList = imglsMain;
        lvUniversal.Location = new Point(0, 0);
        lvUniversal.Name = "lvUniversal";
        lvUniversal.Size = new Size(388, 481);
        lvUniversal.SmallImageList = imglsMain;
        lvUniversal.TabIndex = 0;
        lvUniversal.UseCompatibleStateImageBehavior = false;
        lvUniversal.View = View.Details;
        lvUniversal.SelectedIndexChanged += lvUniversal_SelectedIndexChanged;
        lvUniversal.DoubleClick += lvUniversal_DoubleClick;
        // 
        // chUniversalDocumentKey
        // 
        chUniversalDocumentKey.Text = "Key";
        // 
        // chUniversalDocumentSourceId
        // 
        chUniversalDocumentSourceId.Text = "Source id";
        // 
        // chUniversalDocumentTitle
        // 
        chUniversalDocumentTitle.Text = "Title";
        // 
        // chUniversalWordCount
        // 
        chUniversalWordCount.Text = "Words";
        chUniversalWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chUniversalNSWordCount
        // 
        chUniversalNSWordCount.Text = "NS Words";
        chUniversalNSWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chUniversalTTR
        // 
        chUniversalTTR.Text = "TTR";
        chUniversalTTR.TextAlign = HorizontalAlignment.Right;
        // 
        // chUniversalNSTTR
        // 
        chUniversalNSTTR.Text = "NS TTR";
        chUniversalNSTTR.TextAlign = HorizontalAlignment.Right;
        // 
        // imglsMain
        // 
        imglsMain.ColorDepth = ColorDepth.Depth32Bit;
        imglsMain.ImageSize = new Size(16, 16);
        imglsMain.TransparentColor = Color.Transparent;
        // 
        // splUniversalCharts
        // 
        splUniversalCharts.BackColor = Color.FromArgb(228, 228, 228);
        splUniversalCharts.Dock = DockStyle.Fill;
        splUniversalCharts.Location = new Point(0, 0);
        splUniversalCharts.Name = "splUniversalCharts";
        splUniversalCharts.Orientation = Orientation.Horizontal;
        // 
        // splUniversalCharts.Panel1
        // 
        splUniversalCharts.Panel1.Controls.Add(chaUniversalByDocument);
        // 
        // splUniversalCharts.Panel2
        // 
        splUniversalCharts.Panel2.Controls.Add(chaUniversalHistogram);
        splUniversalCharts.Size = new Size(388, 481);
        splUniversalCharts.SplitterDistance = 290;
        splUniversalCharts.TabIndex = 6;
        // 
        // chaUniversalByDocument
        // 
        xyDiagram1.AxisX.Reverse = true;
        xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram1.AxisY.Label.TextPattern = "{V:0.00%}";
        xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram1.AxisY.Title.Text = "";
        xyDiagram1.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram1.Rotated = true;
        chaUniversalByDocument.Diagram = xyDiagram1;
        chaUniversalByDocument.Dock = DockStyle.Fill;
        chaUniversalByDocument.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaUniversalByDocument.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaUniversalByDocument.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaUniversalByDocument.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaUniversalByDocument.Location = new Point(0, 0);
        chaUniversalByDocument.Name = "chaUniversalByDocument";
        series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series1.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series1.Name = "TTR";
        series1.SeriesID = 0;
        series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series2.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series2.Name = "NS TTR";
        series2.SeriesID = 1;
        chaUniversalByDocument.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2 };
        chaUniversalByDocument.Size = new Size(388, 290);
        chaUniversalByDocument.TabIndex = 5;
        chartTitle1.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
        chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle1.Text = "By Document";
        chartTitle1.TitleID = 0;
        chaUniversalByDocument.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
        // 
        // chaUniversalHistogram
        // 
        xyDiagram2.AxisX.Label.TextPattern = "{A:0.00%}";
        xyDiagram2.AxisX.NumericScaleOptions.AggregateFunction = DevExpress.XtraCharts.AggregateFunction.Histogram;
        xyDiagram2.AxisX.NumericScaleOptions.IntervalOptions.Count = 10;
        xyDiagram2.AxisX.NumericScaleOptions.IntervalOptions.DivisionMode = DevExpress.XtraCharts.IntervalDivisionMode.Width;
        xyDiagram2.AxisX.NumericScaleOptions.IntervalOptions.GridLayoutMode = DevExpress.XtraCharts.GridLayoutMode.GridAndLabelShifted;
        xyDiagram2.AxisX.NumericScaleOptions.IntervalOptions.Pattern = "{A1:0.00%} - {A2:0.00%}";
        xyDiagram2.AxisX.NumericScaleOptions.IntervalOptions.Width = 0.1D;
        xyDiagram2.AxisX.NumericScaleOptions.ScaleMode = DevExpress.XtraCharts.ScaleMode.Interval;
        xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram2.AxisY.Title.Text = "";
        xyDiagram2.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
        chaUniversalHistogram.Diagram = xyDiagram2;
        chaUniversalHistogram.Dock = DockStyle.Fill;
        chaUniversalHistogram.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaUniversalHistogram.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaUniversalHistogram.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaUniversalHistogram.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaUniversalHistogram.Location = new Point(0, 0);
        chaUniversalHistogram.Name = "chaUniversalHistogram";
        series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
        series3.Name = "TTR";
        series3.SeriesID = 0;
        series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
        series4.Name = "NS TTR";
        series4.SeriesID = 1;
        chaUniversalHistogram.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series3, series4 };
        chaUniversalHistogram.Size = new Size(388, 187);
        chaUniversalHistogram.TabIndex = 6;
        chartTitle2.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
        chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle2.Text = "Histogram";
        chartTitle2.TitleID = 0;
        chaUniversalHistogram.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });
        // 
        // tapAsturian
        // 
        tapAsturian.Controls.Add(splAsturian);
        tapAsturian.Location = new Point(4, 24);
        tapAsturian.Name = "tapAsturian";
        tapAsturian.Padding = new Padding(3);
        tapAsturian.Size = new Size(786, 487);
        tapAsturian.TabIndex = 5;
        tapAsturian.Text = "Asturian";
        tapAsturian.UseVisualStyleBackColor = true;
        // 
        // splAsturian
        // 
        splAsturian.BackColor = Color.FromArgb(228, 228, 228);
        splAsturian.Dock = DockStyle.Fill;
        splAsturian.Location = new Point(3, 3);
        splAsturian.Name = "splAsturian";
        // 
        // splAsturian.Panel1
        // 
        splAsturian.Panel1.Controls.Add(lvAsturian);
        // 
        // splAsturian.Panel2
        // 
        splAsturian.Panel2.Controls.Add(label3);
        splAsturian.Size = new Size(780, 481);
        splAsturian.SplitterDistance = 388;
        splAsturian.TabIndex = 3;
        // 
        // lvAsturian
        // 
        lvAsturian.Columns.AddRange(new ColumnHeader[] { chAsturianDocumentKey, chAsturianDocumentSourceId, chAsturianDocumentTitle, chAsturianWordCount, chAsturianNSWordCount });
        lvAsturian.Dock = DockStyle.Fill;
        lvAsturian.FullRowSelect = true;
        lvAsturian.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvAsturian.LargeImageList = imglsMain;
        lvAsturian.Location = new Point(0, 0);
        lvAsturian.Name = "lvAsturian";
        lvAsturian.Size = new Size(388, 481);
        lvAsturian.SmallImageList = imglsMain;
        lvAsturian.TabIndex = 0;
        lvAsturian.UseCompatibleStateImageBehavior = false;
        lvAsturian.View = View.Details;
        lvAsturian.SelectedIndexChanged += lvAsturian_SelectedIndexChanged;
        lvAsturian.DoubleClick += lvAsturian_DoubleClick;
        // 
        // chAsturianDocumentKey
        // 
        chAsturianDocumentKey.Text = "Key";
        // 
        // chAsturianDocumentSourceId
        // 
        chAsturianDocumentSourceId.Text = "Source id";
        // 
        // chAsturianDocumentTitle
        // 
        chAsturianDocumentTitle.Text = "Title";
        // 
        // chAsturianWordCount
        // 
        chAsturianWordCount.Text = "Words";
        chAsturianWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chAsturianNSWordCount
        // 
        chAsturianNSWordCount.Text = "NS Words";
        chAsturianNSWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // label3
        // 
        label3.Dock = DockStyle.Fill;
        label3.Location = new Point(0, 0);
        label3.Name = "label3";
        label3.Size = new Size(388, 481);
        label3.TabIndex = 1;
        label3.Text = "(no charts)";
        label3.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tapCatalan
        // 
        tapCatalan.Controls.Add(splCatalan);
        tapCatalan.Location = new Point(4, 24);
        tapCatalan.Name = "tapCatalan";
        tapCatalan.Padding = new Padding(3);
        tapCatalan.Size = new Size(786, 487);
        tapCatalan.TabIndex = 1;
        tapCatalan.Text = "Catalan";
        tapCatalan.UseVisualStyleBackColor = true;
        // 
        // splCatalan
        // 
        splCatalan.BackColor = Color.FromArgb(228, 228, 228);
        splCatalan.Dock = DockStyle.Fill;
        splCatalan.Location = new Point(3, 3);
        splCatalan.Name = "splCatalan";
        // 
        // splCatalan.Panel1
        // 
        splCatalan.Panel1.Controls.Add(lvCatalan);
        // 
        // splCatalan.Panel2
        // 
        splCatalan.Panel2.Controls.Add(label2);
        splCatalan.Size = new Size(780, 481);
        splCatalan.SplitterDistance = 388;
        splCatalan.TabIndex = 2;
        // 
        // lvCatalan
        // 
        lvCatalan.Columns.AddRange(new ColumnHeader[] { chCatalanDocumentKey, chCatalanDocumentSourceId, chCatalanDocumentTitle, chCatalanWordCount, chCatalanNSWordCount });
        lvCatalan.Dock = DockStyle.Fill;
        lvCatalan.FullRowSelect = true;
        lvCatalan.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvCatalan.LargeImageList = imglsMain;
        lvCatalan.Location = new Point(0, 0);
        lvCatalan.Name = "lvCatalan";
        lvCatalan.Size = new Size(388, 481);
        lvCatalan.SmallImageList = imglsMain;
        lvCatalan.TabIndex = 0;
        lvCatalan.UseCompatibleStateImageBehavior = false;
        lvCatalan.View = View.Details;
        lvCatalan.SelectedIndexChanged += lvCatalan_SelectedIndexChanged;
        lvCatalan.DoubleClick += lvCatalan_DoubleClick;
        // 
        // chCatalanDocumentKey
        // 
        chCatalanDocumentKey.Text = "Key";
        // 
        // chCatalanDocumentSourceId
        // 
        chCatalanDocumentSourceId.Text = "Source id";
        // 
        // chCatalanDocumentTitle
        // 
        chCatalanDocumentTitle.Text = "Title";
        // 
        // chCatalanWordCount
        // 
        chCatalanWordCount.Text = "Words";
        chCatalanWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chCatalanNSWordCount
        // 
        chCatalanNSWordCount.Text = "NS Words";
        chCatalanNSWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // label2
        // 
        label2.Dock = DockStyle.Fill;
        label2.Location = new Point(0, 0);
        label2.Name = "label2";
        label2.Size = new Size(388, 481);
        label2.TabIndex = 1;
        label2.Text = "(no charts)";
        label2.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tapEnglish
        // 
        tapEnglish.Controls.Add(splEnglish);
        tapEnglish.Location = new Point(4, 24);
        tapEnglish.Name = "tapEnglish";
        tapEnglish.Padding = new Padding(3);
        tapEnglish.Size = new Size(786, 487);
        tapEnglish.TabIndex = 2;
        tapEnglish.Text = "English";
        tapEnglish.UseVisualStyleBackColor = true;
        // 
        // splEnglish
        // 
        splEnglish.BackColor = Color.FromArgb(228, 228, 228);
        splEnglish.Dock = DockStyle.Fill;
        splEnglish.Location = new Point(3, 3);
        splEnglish.Name = "splEnglish";
        // 
        // splEnglish.Panel1
        // 
        splEnglish.Panel1.Controls.Add(lvEnglish);
        // 
        // splEnglish.Panel2
        // 
        splEnglish.Panel2.Controls.Add(splEnglishCharts);
        splEnglish.Size = new Size(780, 481);
        splEnglish.SplitterDistance = 388;
        splEnglish.TabIndex = 1;
        // 
        // lvEnglish
        // 
        lvEnglish.Columns.AddRange(new ColumnHeader[] { chEnglishDocumentKey, chEnglishDocumentSourceId, chEnglishDocumentTitle, chEnglishWordCount, chEnglishNSWordCount, chEnglishARI, chEnglishARIInterpretation, chEnglishCLI, chEnglishCLIInterpretation });
        lvEnglish.Dock = DockStyle.Fill;
        lvEnglish.FullRowSelect = true;
        lvEnglish.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvEnglish.LargeImageList = imglsMain;
        lvEnglish.Location = new Point(0, 0);
        lvEnglish.Name = "lvEnglish";
        lvEnglish.Size = new Size(388, 481);
        lvEnglish.SmallImageList = imglsMain;
        lvEnglish.TabIndex = 0;
        lvEnglish.UseCompatibleStateImageBehavior = false;
        lvEnglish.View = View.Details;
        lvEnglish.SelectedIndexChanged += lvEnglish_SelectedIndexChanged;
        lvEnglish.DoubleClick += lvEnglish_DoubleClick;
        // 
        // chEnglishDocumentKey
        // 
        chEnglishDocumentKey.Text = "Key";
        // 
        // chEnglishDocumentSourceId
        // 
        chEnglishDocumentSourceId.Text = "Source id";
        // 
        // chEnglishDocumentTitle
        // 
        chEnglishDocumentTitle.Text = "Title";
        // 
        // chEnglishWordCount
        // 
        chEnglishWordCount.Text = "Words";
        chEnglishWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chEnglishNSWordCount
        // 
        chEnglishNSWordCount.Text = "NS Words";
        chEnglishNSWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chEnglishARI
        // 
        chEnglishARI.Text = "ARI";
        chEnglishARI.TextAlign = HorizontalAlignment.Right;
        // 
        // chEnglishARIInterpretation
        // 
        chEnglishARIInterpretation.Text = "Interpretation";
        // 
        // chEnglishCLI
        // 
        chEnglishCLI.Text = "CLI";
        chEnglishCLI.TextAlign = HorizontalAlignment.Right;
        // 
        // chEnglishCLIInterpretation
        // 
        chEnglishCLIInterpretation.Text = "Interpretation";
        // 
        // splEnglishCharts
        // 
        splEnglishCharts.BackColor = Color.FromArgb(228, 228, 228);
        splEnglishCharts.Dock = DockStyle.Fill;
        splEnglishCharts.Location = new Point(0, 0);
        splEnglishCharts.Name = "splEnglishCharts";
        splEnglishCharts.Orientation = Orientation.Horizontal;
        // 
        // splEnglishCharts.Panel1
        // 
        splEnglishCharts.Panel1.Controls.Add(chaEnglishByDocument);
        // 
        // splEnglishCharts.Panel2
        // 
        splEnglishCharts.Panel2.Controls.Add(chaEnglishHistogram);
        splEnglishCharts.Size = new Size(388, 481);
        splEnglishCharts.SplitterDistance = 290;
        splEnglishCharts.TabIndex = 6;
        // 
        // chaEnglishByDocument
        // 
        xyDiagram3.AxisX.Reverse = true;
        xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram3.AxisY.Label.TextPattern = "{V:N2}";
        xyDiagram3.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram3.AxisY.Title.Text = "";
        xyDiagram3.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram3.Rotated = true;
        chaEnglishByDocument.Diagram = xyDiagram3;
        chaEnglishByDocument.Dock = DockStyle.Fill;
        chaEnglishByDocument.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaEnglishByDocument.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaEnglishByDocument.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaEnglishByDocument.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaEnglishByDocument.Location = new Point(0, 0);
        chaEnglishByDocument.Name = "chaEnglishByDocument";
        series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series5.CrosshairLabelPattern = "{S} : {V:N2}";
        series5.Name = "ARI";
        series5.SeriesID = 0;
        series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series6.CrosshairLabelPattern = "{S} : {V:N2}";
        series6.Name = "CLI";
        series6.SeriesID = 1;
        chaEnglishByDocument.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series5, series6 };
        chaEnglishByDocument.Size = new Size(388, 290);
        chaEnglishByDocument.TabIndex = 5;
        chartTitle3.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
        chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle3.Text = "By Document";
        chartTitle3.TitleID = 0;
        chaEnglishByDocument.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle3 });
        // 
        // chaEnglishHistogram
        // 
        xyDiagram4.AxisX.Label.TextPattern = "{A:N2}";
        xyDiagram4.AxisX.NumericScaleOptions.AggregateFunction = DevExpress.XtraCharts.AggregateFunction.Histogram;
        xyDiagram4.AxisX.NumericScaleOptions.IntervalOptions.Count = 10;
        xyDiagram4.AxisX.NumericScaleOptions.IntervalOptions.DivisionMode = DevExpress.XtraCharts.IntervalDivisionMode.Width;
        xyDiagram4.AxisX.NumericScaleOptions.IntervalOptions.GridLayoutMode = DevExpress.XtraCharts.GridLayoutMode.GridAndLabelShifted;
        xyDiagram4.AxisX.NumericScaleOptions.IntervalOptions.Pattern = "{A1:N2} - {A2:N2}";
        xyDiagram4.AxisX.NumericScaleOptions.IntervalOptions.Width = 1D;
        xyDiagram4.AxisX.NumericScaleOptions.ScaleMode = DevExpress.XtraCharts.ScaleMode.Interval;
        xyDiagram4.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram4.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram4.AxisY.Title.Text = "";
        xyDiagram4.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
        chaEnglishHistogram.Diagram = xyDiagram4;
        chaEnglishHistogram.Dock = DockStyle.Fill;
        chaEnglishHistogram.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaEnglishHistogram.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaEnglishHistogram.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaEnglishHistogram.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaEnglishHistogram.Location = new Point(0, 0);
        chaEnglishHistogram.Name = "chaEnglishHistogram";
        series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series7.Name = "ARI";
        series7.SeriesID = 0;
        series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series8.Name = "CLI";
        series8.SeriesID = 1;
        chaEnglishHistogram.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series7, series8 };
        chaEnglishHistogram.Size = new Size(388, 187);
        chaEnglishHistogram.TabIndex = 6;
        chartTitle4.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
        chartTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle4.Text = "Histogram";
        chartTitle4.TitleID = 0;
        chaEnglishHistogram.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle4 });
        // 
        // tapGalician
        // 
        tapGalician.Controls.Add(splGalician);
        tapGalician.Location = new Point(4, 24);
        tapGalician.Name = "tapGalician";
        tapGalician.Padding = new Padding(3);
        tapGalician.Size = new Size(786, 487);
        tapGalician.TabIndex = 3;
        tapGalician.Text = "Galician";
        tapGalician.UseVisualStyleBackColor = true;
        // 
        // splGalician
        // 
        splGalician.BackColor = Color.FromArgb(228, 228, 228);
        splGalician.Dock = DockStyle.Fill;
        splGalician.Location = new Point(3, 3);
        splGalician.Name = "splGalician";
        // 
        // splGalician.Panel1
        // 
        splGalician.Panel1.Controls.Add(lvGalician);
        // 
        // splGalician.Panel2
        // 
        splGalician.Panel2.Controls.Add(label1);
        splGalician.Size = new Size(780, 481);
        splGalician.SplitterDistance = 388;
        splGalician.TabIndex = 3;
        // 
        // lvGalician
        // 
        lvGalician.Columns.AddRange(new ColumnHeader[] { chGalicianDocumentKey, chGalicianDocumentSourceId, chGalicianDocumentTitle, chGalicianWordCount, chGalicianNSWordCount });
        lvGalician.Dock = DockStyle.Fill;
        lvGalician.FullRowSelect = true;
        lvGalician.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvGalician.LargeImageList = imglsMain;
        lvGalician.Location = new Point(0, 0);
        lvGalician.Name = "lvGalician";
        lvGalician.Size = new Size(388, 481);
        lvGalician.SmallImageList = imglsMain;
        lvGalician.TabIndex = 0;
        lvGalician.UseCompatibleStateImageBehavior = false;
        lvGalician.View = View.Details;
        lvGalician.SelectedIndexChanged += lvGalician_SelectedIndexChanged;
        lvGalician.DoubleClick += lvGalician_DoubleClick;
        // 
        // chGalicianDocumentKey
        // 
        chGalicianDocumentKey.Text = "Key";
        // 
        // chGalicianDocumentSourceId
        // 
        chGalicianDocumentSourceId.Text = "Source id";
        // 
        // chGalicianDocumentTitle
        // 
        chGalicianDocumentTitle.Text = "Title";
        // 
        // chGalicianWordCount
        // 
        chGalicianWordCount.Text = "Words";
        chGalicianWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chGalicianNSWordCount
        // 
        chGalicianNSWordCount.Text = "NS Words";
        chGalicianNSWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // label1
        // 
        label1.Dock = DockStyle.Fill;
        label1.Location = new Point(0, 0);
        label1.Name = "label1";
        label1.Size = new Size(388, 481);
        label1.TabIndex = 0;
        label1.Text = "(no charts)";
        label1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tapSpanish
        // 
        tapSpanish.Controls.Add(splSpanish);
        tapSpanish.Location = new Point(4, 24);
        tapSpanish.Name = "tapSpanish";
        tapSpanish.Padding = new Padding(3);
        tapSpanish.Size = new Size(786, 487);
        tapSpanish.TabIndex = 4;
        tapSpanish.Text = "Spanish";
        tapSpanish.UseVisualStyleBackColor = true;
        // 
        // splSpanish
        // 
        splSpanish.BackColor = Color.FromArgb(228, 228, 228);
        splSpanish.Dock = DockStyle.Fill;
        splSpanish.Location = new Point(3, 3);
        splSpanish.Name = "splSpanish";
        // 
        // splSpanish.Panel1
        // 
        splSpanish.Panel1.Controls.Add(lvSpanish);
        // 
        // splSpanish.Panel2
        // 
        splSpanish.Panel2.Controls.Add(splSpanishCharts);
        splSpanish.Size = new Size(780, 481);
        splSpanish.SplitterDistance = 388;
        splSpanish.TabIndex = 2;
        // 
        // lvSpanish
        // 
        lvSpanish.Columns.AddRange(new ColumnHeader[] { chSpanishDocumentKey, chSpanishDocumentSourceId, chSpanishDocumentTitle, chSpanishWordCount, chSpanishNSWordCount, chSpanishMu, chSpanishMuInterpretation, chSpanishPolini });
        lvSpanish.Dock = DockStyle.Fill;
        lvSpanish.FullRowSelect = true;
        lvSpanish.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvSpanish.LargeImageList = imglsMain;
        lvSpanish.Location = new Point(0, 0);
        lvSpanish.Name = "lvSpanish";
        lvSpanish.Size = new Size(388, 481);
        lvSpanish.SmallImageList = imglsMain;
        lvSpanish.TabIndex = 0;
        lvSpanish.UseCompatibleStateImageBehavior = false;
        lvSpanish.View = View.Details;
        lvSpanish.SelectedIndexChanged += lvSpanish_SelectedIndexChanged;
        lvSpanish.DoubleClick += lvSpanish_DoubleClick;
        // 
        // chSpanishDocumentKey
        // 
        chSpanishDocumentKey.Text = "Key";
        // 
        // chSpanishDocumentSourceId
        // 
        chSpanishDocumentSourceId.Text = "Source id";
        // 
        // chSpanishDocumentTitle
        // 
        chSpanishDocumentTitle.Text = "Title";
        // 
        // chSpanishWordCount
        // 
        chSpanishWordCount.Text = "Words";
        chSpanishWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chSpanishNSWordCount
        // 
        chSpanishNSWordCount.Text = "NS Words";
        chSpanishNSWordCount.TextAlign = HorizontalAlignment.Right;
        // 
        // chSpanishMu
        // 
        chSpanishMu.Text = "µ";
        chSpanishMu.TextAlign = HorizontalAlignment.Right;
        // 
        // chSpanishMuInterpretation
        // 
        chSpanishMuInterpretation.Text = "Interpretation";
        // 
        // chSpanishPolini
        // 
        chSpanishPolini.Text = "Polini";
        chSpanishPolini.TextAlign = HorizontalAlignment.Right;
        // 
        // splSpanishCharts
        // 
        splSpanishCharts.BackColor = Color.FromArgb(228, 228, 228);
        splSpanishCharts.Dock = DockStyle.Fill;
        splSpanishCharts.Location = new Point(0, 0);
        splSpanishCharts.Name = "splSpanishCharts";
        splSpanishCharts.Orientation = Orientation.Horizontal;
        // 
        // splSpanishCharts.Panel1
        // 
        splSpanishCharts.Panel1.Controls.Add(chaSpanishByDocument);
        // 
        // splSpanishCharts.Panel2
        // 
        splSpanishCharts.Panel2.Controls.Add(chaSpanishHistogram);
        splSpanishCharts.Size = new Size(388, 481);
        splSpanishCharts.SplitterDistance = 290;
        splSpanishCharts.TabIndex = 6;
        // 
        // chaSpanishByDocument
        // 
        xyDiagram5.AxisX.Reverse = true;
        xyDiagram5.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram5.AxisY.Label.TextPattern = "{V:N2}";
        xyDiagram5.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram5.AxisY.Title.Text = "";
        xyDiagram5.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram5.Rotated = true;
        chaSpanishByDocument.Diagram = xyDiagram5;
        chaSpanishByDocument.Dock = DockStyle.Fill;
        chaSpanishByDocument.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaSpanishByDocument.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaSpanishByDocument.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaSpanishByDocument.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaSpanishByDocument.Location = new Point(0, 0);
        chaSpanishByDocument.Name = "chaSpanishByDocument";
        series9.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series9.CrosshairLabelPattern = "{S} : {V:N2}";
        series9.Name = "µ";
        series9.SeriesID = 0;
        series10.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series10.CrosshairLabelPattern = "{S} : {V:N2}";
        series10.Name = "Polini";
        series10.SeriesID = 1;
        chaSpanishByDocument.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series9, series10 };
        chaSpanishByDocument.Size = new Size(388, 290);
        chaSpanishByDocument.TabIndex = 5;
        chartTitle5.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
        chartTitle5.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle5.Text = "By Document";
        chartTitle5.TitleID = 0;
        chaSpanishByDocument.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle5 });
        // 
        // chaSpanishHistogram
        // 
        xyDiagram6.AxisX.Label.TextPattern = "{A:N2}";
        xyDiagram6.AxisX.NumericScaleOptions.AggregateFunction = DevExpress.XtraCharts.AggregateFunction.Histogram;
        xyDiagram6.AxisX.NumericScaleOptions.IntervalOptions.Count = 10;
        xyDiagram6.AxisX.NumericScaleOptions.IntervalOptions.DivisionMode = DevExpress.XtraCharts.IntervalDivisionMode.Width;
        xyDiagram6.AxisX.NumericScaleOptions.IntervalOptions.GridLayoutMode = DevExpress.XtraCharts.GridLayoutMode.GridAndLabelShifted;
        xyDiagram6.AxisX.NumericScaleOptions.IntervalOptions.Pattern = "{A1:N2} - {A2:N2}";
        xyDiagram6.AxisX.NumericScaleOptions.IntervalOptions.Width = 1D;
        xyDiagram6.AxisX.NumericScaleOptions.ScaleMode = DevExpress.XtraCharts.ScaleMode.Interval;
        xyDiagram6.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram6.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram6.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram6.AxisY.Title.Text = "";
        xyDiagram6.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram6.AxisY.VisibleInPanesSerializable = "-1";
        chaSpanishHistogram.Diagram = xyDiagram6;
        chaSpanishHistogram.Dock = DockStyle.Fill;
        chaSpanishHistogram.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaSpanishHistogram.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaSpanishHistogram.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaSpanishHistogram.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaSpanishHistogram.Location = new Point(0, 0);
        chaSpanishHistogram.Name = "chaSpanishHistogram";
        series11.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series11.Name = "µ";
        series11.SeriesID = 0;
        chaSpanishHistogram.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series11 };
        chaSpanishHistogram.Size = new Size(388, 187);
        chaSpanishHistogram.TabIndex = 6;
        chartTitle6.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
        chartTitle6.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle6.Text = "Histogram";
        chartTitle6.TitleID = 0;
        chaSpanishHistogram.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle6 });
        // 
        // tsMain4
        // 
        tsMain4.GripStyle = ToolStripGripStyle.Hidden;
        tsMain4.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsbuNav });
        tsMain4.Location = new Point(0, 288);
        tsMain4.Name = "tsMain4";
        tsMain4.Size = new Size(800, 25);
        tsMain4.TabIndex = 15;
        tsMain4.Visible = false;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(6, 25);
        // 
        // tsbuNav
        // 
        tsbuNav.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuNav.Image = Properties.Resources.GoTo;
        tsbuNav.ImageTransparentColor = Color.Magenta;
        tsbuNav.Name = "tsbuNav";
        tsbuNav.Size = new Size(23, 22);
        tsbuNav.ToolTipText = "Navigate to the selected element";
        tsbuNav.Click += tsbuNav_Click;
        // 
        // PageAnalyserReadability
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tsMain4);
        Name = "PageAnalyserReadability";
        Controls.SetChildIndex(tsMain4, 0);
        ((ISupportInitialize)pupSecondaryParameters).EndInit();
        ((ISupportInitialize)bmanMain).EndInit();
        paResults.ResumeLayout(false);
        tabMain.ResumeLayout(false);
        tapUniversal.ResumeLayout(false);
        splUniversal.Panel1.ResumeLayout(false);
        splUniversal.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splUniversal).EndInit();
        splUniversal.ResumeLayout(false);
        splUniversalCharts.Panel1.ResumeLayout(false);
        splUniversalCharts.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splUniversalCharts).EndInit();
        splUniversalCharts.ResumeLayout(false);
        ((ISupportInitialize)xyDiagram1).EndInit();
        ((ISupportInitialize)series1).EndInit();
        ((ISupportInitialize)series2).EndInit();
        ((ISupportInitialize)chaUniversalByDocument).EndInit();
        ((ISupportInitialize)xyDiagram2).EndInit();
        ((ISupportInitialize)series3).EndInit();
        ((ISupportInitialize)series4).EndInit();
        ((ISupportInitialize)chaUniversalHistogram).EndInit();
        tapAsturian.ResumeLayout(false);
        splAsturian.Panel1.ResumeLayout(false);
        splAsturian.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splAsturian).EndInit();
        splAsturian.ResumeLayout(false);
        tapCatalan.ResumeLayout(false);
        splCatalan.Panel1.ResumeLayout(false);
        splCatalan.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splCatalan).EndInit();
        splCatalan.ResumeLayout(false);
        tapEnglish.ResumeLayout(false);
        splEnglish.Panel1.ResumeLayout(false);
        splEnglish.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splEnglish).EndInit();
        splEnglish.ResumeLayout(false);
        splEnglishCharts.Panel1.ResumeLayout(false);
        splEnglishCharts.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splEnglishCharts).EndInit();
        splEnglishCharts.ResumeLayout(false);
        ((ISupportInitialize)xyDiagram3).EndInit();
        ((ISupportInitialize)series5).EndInit();
        ((ISupportInitialize)series6).EndInit();
        ((ISupportInitialize)chaEnglishByDocument).EndInit();
        ((ISupportInitialize)xyDiagram4).EndInit();
        ((ISupportInitialize)series7).EndInit();
        ((ISupportInitialize)series8).EndInit();
        ((ISupportInitialize)chaEnglishHistogram).EndInit();
        tapGalician.ResumeLayout(false);
        splGalician.Panel1.ResumeLayout(false);
        splGalician.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splGalician).EndInit();
        splGalician.ResumeLayout(false);
        tapSpanish.ResumeLayout(false);
        splSpanish.Panel1.ResumeLayout(false);
        splSpanish.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splSpanish).EndInit();
        splSpanish.ResumeLayout(false);
        splSpanishCharts.Panel1.ResumeLayout(false);
        splSpanishCharts.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splSpanishCharts).EndInit();
        splSpanishCharts.ResumeLayout(false);
        ((ISupportInitialize)xyDiagram5).EndInit();
        ((ISupportInitialize)series9).EndInit();
        ((ISupportInitialize)series10).EndInit();
        ((ISupportInitialize)chaSpanishByDocument).EndInit();
        ((ISupportInitialize)xyDiagram6).EndInit();
        ((ISupportInitialize)series11).EndInit();
        ((ISupportInitialize)chaSpanishHistogram).EndInit();
        tsMain4.ResumeLayout(false);
        tsMain4.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
#pragma warning restore WFO6002
}
