namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
	partial class PageAnalyserConceptDistribution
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView2 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView3 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView4 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			this.itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
			this.itpkSpeaker = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
			this.chaMain = new DevExpress.XtraCharts.ChartControl();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tapDistributionRanges = new System.Windows.Forms.TabPage();
			this.tapArgumentationSituation = new System.Windows.Forms.TabPage();
			this.lvArgumentationSituation = new Eldevia.Basics.WinForms.Controls.BetterListView();
			this.chConceptKey = new System.Windows.Forms.ColumnHeader();
			this.chConceptIdentifier = new System.Windows.Forms.ColumnHeader();
			this.chConceptText = new System.Windows.Forms.ColumnHeader();
			this.chSpeakers = new System.Windows.Forms.ColumnHeader();
			this.chAgents = new System.Windows.Forms.ColumnHeader();
			this.chArgumentationRoles = new System.Windows.Forms.ColumnHeader();
			this.imglsMain = new System.Windows.Forms.ImageList(this.components);
			this.tsMain3 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuShowEmpty = new System.Windows.Forms.ToolStripButton();
			this.tsbuShowTypes = new System.Windows.Forms.ToolStripButton();
			this.tsbuShowInstances = new System.Windows.Forms.ToolStripButton();
			this.tsbuShowNonEntities = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbuNav = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
			this.paResults.SuspendLayout();
			this.paMainParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chaMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView4)).BeginInit();
			this.tabMain.SuspendLayout();
			this.tapDistributionRanges.SuspendLayout();
			this.tapArgumentationSituation.SuspendLayout();
			this.tsMain3.SuspendLayout();
			this.SuspendLayout();
			// 
			// paResults
			// 
			this.paResults.Controls.Add(this.tabMain);
			this.paResults.Controls.SetChildIndex(this.tabMain, 0);
			this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
			// 
			// paMainParameters
			// 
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
			// chaMain
			// 
			xyDiagram1.AxisX.Reverse = true;
			xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.Label.TextPattern = "{V:0%}";
			xyDiagram1.AxisY.MinorCount = 1;
			xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisY.TimeSpanScaleOptions.AutoGrid = false;
			xyDiagram1.AxisY.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Second;
			xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
			xyDiagram1.AxisY.Title.Text = "Discourse location";
			xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.Default;
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisY.WholeRange.Auto = false;
			xyDiagram1.AxisY.WholeRange.AutoSideMargins = false;
			xyDiagram1.AxisY.WholeRange.EndSideMargin = 0D;
			xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "1";
			xyDiagram1.AxisY.WholeRange.MinValueSerializable = "0";
			xyDiagram1.AxisY.WholeRange.StartSideMargin = 0D;
			xyDiagram1.Rotated = true;
			secondaryAxisY1.AxisID = 0;
			secondaryAxisY1.MinorCount = 1;
			secondaryAxisY1.Name = "Secondary AxisY 1";
			secondaryAxisY1.NumericScaleOptions.AutoGrid = false;
			secondaryAxisY1.Tickmarks.MinorVisible = false;
			secondaryAxisY1.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 9F);
			secondaryAxisY1.Title.Text = "Locution";
			secondaryAxisY1.Title.Visibility = DevExpress.Utils.DefaultBoolean.Default;
			secondaryAxisY1.VisibleInPanesSerializable = "-1";
			secondaryAxisY1.WholeRange.Auto = false;
			secondaryAxisY1.WholeRange.AutoSideMargins = false;
			secondaryAxisY1.WholeRange.EndSideMargin = 0D;
			secondaryAxisY1.WholeRange.MaxValueSerializable = "10";
			secondaryAxisY1.WholeRange.MinValueSerializable = "1";
			secondaryAxisY1.WholeRange.StartSideMargin = 0D;
			xyDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {
			secondaryAxisY1});
			this.chaMain.Diagram = xyDiagram1;
			this.chaMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chaMain.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
			this.chaMain.Location = new System.Drawing.Point(3, 3);
			this.chaMain.Name = "chaMain";
			series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series1.CrosshairLabelPattern = "{S} : {HINT}";
			series1.Name = "Earliest Locution";
			series1.SeriesID = 0;
			overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(176)))), ((int)(((byte)(80)))));
			series1.View = overlappedRangeBarSeriesView1;
			series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series2.CrosshairLabelPattern = "{S} : {HINT}";
			series2.Name = "Intermediate Locution";
			series2.SeriesID = 0;
			overlappedRangeBarSeriesView2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
			series2.View = overlappedRangeBarSeriesView2;
			series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series3.CrosshairLabelPattern = "{S} : {HINT}";
			series3.Name = "Latest Locution";
			series3.SeriesID = 0;
			overlappedRangeBarSeriesView3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			series3.View = overlappedRangeBarSeriesView3;
			series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series4.CrosshairLabelPattern = "{S} : {HINT}";
			series4.Name = "Single Locution";
			series4.SeriesID = 0;
			overlappedRangeBarSeriesView4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(100)))), ((int)(((byte)(162)))));
			series4.View = overlappedRangeBarSeriesView4;
			this.chaMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
			series1,
			series2,
			series3,
			series4};
			this.chaMain.Size = new System.Drawing.Size(780, 481);
			this.chaMain.TabIndex = 1;
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tapDistributionRanges);
			this.tabMain.Controls.Add(this.tapArgumentationSituation);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(794, 515);
			this.tabMain.TabIndex = 0;
			// 
			// tapDistributionRanges
			// 
			this.tapDistributionRanges.Controls.Add(this.chaMain);
			this.tapDistributionRanges.Location = new System.Drawing.Point(4, 24);
			this.tapDistributionRanges.Name = "tapDistributionRanges";
			this.tapDistributionRanges.Padding = new System.Windows.Forms.Padding(3);
			this.tapDistributionRanges.Size = new System.Drawing.Size(786, 487);
			this.tapDistributionRanges.TabIndex = 0;
			this.tapDistributionRanges.Text = "Distribution ranges";
			this.tapDistributionRanges.UseVisualStyleBackColor = true;
			// 
			// tapArgumentationSituation
			// 
			this.tapArgumentationSituation.Controls.Add(this.lvArgumentationSituation);
			this.tapArgumentationSituation.Location = new System.Drawing.Point(4, 24);
			this.tapArgumentationSituation.Name = "tapArgumentationSituation";
			this.tapArgumentationSituation.Padding = new System.Windows.Forms.Padding(3);
			this.tapArgumentationSituation.Size = new System.Drawing.Size(786, 487);
			this.tapArgumentationSituation.TabIndex = 1;
			this.tapArgumentationSituation.Text = "Argumentation situation";
			this.tapArgumentationSituation.UseVisualStyleBackColor = true;
			// 
			// lvArgumentationSituation
			// 
			this.lvArgumentationSituation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chConceptKey,
			this.chConceptIdentifier,
			this.chConceptText,
			this.chSpeakers,
			this.chAgents,
			this.chArgumentationRoles});
			this.lvArgumentationSituation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvArgumentationSituation.FullRowSelect = true;
			this.lvArgumentationSituation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvArgumentationSituation.LargeImageList = this.imglsMain;
			this.lvArgumentationSituation.Location = new System.Drawing.Point(3, 3);
			this.lvArgumentationSituation.MultiSelect = false;
			this.lvArgumentationSituation.Name = "lvArgumentationSituation";
			this.lvArgumentationSituation.Size = new System.Drawing.Size(780, 481);
			this.lvArgumentationSituation.SmallImageList = this.imglsMain;
			this.lvArgumentationSituation.TabIndex = 0;
			this.lvArgumentationSituation.UseCompatibleStateImageBehavior = false;
			this.lvArgumentationSituation.View = System.Windows.Forms.View.Details;
			this.lvArgumentationSituation.SelectedIndexChanged += new System.EventHandler(this.lvArgumentationSituation_SelectedIndexChanged);
			this.lvArgumentationSituation.DoubleClick += new System.EventHandler(this.lvArgumentationSituation_DoubleClick);
			// 
			// chConceptKey
			// 
			this.chConceptKey.Text = "Key";
			// 
			// chConceptIdentifier
			// 
			this.chConceptIdentifier.Text = "Identifier";
			// 
			// chConceptText
			// 
			this.chConceptText.Text = "Text";
			// 
			// chSpeakers
			// 
			this.chSpeakers.Text = "Speakers";
			// 
			// chAgents
			// 
			this.chAgents.Text = "Agents";
			// 
			// chArgumentationRoles
			// 
			this.chArgumentationRoles.Text = "Argumentation roles";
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
			this.tsbuShowEmpty,
			this.tsbuShowTypes,
			this.tsbuShowInstances,
			this.tsbuShowNonEntities,
			this.toolStripSeparator2,
			this.tsbuNav});
			this.tsMain3.Location = new System.Drawing.Point(0, 288);
			this.tsMain3.Name = "tsMain3";
			this.tsMain3.Size = new System.Drawing.Size(800, 25);
			this.tsMain3.TabIndex = 16;
			this.tsMain3.Visible = false;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuShowEmpty
			// 
			this.tsbuShowEmpty.CheckOnClick = true;
			this.tsbuShowEmpty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuShowEmpty.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ShowEmpty;
			this.tsbuShowEmpty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuShowEmpty.Name = "tsbuShowEmpty";
			this.tsbuShowEmpty.Size = new System.Drawing.Size(23, 22);
			this.tsbuShowEmpty.ToolTipText = "Show elements with no denotations";
			this.tsbuShowEmpty.Click += new System.EventHandler(this.tsbuShowEmpty_Click);
			// 
			// tsbuShowTypes
			// 
			this.tsbuShowTypes.Checked = true;
			this.tsbuShowTypes.CheckOnClick = true;
			this.tsbuShowTypes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbuShowTypes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuShowTypes.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Type;
			this.tsbuShowTypes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuShowTypes.Name = "tsbuShowTypes";
			this.tsbuShowTypes.Size = new System.Drawing.Size(23, 22);
			this.tsbuShowTypes.ToolTipText = "Show types";
			this.tsbuShowTypes.Click += new System.EventHandler(this.tsbuShowTypes_Click);
			// 
			// tsbuShowInstances
			// 
			this.tsbuShowInstances.Checked = true;
			this.tsbuShowInstances.CheckOnClick = true;
			this.tsbuShowInstances.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbuShowInstances.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuShowInstances.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Instance;
			this.tsbuShowInstances.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuShowInstances.Name = "tsbuShowInstances";
			this.tsbuShowInstances.Size = new System.Drawing.Size(23, 22);
			this.tsbuShowInstances.ToolTipText = "Show instances";
			this.tsbuShowInstances.Click += new System.EventHandler(this.tsbuShowInstances_Click);
			// 
			// tsbuShowNonEntities
			// 
			this.tsbuShowNonEntities.CheckOnClick = true;
			this.tsbuShowNonEntities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbuShowNonEntities.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.NonEntity;
			this.tsbuShowNonEntities.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbuShowNonEntities.Name = "tsbuShowNonEntities";
			this.tsbuShowNonEntities.Size = new System.Drawing.Size(23, 22);
			this.tsbuShowNonEntities.ToolTipText = "Show non-entities";
			this.tsbuShowNonEntities.Click += new System.EventHandler(this.tsbuShowNonEntities_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
			// PageAnalyserConceptDistribution
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tsMain3);
			this.Name = "PageAnalyserConceptDistribution";
			this.Controls.SetChildIndex(this.tsMain3, 0);
			((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
			this.paResults.ResumeLayout(false);
			this.paMainParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overlappedRangeBarSeriesView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chaMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.tapDistributionRanges.ResumeLayout(false);
			this.tapArgumentationSituation.ResumeLayout(false);
			this.tsMain3.ResumeLayout(false);
			this.tsMain3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkAgent;
		private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkSpeaker;
		private DevExpress.XtraCharts.ChartControl chaMain;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tapDistributionRanges;
		private System.Windows.Forms.TabPage tapArgumentationSituation;
		private Eldevia.Basics.WinForms.Controls.BetterListView lvArgumentationSituation;
		private System.Windows.Forms.ColumnHeader chConceptKey;
		private System.Windows.Forms.ColumnHeader chConceptText;
		private System.Windows.Forms.ColumnHeader chArgumentationRoles;
		private System.Windows.Forms.ImageList imglsMain;
		private System.Windows.Forms.ToolStrip tsMain3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbuShowEmpty;
		private System.Windows.Forms.ToolStripButton tsbuShowTypes;
		private System.Windows.Forms.ToolStripButton tsbuShowInstances;
		private System.Windows.Forms.ToolStripButton tsbuShowNonEntities;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbuNav;
		private System.Windows.Forms.ColumnHeader chSpeakers;
		private System.Windows.Forms.ColumnHeader chAgents;
		private System.Windows.Forms.ColumnHeader chConceptIdentifier;
	}
}
