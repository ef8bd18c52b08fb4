namespace Eldevia.LogosLink.Desktop.Pages.Context.Analytics
{
partial class PageAnalyserBalance
{
    private void InitializeComponent()
    {
        DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
        DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
        DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
        flpMain = new FlowLayoutPanel();
        chaThemeAspects = new DevExpress.XtraCharts.ChartControl();
        chaThemeOverall = new DevExpress.XtraCharts.ChartControl();
        chaAspectOverall = new DevExpress.XtraCharts.ChartControl();
        ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
        paResults.SuspendLayout();
        flpMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chaThemeAspects).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chaThemeOverall).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chaAspectOverall).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series5).BeginInit();
        SuspendLayout();
        // 
        // paResults
        // 
        paResults.Controls.Add(flpMain);
        paResults.Controls.SetChildIndex(flpMain, 0);
        paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
        // 
        // flpMain
        // 
        flpMain.AutoScroll = true;
        flpMain.Controls.Add(chaThemeAspects);
        flpMain.Controls.Add(chaThemeOverall);
        flpMain.Controls.Add(chaAspectOverall);
        flpMain.Dock = DockStyle.Fill;
        flpMain.Location = new Point(0, 0);
        flpMain.Name = "flpMain";
        flpMain.Size = new Size(794, 515);
        flpMain.TabIndex = 0;
        // 
        // chaThemeAspects
        // 
        xyDiagram1.AxisX.Reverse = true;
        xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram1.Rotated = true;
        chaThemeAspects.Diagram = xyDiagram1;
        chaThemeAspects.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaThemeAspects.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaThemeAspects.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaThemeAspects.Legend.LegendID = -1;
        chaThemeAspects.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaThemeAspects.Location = new Point(3, 3);
        chaThemeAspects.Name = "chaThemeAspects";
        series1.Name = "Sub-Themes";
        series1.SeriesID = 0;
        series2.Name = "Positions";
        series2.SeriesID = 0;
        series3.Name = "Agents";
        series3.SeriesID = 0;
        chaThemeAspects.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2, series3 };
        chaThemeAspects.Size = new Size(200, 200);
        chaThemeAspects.TabIndex = 0;
        chartTitle1.Alignment = StringAlignment.Near;
        chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle1.Text = "Theme Aspects";
        chartTitle1.TitleID = 0;
        chaThemeAspects.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
        // 
        // chaThemeOverall
        // 
        xyDiagram2.AxisX.Reverse = true;
        xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram2.Rotated = true;
        chaThemeOverall.Diagram = xyDiagram2;
        chaThemeOverall.Legend.LegendID = -1;
        chaThemeOverall.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        chaThemeOverall.Location = new Point(209, 3);
        chaThemeOverall.Name = "chaThemeOverall";
        series4.Name = "Overall";
        series4.SeriesID = 0;
        chaThemeOverall.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series4 };
        chaThemeOverall.Size = new Size(200, 200);
        chaThemeOverall.TabIndex = 1;
        chartTitle2.Alignment = StringAlignment.Near;
        chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle2.Text = "Theme Overall";
        chartTitle2.TitleID = 0;
        chaThemeOverall.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });
        // 
        // chaAspectOverall
        // 
        xyDiagram3.AxisX.Reverse = true;
        xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram3.Rotated = true;
        chaAspectOverall.Diagram = xyDiagram3;
        chaAspectOverall.Legend.LegendID = -1;
        chaAspectOverall.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        chaAspectOverall.Location = new Point(415, 3);
        chaAspectOverall.Name = "chaAspectOverall";
        series5.Name = "Overall";
        series5.SeriesID = 0;
        chaAspectOverall.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series5 };
        chaAspectOverall.Size = new Size(200, 200);
        chaAspectOverall.TabIndex = 2;
        chartTitle3.Alignment = StringAlignment.Near;
        chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle3.Text = "Aspect Overall";
        chartTitle3.TitleID = 0;
        chaAspectOverall.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle3 });
        // 
        // PageAnalyserBalance
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Name = "PageAnalyserBalance";
        ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
        paResults.ResumeLayout(false);
        flpMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
        ((System.ComponentModel.ISupportInitialize)series1).EndInit();
        ((System.ComponentModel.ISupportInitialize)series2).EndInit();
        ((System.ComponentModel.ISupportInitialize)series3).EndInit();
        ((System.ComponentModel.ISupportInitialize)chaThemeAspects).EndInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
        ((System.ComponentModel.ISupportInitialize)series4).EndInit();
        ((System.ComponentModel.ISupportInitialize)chaThemeOverall).EndInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram3).EndInit();
        ((System.ComponentModel.ISupportInitialize)series5).EndInit();
        ((System.ComponentModel.ISupportInitialize)chaAspectOverall).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
}
