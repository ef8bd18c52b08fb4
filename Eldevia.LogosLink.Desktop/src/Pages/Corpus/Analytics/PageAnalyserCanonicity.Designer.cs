namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    partial class PageAnalyserCanonicity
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
            components = new System.ComponentModel.Container();
            itpkAgent = new Controls.ItemPicker();
            nudBottomClassThreshold = new NumericUpDown();
            label5 = new Label();
            nudTopClassThreshold = new NumericUpDown();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            paDetails = new Panel();
            laArgumentationModelCount = new Label();
            label7 = new Label();
            laOverallCanonicity = new Label();
            tabMain = new TabControl();
            tapThemes = new TabPage();
            tlThemes = new DevExpress.XtraTreeList.TreeList();
            tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcThemeCanonicity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            imglsMain = new ImageList(components);
            tapPositions = new TabPage();
            tlPositions = new DevExpress.XtraTreeList.TreeList();
            tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcPositionCanonicity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            label1 = new Label();
            tsMain4 = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbuNav = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
            pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
            paResults.SuspendLayout();
            paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudBottomClassThreshold).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTopClassThreshold).BeginInit();
            paDetails.SuspendLayout();
            tabMain.SuspendLayout();
            tapThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlThemes).BeginInit();
            tapPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tlPositions).BeginInit();
            tsMain4.SuspendLayout();
            SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            pupSecondaryParameters.Controls.Add(nudBottomClassThreshold);
            pupSecondaryParameters.Controls.Add(label5);
            pupSecondaryParameters.Controls.Add(nudTopClassThreshold);
            pupSecondaryParameters.Controls.Add(label4);
            pupSecondaryParameters.Controls.Add(label3);
            pupSecondaryParameters.Controls.Add(label2);
            pupSecondaryParameters.Size = new Size(214, 56);
            // 
            // paResults
            // 
            paResults.Controls.Add(paDetails);
            paResults.Controls.SetChildIndex(paDetails, 0);
            paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            paMainParameters.Controls.Add(itpkAgent);
            // 
            // itpkAgent
            // 
            itpkAgent.Location = new Point(7, 2);
            itpkAgent.MenuManager = bmanMain;
            itpkAgent.Name = "itpkAgent";
            itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkAgent.Properties.NullText = "(all agents)";
            itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkAgent.Size = new Size(150, 20);
            itpkAgent.TabIndex = 0;
            itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
            // 
            // nudBottomClassThreshold
            // 
            nudBottomClassThreshold.DecimalPlaces = 2;
            nudBottomClassThreshold.Location = new Point(128, 30);
            nudBottomClassThreshold.Name = "nudBottomClassThreshold";
            nudBottomClassThreshold.Size = new Size(60, 21);
            nudBottomClassThreshold.TabIndex = 4;
            nudBottomClassThreshold.TextAlign = HorizontalAlignment.Right;
            nudBottomClassThreshold.Value = new decimal(new int[] { 60, 0, 0, 0 });
            nudBottomClassThreshold.ValueChanged += nudBottomClassThreshold_ValueChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(192, 32);
            label5.Name = "label5";
            label5.Size = new Size(18, 13);
            label5.TabIndex = 5;
            label5.Text = "%";
            // 
            // nudTopClassThreshold
            // 
            nudTopClassThreshold.DecimalPlaces = 2;
            nudTopClassThreshold.Location = new Point(128, 3);
            nudTopClassThreshold.Name = "nudTopClassThreshold";
            nudTopClassThreshold.Size = new Size(60, 21);
            nudTopClassThreshold.TabIndex = 1;
            nudTopClassThreshold.TextAlign = HorizontalAlignment.Right;
            nudTopClassThreshold.Value = new decimal(new int[] { 90, 0, 0, 0 });
            nudTopClassThreshold.ValueChanged += nudTopClassThreshold_ValueChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(3, 32);
            label4.Name = "label4";
            label4.Size = new Size(119, 13);
            label4.TabIndex = 3;
            label4.Text = "Bottom class threshold:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(192, 5);
            label3.Name = "label3";
            label3.Size = new Size(18, 13);
            label3.TabIndex = 2;
            label3.Text = "%";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 5);
            label2.Name = "label2";
            label2.Size = new Size(103, 13);
            label2.TabIndex = 0;
            label2.Text = "Top class threshold:";
            // 
            // paDetails
            // 
            paDetails.Controls.Add(laArgumentationModelCount);
            paDetails.Controls.Add(label7);
            paDetails.Controls.Add(laOverallCanonicity);
            paDetails.Controls.Add(tabMain);
            paDetails.Controls.Add(label1);
            paDetails.Dock = DockStyle.Fill;
            paDetails.Location = new Point(0, 0);
            paDetails.Name = "paDetails";
            paDetails.Size = new Size(794, 515);
            paDetails.TabIndex = 1;
            // 
            // laArgumentationModelCount
            // 
            laArgumentationModelCount.AutoSize = true;
            laArgumentationModelCount.Location = new Point(351, 0);
            laArgumentationModelCount.Name = "laArgumentationModelCount";
            laArgumentationModelCount.Size = new Size(57, 15);
            laArgumentationModelCount.TabIndex = 3;
            laArgumentationModelCount.Text = "(laCount)";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(183, 0);
            label7.Name = "label7";
            label7.Size = new Size(162, 15);
            label7.TabIndex = 2;
            label7.Text = "Argumentation model count:";
            // 
            // laOverallCanonicity
            // 
            laOverallCanonicity.AutoSize = true;
            laOverallCanonicity.Location = new Point(114, 0);
            laOverallCanonicity.Name = "laOverallCanonicity";
            laOverallCanonicity.Size = new Size(53, 15);
            laOverallCanonicity.TabIndex = 1;
            laOverallCanonicity.Text = "100.00 %";
            // 
            // tabMain
            // 
            tabMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabMain.Controls.Add(tapThemes);
            tabMain.Controls.Add(tapPositions);
            tabMain.Location = new Point(0, 18);
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.Size = new Size(794, 497);
            tabMain.TabIndex = 4;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
            // 
            // tapThemes
            // 
            tapThemes.Controls.Add(tlThemes);
            tapThemes.Location = new Point(4, 24);
            tapThemes.Name = "tapThemes";
            tapThemes.Padding = new Padding(3);
            tapThemes.Size = new Size(786, 469);
            tapThemes.TabIndex = 1;
            tapThemes.Text = "Linked Themes";
            tapThemes.UseVisualStyleBackColor = true;
            // 
            // tlThemes
            // 
            tlThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcThemeText, tlcThemeCanonicity });
            tlThemes.Dock = DockStyle.Fill;
            tlThemes.Location = new Point(3, 3);
            tlThemes.MenuManager = bmanMain;
            tlThemes.Name = "tlThemes";
            tlThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            tlThemes.OptionsBehavior.Editable = false;
            tlThemes.Size = new Size(780, 463);
            tlThemes.StateImageList = imglsMain;
            tlThemes.TabIndex = 2;
            tlThemes.SelectionChanged += tlThemes_SelectionChanged;
            tlThemes.DoubleClick += tlThemes_DoubleClick;
            // 
            // tlcThemeText
            // 
            tlcThemeText.Caption = "Theme";
            tlcThemeText.FieldName = "Theme";
            tlcThemeText.Name = "tlcThemeText";
            tlcThemeText.Visible = true;
            tlcThemeText.VisibleIndex = 0;
            // 
            // tlcThemeCanonicity
            // 
            tlcThemeCanonicity.AppearanceCell.Options.UseTextOptions = true;
            tlcThemeCanonicity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcThemeCanonicity.AppearanceHeader.Options.UseTextOptions = true;
            tlcThemeCanonicity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcThemeCanonicity.Caption = "Canonicity";
            tlcThemeCanonicity.FieldName = "Canonicity";
            tlcThemeCanonicity.Format.FormatString = "P2";
            tlcThemeCanonicity.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcThemeCanonicity.Name = "tlcThemeCanonicity";
            tlcThemeCanonicity.Visible = true;
            tlcThemeCanonicity.VisibleIndex = 1;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new Size(16, 16);
            imglsMain.TransparentColor = Color.Transparent;
            // 
            // tapPositions
            // 
            tapPositions.Controls.Add(tlPositions);
            tapPositions.Location = new Point(4, 24);
            tapPositions.Name = "tapPositions";
            tapPositions.Padding = new Padding(3);
            tapPositions.Size = new Size(786, 469);
            tapPositions.TabIndex = 2;
            tapPositions.Text = "Linked Positions";
            tapPositions.UseVisualStyleBackColor = true;
            // 
            // tlPositions
            // 
            tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcPositionText, tlcPositionCanonicity });
            tlPositions.Dock = DockStyle.Fill;
            tlPositions.Location = new Point(3, 3);
            tlPositions.MenuManager = bmanMain;
            tlPositions.Name = "tlPositions";
            tlPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            tlPositions.OptionsBehavior.Editable = false;
            tlPositions.Size = new Size(780, 463);
            tlPositions.StateImageList = imglsMain;
            tlPositions.TabIndex = 3;
            tlPositions.SelectionChanged += tlPositions_SelectionChanged;
            tlPositions.DoubleClick += tlPositions_DoubleClick;
            // 
            // tlcPositionText
            // 
            tlcPositionText.Caption = "Position";
            tlcPositionText.FieldName = "Position";
            tlcPositionText.Name = "tlcPositionText";
            tlcPositionText.Visible = true;
            tlcPositionText.VisibleIndex = 0;
            // 
            // tlcPositionCanonicity
            // 
            tlcPositionCanonicity.AppearanceCell.Options.UseTextOptions = true;
            tlcPositionCanonicity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcPositionCanonicity.AppearanceHeader.Options.UseTextOptions = true;
            tlcPositionCanonicity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tlcPositionCanonicity.Caption = "Canonicity";
            tlcPositionCanonicity.FieldName = "Canonicity";
            tlcPositionCanonicity.Format.FormatString = "P2";
            tlcPositionCanonicity.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            tlcPositionCanonicity.Name = "tlcPositionCanonicity";
            tlcPositionCanonicity.Visible = true;
            tlcPositionCanonicity.VisibleIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(105, 15);
            label1.TabIndex = 0;
            label1.Text = "Overall canonicity:";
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
            // PageAnalyserCanonicity
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tsMain4);
            Name = "PageAnalyserCanonicity";
            Controls.SetChildIndex(tsMain4, 0);
            ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
            pupSecondaryParameters.ResumeLayout(false);
            pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
            paResults.ResumeLayout(false);
            paMainParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudBottomClassThreshold).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTopClassThreshold).EndInit();
            paDetails.ResumeLayout(false);
            paDetails.PerformLayout();
            tabMain.ResumeLayout(false);
            tapThemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlThemes).EndInit();
            tapPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tlPositions).EndInit();
            tsMain4.ResumeLayout(false);
            tsMain4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Controls.ItemPicker itpkAgent;
        private NumericUpDown nudBottomClassThreshold;
        private Label label5;
        private NumericUpDown nudTopClassThreshold;
        private Label label4;
        private Label label3;
        private Label label2;
        private Panel paDetails;
        private Label laOverallCanonicity;
        private TabControl tabMain;
        private TabPage tapThemes;
        private DevExpress.XtraTreeList.TreeList tlThemes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeCanonicity;
        private TabPage tapPositions;
        private DevExpress.XtraTreeList.TreeList tlPositions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionCanonicity;
        private Label label1;
        private ImageList imglsMain;
        private ToolStrip tsMain4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbuNav;
        private Label laArgumentationModelCount;
        private Label label7;
    }
}
