namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
	internal partial class PageAnalyserCanonicity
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
			itpkSpeaker = new Controls.ItemPicker();
			tabMain = new System.Windows.Forms.TabControl();
			tapLocutions = new System.Windows.Forms.TabPage();
			lvLocutions = new Basics.WinForms.Controls.BetterListView();
			chLocutionKey = new System.Windows.Forms.ColumnHeader();
			chLocutionContent = new System.Windows.Forms.ColumnHeader();
			chLocutionSpeaker = new System.Windows.Forms.ColumnHeader();
			chLocutionCanonicity = new System.Windows.Forms.ColumnHeader();
			imglsMain = new System.Windows.Forms.ImageList(components);
			tapThemes = new System.Windows.Forms.TabPage();
			tlThemes = new DevExpress.XtraTreeList.TreeList();
			tlcThemeText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcThemeCanonicity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tapPositions = new System.Windows.Forms.TabPage();
			tlPositions = new DevExpress.XtraTreeList.TreeList();
			tlcPositionText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcPositionCanonicity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tsMain3 = new System.Windows.Forms.ToolStrip();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			tsbuNav = new System.Windows.Forms.ToolStripButton();
			label1 = new System.Windows.Forms.Label();
			laOverallCanonicity = new System.Windows.Forms.Label();
			paDetails = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			nudTopClassThreshold = new System.Windows.Forms.NumericUpDown();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			nudBottomClassThreshold = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
			pupSecondaryParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
			paResults.SuspendLayout();
			paMainParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).BeginInit();
			tabMain.SuspendLayout();
			tapLocutions.SuspendLayout();
			tapThemes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)tlThemes).BeginInit();
			tapPositions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)tlPositions).BeginInit();
			tsMain3.SuspendLayout();
			paDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudTopClassThreshold).BeginInit();
			((System.ComponentModel.ISupportInitialize)nudBottomClassThreshold).BeginInit();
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
			pupSecondaryParameters.Size = new System.Drawing.Size(214, 56);
			// 
			// paResults
			// 
			paResults.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
			paResults.Controls.Add(paDetails);
			paResults.Dock =  System.Windows.Forms.DockStyle.None;
			paResults.Controls.SetChildIndex(paDetails, 0);
			paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
			// 
			// paMainParameters
			// 
			paMainParameters.Controls.Add(itpkAgent);
			paMainParameters.Controls.Add(itpkSpeaker);
			// 
			// itpkAgent
			// 
			itpkAgent.Location = new System.Drawing.Point(163, 2);
			itpkAgent.MenuManager = bmanMain;
			itpkAgent.Name = "itpkAgent";
			itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			itpkAgent.Properties.NullText = "(all agents)";
			itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			itpkAgent.Size = new System.Drawing.Size(150, 20);
			itpkAgent.TabIndex = 1;
			itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
			// 
			// itpkSpeaker
			// 
			itpkSpeaker.Location = new System.Drawing.Point(7, 2);
			itpkSpeaker.MenuManager = bmanMain;
			itpkSpeaker.Name = "itpkSpeaker";
			itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			itpkSpeaker.Properties.NullText = "(all speakers)";
			itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
			itpkSpeaker.Size = new System.Drawing.Size(150, 20);
			itpkSpeaker.TabIndex = 0;
			itpkSpeaker.EditValueChanged += itpkSpeaker_EditValueChanged;
			// 
			// tabMain
			// 
			tabMain.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
			tabMain.Controls.Add(tapLocutions);
			tabMain.Controls.Add(tapThemes);
			tabMain.Controls.Add(tapPositions);
			tabMain.Location = new System.Drawing.Point(0, 18);
			tabMain.Name = "tabMain";
			tabMain.SelectedIndex = 0;
			tabMain.Size = new System.Drawing.Size(794, 497);
			tabMain.TabIndex = 2;
			tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;
			// 
			// tapLocutions
			// 
			tapLocutions.Controls.Add(lvLocutions);
			tapLocutions.Location = new System.Drawing.Point(4, 24);
			tapLocutions.Name = "tapLocutions";
			tapLocutions.Padding = new System.Windows.Forms.Padding(3);
			tapLocutions.Size = new System.Drawing.Size(786, 469);
			tapLocutions.TabIndex = 0;
			tapLocutions.Text = "Locutions";
			tapLocutions.UseVisualStyleBackColor = true;
			// 
			// lvLocutions
			// 
			lvLocutions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chLocutionKey, chLocutionContent, chLocutionSpeaker, chLocutionCanonicity });
			lvLocutions.Dock =  System.Windows.Forms.DockStyle.Fill;
			lvLocutions.FullRowSelect = true;
			lvLocutions.HeaderStyle =  System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			lvLocutions.LargeImageList = imglsMain;
			lvLocutions.Location = new System.Drawing.Point(3, 3);
			lvLocutions.MultiSelect = false;
			lvLocutions.Name = "lvLocutions";
			lvLocutions.Size = new System.Drawing.Size(780, 463);
			lvLocutions.SmallImageList = imglsMain;
			lvLocutions.TabIndex = 0;
			lvLocutions.UseCompatibleStateImageBehavior = false;
			lvLocutions.View =  System.Windows.Forms.View.Details;
			lvLocutions.SelectedIndexChanged += lvLocutions_SelectedIndexChanged;
			lvLocutions.DoubleClick += lvLocutions_DoubleClick;
			// 
			// chLocutionKey
			// 
			chLocutionKey.Text = "Key";
			// 
			// chLocutionContent
			// 
			chLocutionContent.Text = "Content";
			chLocutionContent.Width = 210;
			// 
			// chLocutionSpeaker
			// 
			chLocutionSpeaker.Text = "Speaker";
			// 
			// chLocutionCanonicity
			// 
			chLocutionCanonicity.Text = "Canonicity";
			chLocutionCanonicity.TextAlign =  System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// imglsMain
			// 
			imglsMain.ColorDepth =  System.Windows.Forms.ColorDepth.Depth32Bit;
			imglsMain.ImageSize = new System.Drawing.Size(16, 16);
			imglsMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tapThemes
			// 
			tapThemes.Controls.Add(tlThemes);
			tapThemes.Location = new System.Drawing.Point(4, 24);
			tapThemes.Name = "tapThemes";
			tapThemes.Padding = new System.Windows.Forms.Padding(3);
			tapThemes.Size = new System.Drawing.Size(786, 469);
			tapThemes.TabIndex = 1;
			tapThemes.Text = "Linked Themes";
			tapThemes.UseVisualStyleBackColor = true;
			// 
			// tlThemes
			// 
			tlThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcThemeText, tlcThemeCanonicity });
			tlThemes.Dock =  System.Windows.Forms.DockStyle.Fill;
			tlThemes.Location = new System.Drawing.Point(3, 3);
			tlThemes.MenuManager = bmanMain;
			tlThemes.Name = "tlThemes";
			tlThemes.OptionsBehavior.AllowExpandOnDblClick = false;
			tlThemes.OptionsBehavior.Editable = false;
			tlThemes.Size = new System.Drawing.Size(780, 463);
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
			tlcThemeCanonicity.AppearanceCell.TextOptions.HAlignment =  DevExpress.Utils.HorzAlignment.Far;
			tlcThemeCanonicity.AppearanceHeader.Options.UseTextOptions = true;
			tlcThemeCanonicity.AppearanceHeader.TextOptions.HAlignment =  DevExpress.Utils.HorzAlignment.Far;
			tlcThemeCanonicity.Caption = "Canonicity";
			tlcThemeCanonicity.FieldName = "Canonicity";
			tlcThemeCanonicity.Format.FormatString = "P2";
			tlcThemeCanonicity.Format.FormatType =  DevExpress.Utils.FormatType.Numeric;
			tlcThemeCanonicity.Name = "tlcThemeCanonicity";
			tlcThemeCanonicity.Visible = true;
			tlcThemeCanonicity.VisibleIndex = 1;
			// 
			// tapPositions
			// 
			tapPositions.Controls.Add(tlPositions);
			tapPositions.Location = new System.Drawing.Point(4, 24);
			tapPositions.Name = "tapPositions";
			tapPositions.Padding = new System.Windows.Forms.Padding(3);
			tapPositions.Size = new System.Drawing.Size(786, 469);
			tapPositions.TabIndex = 2;
			tapPositions.Text = "Linked Positions";
			tapPositions.UseVisualStyleBackColor = true;
			// 
			// tlPositions
			// 
			tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcPositionText, tlcPositionCanonicity });
			tlPositions.Dock =  System.Windows.Forms.DockStyle.Fill;
			tlPositions.Location = new System.Drawing.Point(3, 3);
			tlPositions.MenuManager = bmanMain;
			tlPositions.Name = "tlPositions";
			tlPositions.OptionsBehavior.AllowExpandOnDblClick = false;
			tlPositions.OptionsBehavior.Editable = false;
			tlPositions.Size = new System.Drawing.Size(780, 463);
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
			tlcPositionCanonicity.AppearanceCell.TextOptions.HAlignment =  DevExpress.Utils.HorzAlignment.Far;
			tlcPositionCanonicity.AppearanceHeader.Options.UseTextOptions = true;
			tlcPositionCanonicity.AppearanceHeader.TextOptions.HAlignment =  DevExpress.Utils.HorzAlignment.Far;
			tlcPositionCanonicity.Caption = "Canonicity";
			tlcPositionCanonicity.FieldName = "Canonicity";
			tlcPositionCanonicity.Format.FormatString = "P2";
			tlcPositionCanonicity.Format.FormatType =  DevExpress.Utils.FormatType.Numeric;
			tlcPositionCanonicity.Name = "tlcPositionCanonicity";
			tlcPositionCanonicity.Visible = true;
			tlcPositionCanonicity.VisibleIndex = 1;
			// 
			// tsMain3
			// 
			tsMain3.GripStyle =  System.Windows.Forms.ToolStripGripStyle.Hidden;
			tsMain3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1, tsbuNav });
			tsMain3.Location = new System.Drawing.Point(0, 288);
			tsMain3.Name = "tsMain3";
			tsMain3.Size = new System.Drawing.Size(800, 25);
			tsMain3.TabIndex = 14;
			tsMain3.Visible = false;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbuNav
			// 
			tsbuNav.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbuNav.Image = Properties.Resources.GoTo;
			tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbuNav.Name = "tsbuNav";
			tsbuNav.Size = new System.Drawing.Size(23, 22);
			tsbuNav.ToolTipText = "Navigate to the selected element";
			tsbuNav.Click += tsbuNav_Click;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(3, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(105, 15);
			label1.TabIndex = 0;
			label1.Text = "Overall canonicity:";
			// 
			// laOverallCanonicity
			// 
			laOverallCanonicity.AutoSize = true;
			laOverallCanonicity.Location = new System.Drawing.Point(114, 0);
			laOverallCanonicity.Name = "laOverallCanonicity";
			laOverallCanonicity.Size = new System.Drawing.Size(82, 15);
			laOverallCanonicity.TabIndex = 1;
			laOverallCanonicity.Text = "(laOverallCan)";
			// 
			// paDetails
			// 
			paDetails.Controls.Add(laOverallCanonicity);
			paDetails.Controls.Add(tabMain);
			paDetails.Controls.Add(label1);
			paDetails.Dock =  System.Windows.Forms.DockStyle.Fill;
			paDetails.Location = new System.Drawing.Point(0, 0);
			paDetails.Name = "paDetails";
			paDetails.Size = new System.Drawing.Size(794, 515);
			paDetails.TabIndex = 0;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(3, 5);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(103, 13);
			label2.TabIndex = 0;
			label2.Text = "Top class threshold:";
			// 
			// nudTopClassThreshold
			// 
			nudTopClassThreshold.DecimalPlaces = 2;
			nudTopClassThreshold.Location = new System.Drawing.Point(128, 3);
			nudTopClassThreshold.Name = "nudTopClassThreshold";
			nudTopClassThreshold.Size = new System.Drawing.Size(60, 21);
			nudTopClassThreshold.TabIndex = 1;
			nudTopClassThreshold.TextAlign =  System.Windows.Forms.HorizontalAlignment.Right;
			nudTopClassThreshold.Value = new decimal(new int[] { 90, 0, 0, 0 });
			nudTopClassThreshold.ValueChanged += nudTopClassThreshold_ValueChanged;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(192, 5);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(18, 13);
			label3.TabIndex = 2;
			label3.Text = "%";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(3, 32);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(119, 13);
			label4.TabIndex = 3;
			label4.Text = "Bottom class threshold:";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(192, 32);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(18, 13);
			label5.TabIndex = 5;
			label5.Text = "%";
			// 
			// nudBottomClassThreshold
			// 
			nudBottomClassThreshold.DecimalPlaces = 2;
			nudBottomClassThreshold.Location = new System.Drawing.Point(128, 30);
			nudBottomClassThreshold.Name = "nudBottomClassThreshold";
			nudBottomClassThreshold.Size = new System.Drawing.Size(60, 21);
			nudBottomClassThreshold.TabIndex = 4;
			nudBottomClassThreshold.TextAlign =  System.Windows.Forms.HorizontalAlignment.Right;
			nudBottomClassThreshold.Value = new decimal(new int[] { 60, 0, 0, 0 });
			nudBottomClassThreshold.ValueChanged += nudBottomClassThreshold_ValueChanged;
			// 
			// PageAnalyserCanonicity
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(tsMain3);
			Name = "PageAnalyserCanonicity";
			Controls.SetChildIndex(tsMain3, 0);
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
			pupSecondaryParameters.ResumeLayout(false);
			pupSecondaryParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
			paResults.ResumeLayout(false);
			paMainParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).EndInit();
			tabMain.ResumeLayout(false);
			tapLocutions.ResumeLayout(false);
			tapThemes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)tlThemes).EndInit();
			tapPositions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)tlPositions).EndInit();
			tsMain3.ResumeLayout(false);
			tsMain3.PerformLayout();
			paDetails.ResumeLayout(false);
			paDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nudTopClassThreshold).EndInit();
			((System.ComponentModel.ISupportInitialize)nudBottomClassThreshold).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Controls.ItemPicker itpkAgent;
		private Controls.ItemPicker itpkSpeaker;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tapLocutions;
		private Basics.WinForms.Controls.BetterListView lvLocutions;
		private System.Windows.Forms.ColumnHeader chLocutionKey;
		private System.Windows.Forms.ColumnHeader chLocutionContent;
		private System.Windows.Forms.ColumnHeader chLocutionSpeaker;
		private System.Windows.Forms.ColumnHeader chLocutionCanonicity;
		private System.Windows.Forms.TabPage tapThemes;
		private System.Windows.Forms.TabPage tapPositions;
		private System.Windows.Forms.ToolStrip tsMain3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbuNav;
		private System.Windows.Forms.ImageList imglsMain;
		private System.Windows.Forms.Label laOverallCanonicity;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel paDetails;
		private System.Windows.Forms.NumericUpDown nudBottomClassThreshold;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown nudTopClassThreshold;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraTreeList.TreeList tlThemes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcThemeCanonicity;
		private DevExpress.XtraTreeList.TreeList tlPositions;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionCanonicity;
	}
}
