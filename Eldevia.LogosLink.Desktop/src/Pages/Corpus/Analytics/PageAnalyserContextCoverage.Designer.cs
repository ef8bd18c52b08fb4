namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    partial class PageAnalyserContextCoverage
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
            // components owns imglsMain, which was created with the container, so disposing it
            // releases the image list too.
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
            components = new System.ComponentModel.Container();
            nudBeta = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            tlcElementKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcCoverCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcTotalCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcCoverage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tabMain = new System.Windows.Forms.TabControl();
            tapCorpus = new System.Windows.Forms.TabPage();
            tabCorpus = new System.Windows.Forms.TabControl();
            tapCoverage = new System.Windows.Forms.TabPage();
            tlCorpus = new DevExpress.XtraTreeList.TreeList();
            treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            laCorpusOverallWeightedCoverage = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            laCorpusOverallCoverage = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tapThemes = new System.Windows.Forms.TabPage();
            tlThemes = new DevExpress.XtraTreeList.TreeList();
            tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcThemeCorpusElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            imglsMain = new System.Windows.Forms.ImageList(components);
            tapAgents = new System.Windows.Forms.TabPage();
            tlAgents = new DevExpress.XtraTreeList.TreeList();
            tlcAgentText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcAgentCorpusElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tapOntologies = new System.Windows.Forms.TabPage();
            paOntology = new System.Windows.Forms.Panel();
            laOntologyCount = new System.Windows.Forms.Label();
            tlOntology = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            laOntologyOverallWeightedCoverage = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            laOntologyOverallCoverage = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            tapArgumentationModel = new System.Windows.Forms.TabPage();
            paArgumentationModel = new System.Windows.Forms.Panel();
            laArgumentationModelCount = new System.Windows.Forms.Label();
            tlArgumentationModel = new DevExpress.XtraTreeList.TreeList();
            treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            laArgumentationModelOverallWeightedCoverage = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            laArgumentationModelOverallCoverage = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            tapAgencyModel = new System.Windows.Forms.TabPage();
            paAgencyModel = new System.Windows.Forms.Panel();
            laAgencyModelCount = new System.Windows.Forms.Label();
            tlAgencyModel = new DevExpress.XtraTreeList.TreeList();
            treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            laAgencyModelOverallWeightedCoverage = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            laAgencyModelOverallCoverage = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            tapAggregated = new System.Windows.Forms.TabPage();
            paAggregated = new System.Windows.Forms.Panel();
            tlAggregated = new DevExpress.XtraTreeList.TreeList();
            treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            label7 = new System.Windows.Forms.Label();
            laAggregatedOverallWeightedCoverage = new System.Windows.Forms.Label();
            laAggregatedOverallCoverage = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            tsMain4 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbuNav = new System.Windows.Forms.ToolStripButton();
            tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcPositionOntologyElementCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudBeta).BeginInit();
            tabMain.SuspendLayout();
            tapCorpus.SuspendLayout();
            tabCorpus.SuspendLayout();
            tapCoverage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlCorpus).BeginInit();
            tapThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlThemes).BeginInit();
            tapAgents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAgents).BeginInit();
            tapOntologies.SuspendLayout();
            paOntology.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlOntology).BeginInit();
            tapArgumentationModel.SuspendLayout();
            paArgumentationModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModel).BeginInit();
            tapAgencyModel.SuspendLayout();
            paAgencyModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAgencyModel).BeginInit();
            tapAggregated.SuspendLayout();
            paAggregated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlAggregated).BeginInit();
            tsMain4.SuspendLayout();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(nudBeta);
            pupSecondaryParameters.Controls.Add(label1);
            pupSecondaryParameters.Size = new System.Drawing.Size(79, 27);
            // 
            // paResults
            // 
            paResults.Controls.Add(tabMain);
            paResults.Controls.SetChildIndex(tabMain, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // nudBeta
            // 
            nudBeta.DecimalPlaces = 2;
            nudBeta.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            nudBeta.Location = new System.Drawing.Point(26, 3);
            nudBeta.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudBeta.Name = "nudBeta";
            nudBeta.Size = new System.Drawing.Size(50, 21);
            nudBeta.TabIndex = 3;
            nudBeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nudBeta.Value = new decimal(new int[] { 2, 0, 0, 0 });
            nudBeta.ValueChanged += nudBeta_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 5);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(17, 13);
            label1.TabIndex = 2;
            label1.Text = "β:";
            // 
            // tlcElementKind
            // 
            tlcElementKind.Caption = "Element kind";
            tlcElementKind.FieldName = "Element kind";
            tlcElementKind.Name = "tlcElementKind";
            tlcElementKind.Visible = true;
            tlcElementKind.VisibleIndex = 0;
            // 
            // tlcCoverCount
            // 
            tlcCoverCount.AppearanceCell.Options.UseTextOptions = true;
            tlcCoverCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCoverCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcCoverCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCoverCount.Caption = "Cover count";
            tlcCoverCount.FieldName = "Cover count";
            tlcCoverCount.Format.FormatString = "N0";
            tlcCoverCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCoverCount.Name = "tlcCoverCount";
            tlcCoverCount.Visible = true;
            tlcCoverCount.VisibleIndex = 1;
            // 
            // tlcTotalCount
            // 
            tlcTotalCount.AppearanceCell.Options.UseTextOptions = true;
            tlcTotalCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcTotalCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcTotalCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcTotalCount.Caption = "Total count";
            tlcTotalCount.FieldName = "Total count";
            tlcTotalCount.Format.FormatString = "N0";
            tlcTotalCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcTotalCount.Name = "tlcTotalCount";
            tlcTotalCount.Visible = true;
            tlcTotalCount.VisibleIndex = 2;
            // 
            // tlcCoverage
            // 
            tlcCoverage.AppearanceCell.Options.UseTextOptions = true;
            tlcCoverage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCoverage.AppearanceHeader.Options.UseTextOptions = true;
            tlcCoverage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcCoverage.Caption = "Coverage";
            tlcCoverage.FieldName = "Coverage";
            tlcCoverage.Format.FormatString = "P2";
            tlcCoverage.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcCoverage.Name = "tlcCoverage";
            tlcCoverage.Visible = true;
            tlcCoverage.VisibleIndex = 3;
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tapCorpus);
            tabMain.Controls.Add(tapOntologies);
            tabMain.Controls.Add(tapArgumentationModel);
            tabMain.Controls.Add(tapAgencyModel);
            tabMain.Controls.Add(tapAggregated);
            tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain.Location = new System.Drawing.Point(0, 0);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new System.Drawing.Size(794, 515);
            tabMain.TabIndex = 0;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
            // 
            // tapCorpus
            // 
            tapCorpus.Controls.Add(tabCorpus);
            tapCorpus.Location = new System.Drawing.Point(4, 24);
            tapCorpus.Name = "tapCorpus";
            tapCorpus.Padding = new System.Windows.Forms.Padding(3);
            tapCorpus.Size = new System.Drawing.Size(786, 487);
            tapCorpus.TabIndex = 0;
            tapCorpus.Text = "Corpus";
            tapCorpus.UseVisualStyleBackColor = true;
            // 
            // tabCorpus
            // 
            tabCorpus.Controls.Add(tapCoverage);
            tabCorpus.Controls.Add(tapThemes);
            tabCorpus.Controls.Add(tapAgents);
            tabCorpus.Dock = System.Windows.Forms.DockStyle.Fill;
            tabCorpus.Location = new System.Drawing.Point(3, 3);
            tabCorpus.Name = "tabCorpus";
            tabCorpus.SelectedIndex = 0;
            tabCorpus.Size = new System.Drawing.Size(780, 481);
            tabCorpus.TabIndex = 0;
            tabCorpus.SelectedIndexChanged += tabCorpus_SelectedIndexChanged;
            // 
            // tapCoverage
            // 
            tapCoverage.Controls.Add(tlCorpus);
            tapCoverage.Controls.Add(laCorpusOverallWeightedCoverage);
            tapCoverage.Controls.Add(label2);
            tapCoverage.Controls.Add(laCorpusOverallCoverage);
            tapCoverage.Controls.Add(label3);
            tapCoverage.Location = new System.Drawing.Point(4, 24);
            tapCoverage.Name = "tapCoverage";
            tapCoverage.Padding = new System.Windows.Forms.Padding(3);
            tapCoverage.Size = new System.Drawing.Size(772, 453);
            tapCoverage.TabIndex = 0;
            tapCoverage.Text = "Coverage";
            tapCoverage.UseVisualStyleBackColor = true;
            // 
            // tlCorpus
            // 
            tlCorpus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlCorpus.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn17, treeListColumn18, treeListColumn19, treeListColumn20 });
            tlCorpus.Location = new System.Drawing.Point(9, 24);
            tlCorpus.MenuManager = bmanMain;
            tlCorpus.Name = "tlCorpus";
            tlCorpus.OptionsBehavior.AllowExpandOnDblClick = false;
            tlCorpus.OptionsBehavior.Editable = false;
            tlCorpus.Size = new System.Drawing.Size(757, 423);
            tlCorpus.TabIndex = 4;
            // 
            // treeListColumn17
            // 
            treeListColumn17.Caption = "Element kind";
            treeListColumn17.FieldName = "Element kind";
            treeListColumn17.Name = "treeListColumn17";
            treeListColumn17.Visible = true;
            treeListColumn17.VisibleIndex = 0;
            // 
            // treeListColumn18
            // 
            treeListColumn18.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn18.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn18.Caption = "Cover count";
            treeListColumn18.FieldName = "Cover count";
            treeListColumn18.Format.FormatString = "N0";
            treeListColumn18.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn18.Name = "treeListColumn18";
            treeListColumn18.Visible = true;
            treeListColumn18.VisibleIndex = 1;
            // 
            // treeListColumn19
            // 
            treeListColumn19.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn19.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn19.Caption = "Total count";
            treeListColumn19.FieldName = "Total count";
            treeListColumn19.Format.FormatString = "N0";
            treeListColumn19.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn19.Name = "treeListColumn19";
            treeListColumn19.Visible = true;
            treeListColumn19.VisibleIndex = 2;
            // 
            // treeListColumn20
            // 
            treeListColumn20.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn20.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn20.Caption = "Coverage";
            treeListColumn20.FieldName = "Coverage";
            treeListColumn20.Format.FormatString = "P2";
            treeListColumn20.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn20.Name = "treeListColumn20";
            treeListColumn20.Visible = true;
            treeListColumn20.VisibleIndex = 3;
            // 
            // laCorpusOverallWeightedCoverage
            // 
            laCorpusOverallWeightedCoverage.AutoSize = true;
            laCorpusOverallWeightedCoverage.Location = new System.Drawing.Point(244, 6);
            laCorpusOverallWeightedCoverage.Name = "laCorpusOverallWeightedCoverage";
            laCorpusOverallWeightedCoverage.Size = new System.Drawing.Size(112, 15);
            laCorpusOverallWeightedCoverage.TabIndex = 3;
            laCorpusOverallWeightedCoverage.Text = "(laOverallWeighted)";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(9, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(47, 15);
            label2.TabIndex = 0;
            label2.Text = "Overall:";
            // 
            // laCorpusOverallCoverage
            // 
            laCorpusOverallCoverage.AutoSize = true;
            laCorpusOverallCoverage.Location = new System.Drawing.Point(62, 6);
            laCorpusOverallCoverage.Name = "laCorpusOverallCoverage";
            laCorpusOverallCoverage.Size = new System.Drawing.Size(61, 15);
            laCorpusOverallCoverage.TabIndex = 1;
            laCorpusOverallCoverage.Text = "(laOverall)";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(139, 6);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(99, 15);
            label3.TabIndex = 2;
            label3.Text = "Overall weighted:";
            // 
            // tapThemes
            // 
            tapThemes.Controls.Add(tlThemes);
            tapThemes.Location = new System.Drawing.Point(4, 24);
            tapThemes.Name = "tapThemes";
            tapThemes.Padding = new System.Windows.Forms.Padding(3);
            tapThemes.Size = new System.Drawing.Size(772, 453);
            tapThemes.TabIndex = 1;
            tapThemes.Text = "Linked Themes";
            tapThemes.UseVisualStyleBackColor = true;
            // 
            // tlThemes
            // 
            tlThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcThemeText, tlcThemeCorpusElementCount });
            tlThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            tlThemes.Location = new System.Drawing.Point(3, 3);
            tlThemes.MenuManager = bmanMain;
            tlThemes.Name = "tlThemes";
            tlThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            tlThemes.OptionsBehavior.Editable = false;
            tlThemes.Size = new System.Drawing.Size(766, 447);
            tlThemes.StateImageList = imglsMain;
            tlThemes.TabIndex = 1;
            tlThemes.DoubleClick += tlThemes_DoubleClick;
            tlThemes.SelectionChanged += tlThemes_SelectionChanged;
            // 
            // tlcThemeText
            // 
            tlcThemeText.Caption = "Theme";
            tlcThemeText.FieldName = "Theme";
            tlcThemeText.Name = "tlcThemeText";
            tlcThemeText.Visible = true;
            tlcThemeText.VisibleIndex = 0;
            // 
            // tlcThemeCorpusElementCount
            // 
            tlcThemeCorpusElementCount.AppearanceCell.Options.UseTextOptions = true;
            tlcThemeCorpusElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcThemeCorpusElementCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcThemeCorpusElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcThemeCorpusElementCount.Caption = "Corpus Element Count";
            tlcThemeCorpusElementCount.FieldName = "Corpus Element Count";
            tlcThemeCorpusElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcThemeCorpusElementCount.Name = "tlcThemeCorpusElementCount";
            tlcThemeCorpusElementCount.Visible = true;
            tlcThemeCorpusElementCount.VisibleIndex = 1;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tapAgents
            // 
            tapAgents.Controls.Add(tlAgents);
            tapAgents.Location = new System.Drawing.Point(4, 24);
            tapAgents.Name = "tapAgents";
            tapAgents.Padding = new System.Windows.Forms.Padding(3);
            tapAgents.Size = new System.Drawing.Size(772, 453);
            tapAgents.TabIndex = 3;
            tapAgents.Text = "Linked Agents";
            tapAgents.UseVisualStyleBackColor = true;
            // 
            // tlAgents
            // 
            tlAgents.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcAgentText, tlcAgentCorpusElementCount });
            tlAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            tlAgents.Location = new System.Drawing.Point(3, 3);
            tlAgents.MenuManager = bmanMain;
            tlAgents.Name = "tlAgents";
            tlAgents.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAgents.OptionsBehavior.Editable = false;
            tlAgents.Size = new System.Drawing.Size(766, 447);
            tlAgents.StateImageList = imglsMain;
            tlAgents.TabIndex = 3;
            tlAgents.DoubleClick += tlAgents_DoubleClick;
            tlAgents.SelectionChanged += tlAgents_SelectionChanged;
            // 
            // tlcAgentText
            // 
            tlcAgentText.Caption = "Agent";
            tlcAgentText.FieldName = "Agent";
            tlcAgentText.Name = "tlcAgentText";
            tlcAgentText.Visible = true;
            tlcAgentText.VisibleIndex = 0;
            // 
            // tlcAgentCorpusElementCount
            // 
            tlcAgentCorpusElementCount.AppearanceCell.Options.UseTextOptions = true;
            tlcAgentCorpusElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcAgentCorpusElementCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcAgentCorpusElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcAgentCorpusElementCount.Caption = "Corpus Element Count";
            tlcAgentCorpusElementCount.FieldName = "Corpus Element Count";
            tlcAgentCorpusElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcAgentCorpusElementCount.Name = "tlcAgentCorpusElementCount";
            tlcAgentCorpusElementCount.Visible = true;
            tlcAgentCorpusElementCount.VisibleIndex = 1;
            // 
            // tapOntologies
            // 
            tapOntologies.Controls.Add(paOntology);
            tapOntologies.Location = new System.Drawing.Point(4, 24);
            tapOntologies.Name = "tapOntologies";
            tapOntologies.Padding = new System.Windows.Forms.Padding(3);
            tapOntologies.Size = new System.Drawing.Size(786, 487);
            tapOntologies.TabIndex = 1;
            tapOntologies.Text = "Ontologies";
            tapOntologies.UseVisualStyleBackColor = true;
            // 
            // paOntology
            // 
            paOntology.Controls.Add(laOntologyCount);
            paOntology.Controls.Add(tlOntology);
            paOntology.Controls.Add(laOntologyOverallWeightedCoverage);
            paOntology.Controls.Add(label5);
            paOntology.Controls.Add(laOntologyOverallCoverage);
            paOntology.Controls.Add(label4);
            paOntology.Controls.Add(label6);
            paOntology.Dock = System.Windows.Forms.DockStyle.Fill;
            paOntology.Location = new System.Drawing.Point(3, 3);
            paOntology.Name = "paOntology";
            paOntology.Size = new System.Drawing.Size(780, 481);
            paOntology.TabIndex = 0;
            // 
            // laOntologyCount
            // 
            laOntologyCount.AutoSize = true;
            laOntologyCount.Location = new System.Drawing.Point(415, 0);
            laOntologyCount.Name = "laOntologyCount";
            laOntologyCount.Size = new System.Drawing.Size(57, 15);
            laOntologyCount.TabIndex = 5;
            laOntologyCount.Text = "(laCount)";
            // 
            // tlOntology
            // 
            tlOntology.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlOntology.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn4 });
            tlOntology.Location = new System.Drawing.Point(0, 18);
            tlOntology.MenuManager = bmanMain;
            tlOntology.Name = "tlOntology";
            tlOntology.OptionsBehavior.AllowExpandOnDblClick = false;
            tlOntology.OptionsBehavior.Editable = false;
            tlOntology.Size = new System.Drawing.Size(780, 463);
            tlOntology.TabIndex = 6;
            // 
            // treeListColumn1
            // 
            treeListColumn1.Caption = "Element kind";
            treeListColumn1.FieldName = "Element kind";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.Visible = true;
            treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn2.Caption = "Cover count";
            treeListColumn2.FieldName = "Cover count";
            treeListColumn2.Format.FormatString = "N0";
            treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn2.Name = "treeListColumn2";
            treeListColumn2.Visible = true;
            treeListColumn2.VisibleIndex = 1;
            // 
            // treeListColumn3
            // 
            treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn3.Caption = "Total count";
            treeListColumn3.FieldName = "Total count";
            treeListColumn3.Format.FormatString = "N0";
            treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn3.Name = "treeListColumn3";
            treeListColumn3.Visible = true;
            treeListColumn3.VisibleIndex = 2;
            // 
            // treeListColumn4
            // 
            treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn4.Caption = "Coverage";
            treeListColumn4.FieldName = "Coverage";
            treeListColumn4.Format.FormatString = "P2";
            treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn4.Name = "treeListColumn4";
            treeListColumn4.Visible = true;
            treeListColumn4.VisibleIndex = 3;
            // 
            // laOntologyOverallWeightedCoverage
            // 
            laOntologyOverallWeightedCoverage.AutoSize = true;
            laOntologyOverallWeightedCoverage.Location = new System.Drawing.Point(238, 0);
            laOntologyOverallWeightedCoverage.Name = "laOntologyOverallWeightedCoverage";
            laOntologyOverallWeightedCoverage.Size = new System.Drawing.Size(112, 15);
            laOntologyOverallWeightedCoverage.TabIndex = 3;
            laOntologyOverallWeightedCoverage.Text = "(laOverallWeighted)";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(47, 15);
            label5.TabIndex = 0;
            label5.Text = "Overall:";
            // 
            // laOntologyOverallCoverage
            // 
            laOntologyOverallCoverage.AutoSize = true;
            laOntologyOverallCoverage.Location = new System.Drawing.Point(56, 0);
            laOntologyOverallCoverage.Name = "laOntologyOverallCoverage";
            laOntologyOverallCoverage.Size = new System.Drawing.Size(61, 15);
            laOntologyOverallCoverage.TabIndex = 1;
            laOntologyOverallCoverage.Text = "(laOverall)";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(366, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(43, 15);
            label4.TabIndex = 4;
            label4.Text = "Count:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(133, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(99, 15);
            label6.TabIndex = 2;
            label6.Text = "Overall weighted:";
            // 
            // tapArgumentationModel
            // 
            tapArgumentationModel.Controls.Add(paArgumentationModel);
            tapArgumentationModel.Location = new System.Drawing.Point(4, 24);
            tapArgumentationModel.Name = "tapArgumentationModel";
            tapArgumentationModel.Padding = new System.Windows.Forms.Padding(3);
            tapArgumentationModel.Size = new System.Drawing.Size(786, 487);
            tapArgumentationModel.TabIndex = 2;
            tapArgumentationModel.Text = "Argumentation models";
            tapArgumentationModel.UseVisualStyleBackColor = true;
            // 
            // paArgumentationModel
            // 
            paArgumentationModel.Controls.Add(laArgumentationModelCount);
            paArgumentationModel.Controls.Add(tlArgumentationModel);
            paArgumentationModel.Controls.Add(laArgumentationModelOverallWeightedCoverage);
            paArgumentationModel.Controls.Add(label9);
            paArgumentationModel.Controls.Add(laArgumentationModelOverallCoverage);
            paArgumentationModel.Controls.Add(label11);
            paArgumentationModel.Controls.Add(label12);
            paArgumentationModel.Dock = System.Windows.Forms.DockStyle.Fill;
            paArgumentationModel.Location = new System.Drawing.Point(3, 3);
            paArgumentationModel.Name = "paArgumentationModel";
            paArgumentationModel.Size = new System.Drawing.Size(780, 481);
            paArgumentationModel.TabIndex = 1;
            // 
            // laArgumentationModelCount
            // 
            laArgumentationModelCount.AutoSize = true;
            laArgumentationModelCount.Location = new System.Drawing.Point(415, 0);
            laArgumentationModelCount.Name = "laArgumentationModelCount";
            laArgumentationModelCount.Size = new System.Drawing.Size(57, 15);
            laArgumentationModelCount.TabIndex = 5;
            laArgumentationModelCount.Text = "(laCount)";
            // 
            // tlArgumentationModel
            // 
            tlArgumentationModel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlArgumentationModel.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn5, treeListColumn6, treeListColumn7, treeListColumn8 });
            tlArgumentationModel.Location = new System.Drawing.Point(0, 18);
            tlArgumentationModel.MenuManager = bmanMain;
            tlArgumentationModel.Name = "tlArgumentationModel";
            tlArgumentationModel.OptionsBehavior.AllowExpandOnDblClick = false;
            tlArgumentationModel.OptionsBehavior.Editable = false;
            tlArgumentationModel.Size = new System.Drawing.Size(780, 463);
            tlArgumentationModel.TabIndex = 6;
            // 
            // treeListColumn5
            // 
            treeListColumn5.Caption = "Element kind";
            treeListColumn5.FieldName = "Element kind";
            treeListColumn5.Name = "treeListColumn5";
            treeListColumn5.Visible = true;
            treeListColumn5.VisibleIndex = 0;
            // 
            // treeListColumn6
            // 
            treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn6.Caption = "Cover count";
            treeListColumn6.FieldName = "Cover count";
            treeListColumn6.Format.FormatString = "N0";
            treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn6.Name = "treeListColumn6";
            treeListColumn6.Visible = true;
            treeListColumn6.VisibleIndex = 1;
            // 
            // treeListColumn7
            // 
            treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn7.Caption = "Total count";
            treeListColumn7.FieldName = "Total count";
            treeListColumn7.Format.FormatString = "N0";
            treeListColumn7.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn7.Name = "treeListColumn7";
            treeListColumn7.Visible = true;
            treeListColumn7.VisibleIndex = 2;
            // 
            // treeListColumn8
            // 
            treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn8.Caption = "Coverage";
            treeListColumn8.FieldName = "Coverage";
            treeListColumn8.Format.FormatString = "P2";
            treeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn8.Name = "treeListColumn8";
            treeListColumn8.Visible = true;
            treeListColumn8.VisibleIndex = 3;
            // 
            // laArgumentationModelOverallWeightedCoverage
            // 
            laArgumentationModelOverallWeightedCoverage.AutoSize = true;
            laArgumentationModelOverallWeightedCoverage.Location = new System.Drawing.Point(238, 0);
            laArgumentationModelOverallWeightedCoverage.Name = "laArgumentationModelOverallWeightedCoverage";
            laArgumentationModelOverallWeightedCoverage.Size = new System.Drawing.Size(112, 15);
            laArgumentationModelOverallWeightedCoverage.TabIndex = 3;
            laArgumentationModelOverallWeightedCoverage.Text = "(laOverallWeighted)";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(3, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(47, 15);
            label9.TabIndex = 0;
            label9.Text = "Overall:";
            // 
            // laArgumentationModelOverallCoverage
            // 
            laArgumentationModelOverallCoverage.AutoSize = true;
            laArgumentationModelOverallCoverage.Location = new System.Drawing.Point(56, 0);
            laArgumentationModelOverallCoverage.Name = "laArgumentationModelOverallCoverage";
            laArgumentationModelOverallCoverage.Size = new System.Drawing.Size(61, 15);
            laArgumentationModelOverallCoverage.TabIndex = 1;
            laArgumentationModelOverallCoverage.Text = "(laOverall)";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(366, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(43, 15);
            label11.TabIndex = 4;
            label11.Text = "Count:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(133, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(99, 15);
            label12.TabIndex = 2;
            label12.Text = "Overall weighted:";
            // 
            // tapAgencyModel
            // 
            tapAgencyModel.Controls.Add(paAgencyModel);
            tapAgencyModel.Location = new System.Drawing.Point(4, 24);
            tapAgencyModel.Name = "tapAgencyModel";
            tapAgencyModel.Padding = new System.Windows.Forms.Padding(3);
            tapAgencyModel.Size = new System.Drawing.Size(786, 487);
            tapAgencyModel.TabIndex = 3;
            tapAgencyModel.Text = "Agency models";
            tapAgencyModel.UseVisualStyleBackColor = true;
            // 
            // paAgencyModel
            // 
            paAgencyModel.Controls.Add(laAgencyModelCount);
            paAgencyModel.Controls.Add(tlAgencyModel);
            paAgencyModel.Controls.Add(laAgencyModelOverallWeightedCoverage);
            paAgencyModel.Controls.Add(label10);
            paAgencyModel.Controls.Add(laAgencyModelOverallCoverage);
            paAgencyModel.Controls.Add(label14);
            paAgencyModel.Controls.Add(label15);
            paAgencyModel.Dock = System.Windows.Forms.DockStyle.Fill;
            paAgencyModel.Location = new System.Drawing.Point(3, 3);
            paAgencyModel.Name = "paAgencyModel";
            paAgencyModel.Size = new System.Drawing.Size(780, 481);
            paAgencyModel.TabIndex = 2;
            // 
            // laAgencyModelCount
            // 
            laAgencyModelCount.AutoSize = true;
            laAgencyModelCount.Location = new System.Drawing.Point(415, 0);
            laAgencyModelCount.Name = "laAgencyModelCount";
            laAgencyModelCount.Size = new System.Drawing.Size(57, 15);
            laAgencyModelCount.TabIndex = 5;
            laAgencyModelCount.Text = "(laCount)";
            // 
            // tlAgencyModel
            // 
            tlAgencyModel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlAgencyModel.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn9, treeListColumn10, treeListColumn11, treeListColumn12 });
            tlAgencyModel.Location = new System.Drawing.Point(0, 18);
            tlAgencyModel.MenuManager = bmanMain;
            tlAgencyModel.Name = "tlAgencyModel";
            tlAgencyModel.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAgencyModel.OptionsBehavior.Editable = false;
            tlAgencyModel.Size = new System.Drawing.Size(780, 463);
            tlAgencyModel.TabIndex = 6;
            // 
            // treeListColumn9
            // 
            treeListColumn9.Caption = "Element kind";
            treeListColumn9.FieldName = "Element kind";
            treeListColumn9.Name = "treeListColumn9";
            treeListColumn9.Visible = true;
            treeListColumn9.VisibleIndex = 0;
            // 
            // treeListColumn10
            // 
            treeListColumn10.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn10.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn10.Caption = "Cover count";
            treeListColumn10.FieldName = "Cover count";
            treeListColumn10.Format.FormatString = "N0";
            treeListColumn10.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn10.Name = "treeListColumn10";
            treeListColumn10.Visible = true;
            treeListColumn10.VisibleIndex = 1;
            // 
            // treeListColumn11
            // 
            treeListColumn11.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn11.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn11.Caption = "Total count";
            treeListColumn11.FieldName = "Total count";
            treeListColumn11.Format.FormatString = "N0";
            treeListColumn11.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn11.Name = "treeListColumn11";
            treeListColumn11.Visible = true;
            treeListColumn11.VisibleIndex = 2;
            // 
            // treeListColumn12
            // 
            treeListColumn12.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn12.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn12.Caption = "Coverage";
            treeListColumn12.FieldName = "Coverage";
            treeListColumn12.Format.FormatString = "P2";
            treeListColumn12.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn12.Name = "treeListColumn12";
            treeListColumn12.Visible = true;
            treeListColumn12.VisibleIndex = 3;
            // 
            // laAgencyModelOverallWeightedCoverage
            // 
            laAgencyModelOverallWeightedCoverage.AutoSize = true;
            laAgencyModelOverallWeightedCoverage.Location = new System.Drawing.Point(238, 0);
            laAgencyModelOverallWeightedCoverage.Name = "laAgencyModelOverallWeightedCoverage";
            laAgencyModelOverallWeightedCoverage.Size = new System.Drawing.Size(112, 15);
            laAgencyModelOverallWeightedCoverage.TabIndex = 3;
            laAgencyModelOverallWeightedCoverage.Text = "(laOverallWeighted)";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(3, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(47, 15);
            label10.TabIndex = 0;
            label10.Text = "Overall:";
            // 
            // laAgencyModelOverallCoverage
            // 
            laAgencyModelOverallCoverage.AutoSize = true;
            laAgencyModelOverallCoverage.Location = new System.Drawing.Point(56, 0);
            laAgencyModelOverallCoverage.Name = "laAgencyModelOverallCoverage";
            laAgencyModelOverallCoverage.Size = new System.Drawing.Size(61, 15);
            laAgencyModelOverallCoverage.TabIndex = 1;
            laAgencyModelOverallCoverage.Text = "(laOverall)";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(366, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(43, 15);
            label14.TabIndex = 4;
            label14.Text = "Count:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(133, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(99, 15);
            label15.TabIndex = 2;
            label15.Text = "Overall weighted:";
            // 
            // tapAggregated
            // 
            tapAggregated.Controls.Add(paAggregated);
            tapAggregated.Location = new System.Drawing.Point(4, 24);
            tapAggregated.Name = "tapAggregated";
            tapAggregated.Padding = new System.Windows.Forms.Padding(3);
            tapAggregated.Size = new System.Drawing.Size(786, 487);
            tapAggregated.TabIndex = 4;
            tapAggregated.Text = "Aggregated";
            tapAggregated.UseVisualStyleBackColor = true;
            // 
            // paAggregated
            // 
            paAggregated.Controls.Add(tlAggregated);
            paAggregated.Controls.Add(label7);
            paAggregated.Controls.Add(laAggregatedOverallWeightedCoverage);
            paAggregated.Controls.Add(laAggregatedOverallCoverage);
            paAggregated.Controls.Add(label16);
            paAggregated.Dock = System.Windows.Forms.DockStyle.Fill;
            paAggregated.Location = new System.Drawing.Point(3, 3);
            paAggregated.Name = "paAggregated";
            paAggregated.Size = new System.Drawing.Size(780, 481);
            paAggregated.TabIndex = 6;
            // 
            // tlAggregated
            // 
            tlAggregated.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlAggregated.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn13, treeListColumn14, treeListColumn15, treeListColumn16 });
            tlAggregated.Location = new System.Drawing.Point(0, 18);
            tlAggregated.MenuManager = bmanMain;
            tlAggregated.Name = "tlAggregated";
            tlAggregated.OptionsBehavior.AllowExpandOnDblClick = false;
            tlAggregated.OptionsBehavior.Editable = false;
            tlAggregated.Size = new System.Drawing.Size(780, 463);
            tlAggregated.TabIndex = 4;
            // 
            // treeListColumn13
            // 
            treeListColumn13.Caption = "Element kind";
            treeListColumn13.FieldName = "Element kind";
            treeListColumn13.Name = "treeListColumn13";
            treeListColumn13.Visible = true;
            treeListColumn13.VisibleIndex = 0;
            // 
            // treeListColumn14
            // 
            treeListColumn14.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn14.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn14.Caption = "Cover count";
            treeListColumn14.FieldName = "Cover count";
            treeListColumn14.Format.FormatString = "N0";
            treeListColumn14.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn14.Name = "treeListColumn14";
            treeListColumn14.Visible = true;
            treeListColumn14.VisibleIndex = 1;
            // 
            // treeListColumn15
            // 
            treeListColumn15.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn15.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn15.Caption = "Total count";
            treeListColumn15.FieldName = "Total count";
            treeListColumn15.Format.FormatString = "N0";
            treeListColumn15.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn15.Name = "treeListColumn15";
            treeListColumn15.Visible = true;
            treeListColumn15.VisibleIndex = 2;
            // 
            // treeListColumn16
            // 
            treeListColumn16.AppearanceCell.Options.UseTextOptions = true;
            treeListColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn16.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            treeListColumn16.Caption = "Coverage";
            treeListColumn16.FieldName = "Coverage";
            treeListColumn16.Format.FormatString = "P2";
            treeListColumn16.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumn16.Name = "treeListColumn16";
            treeListColumn16.Visible = true;
            treeListColumn16.VisibleIndex = 3;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(47, 15);
            label7.TabIndex = 0;
            label7.Text = "Overall:";
            // 
            // laAggregatedOverallWeightedCoverage
            // 
            laAggregatedOverallWeightedCoverage.AutoSize = true;
            laAggregatedOverallWeightedCoverage.Location = new System.Drawing.Point(238, 0);
            laAggregatedOverallWeightedCoverage.Name = "laAggregatedOverallWeightedCoverage";
            laAggregatedOverallWeightedCoverage.Size = new System.Drawing.Size(112, 15);
            laAggregatedOverallWeightedCoverage.TabIndex = 3;
            laAggregatedOverallWeightedCoverage.Text = "(laOverallWeighted)";
            // 
            // laAggregatedOverallCoverage
            // 
            laAggregatedOverallCoverage.AutoSize = true;
            laAggregatedOverallCoverage.Location = new System.Drawing.Point(56, 0);
            laAggregatedOverallCoverage.Name = "laAggregatedOverallCoverage";
            laAggregatedOverallCoverage.Size = new System.Drawing.Size(61, 15);
            laAggregatedOverallCoverage.TabIndex = 1;
            laAggregatedOverallCoverage.Text = "(laOverall)";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(133, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(99, 15);
            label16.TabIndex = 2;
            label16.Text = "Overall weighted:";
            // 
            // tsMain4
            // 
            tsMain4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsMain4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsbuNav });
            tsMain4.Location = new System.Drawing.Point(0, 288);
            tsMain4.Name = "tsMain4";
            tsMain4.Size = new System.Drawing.Size(800, 25);
            tsMain4.TabIndex = 7;
            tsMain4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbuNav.Image = Properties.Resources.GoTo;
            tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbuNav.Name = "tsbuNav";
            tsbuNav.Size = new System.Drawing.Size(23, 22);
            tsbuNav.ToolTipText = "Navigate to the selected element";
            tsbuNav.Click += tsbuNav_Click;
            // 
            // tlcPositionText
            // 
            tlcPositionText.Caption = "Position";
            tlcPositionText.FieldName = "Position";
            tlcPositionText.Name = "tlcPositionText";
            tlcPositionText.Visible = true;
            tlcPositionText.VisibleIndex = 0;
            // 
            // tlcPositionOntologyElementCount
            // 
            tlcPositionOntologyElementCount.AppearanceCell.Options.UseTextOptions = true;
            tlcPositionOntologyElementCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcPositionOntologyElementCount.AppearanceHeader.Options.UseTextOptions = true;
            tlcPositionOntologyElementCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcPositionOntologyElementCount.Caption = "Ontology Element Count";
            tlcPositionOntologyElementCount.FieldName = "Ontology Element Count";
            tlcPositionOntologyElementCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcPositionOntologyElementCount.Name = "tlcPositionOntologyElementCount";
            tlcPositionOntologyElementCount.Visible = true;
            tlcPositionOntologyElementCount.VisibleIndex = 1;
            // 
            // PageAnalyserContextCoverage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserContextCoverage";
            Controls.SetChildIndex(tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudBeta).EndInit();
            tabMain.ResumeLayout(false);
            tapCorpus.ResumeLayout(false);
            tabCorpus.ResumeLayout(false);
            tapCoverage.ResumeLayout(false);
            tapCoverage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tlCorpus).EndInit();
            tapThemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlThemes).EndInit();
            tapAgents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlAgents).EndInit();
            tapOntologies.ResumeLayout(false);
            paOntology.ResumeLayout(false);
            paOntology.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tlOntology).EndInit();
            tapArgumentationModel.ResumeLayout(false);
            paArgumentationModel.ResumeLayout(false);
            paArgumentationModel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tlArgumentationModel).EndInit();
            tapAgencyModel.ResumeLayout(false);
            paAgencyModel.ResumeLayout(false);
            paAgencyModel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tlAgencyModel).EndInit();
            tapAggregated.ResumeLayout(false);
            paAggregated.ResumeLayout(false);
            paAggregated.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tlAggregated).EndInit();
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Range 0–10 in steps of 0.05 with 2 decimals; the designer default is 2. The decimal
        /// scale bits in the Increment constructor set the 0.05 step.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudBeta;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcElementKind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCoverCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTotalCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCoverage;
        /// <summary>
        /// Tab page Names are compared as strings in GetSelectedElement.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapCorpus;
        private System.Windows.Forms.TabPage tapOntologies;
        private DevExpress.XtraTreeList.TreeList tlOntology;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private System.Windows.Forms.Label laOntologyOverallWeightedCoverage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label laOntologyOverallCoverage;
        private System.Windows.Forms.TabPage tapArgumentationModel;
        private System.Windows.Forms.TabPage tapAgencyModel;
        private System.Windows.Forms.TabPage tapAggregated;
        private System.Windows.Forms.Label laOntologyCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel paOntology;
        private System.Windows.Forms.Panel paArgumentationModel;
        private System.Windows.Forms.Label laArgumentationModelCount;
        private DevExpress.XtraTreeList.TreeList tlArgumentationModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private System.Windows.Forms.Label laArgumentationModelOverallWeightedCoverage;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label laArgumentationModelOverallCoverage;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel paAgencyModel;
        private System.Windows.Forms.Label laAgencyModelCount;
        private DevExpress.XtraTreeList.TreeList tlAgencyModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private System.Windows.Forms.Label laAgencyModelOverallWeightedCoverage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label laAgencyModelOverallCoverage;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel paAggregated;
        private DevExpress.XtraTreeList.TreeList tlAggregated;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label laAggregatedOverallWeightedCoverage;
        private System.Windows.Forms.Label laAggregatedOverallCoverage;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Keys must equal element type names, because StateImageIndex is looked up with
        /// GetType().Name.
        /// </summary>
        private System.Windows.Forms.ImageList imglsMain;
        /// <summary>
        /// Hidden; its items are merged into the page toolbar in the constructor.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsMain4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Enabled or disabled by RefreshUI depending on the selected element.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbuNav;
        /// <summary>
        /// Its page Names tapCoverage, tapThemes and tapAgents are the cases in GetSelectedElement.
        /// </summary>
        private System.Windows.Forms.TabControl tabCorpus;
        private System.Windows.Forms.TabPage tapCoverage;
        /// <summary>
        /// Columns 17–20 must stay in the order of the value array in AppendElementKindNode.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlCorpus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
        private System.Windows.Forms.Label laCorpusOverallWeightedCoverage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label laCorpusOverallCoverage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tapThemes;
        /// <summary>
        /// Two columns: display text and linked corpus element count. Theme nodes without links
        /// leave the count empty.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlThemes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeCorpusElementCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionOntologyElementCount;
        private System.Windows.Forms.TabPage tapAgents;
        /// <summary>
        /// Holds theme nodes, agent nodes and author nodes. Only agent nodes carry a count.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlAgents;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgentCorpusElementCount;
    }
}
