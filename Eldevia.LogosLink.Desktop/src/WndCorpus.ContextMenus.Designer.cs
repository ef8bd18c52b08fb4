namespace Eldevia.LogosLink.Desktop {
	partial class WndCorpus {
		private void InitializeComponentPart6() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndCorpus));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject97 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject98 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject99 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject100 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject101 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject102 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject103 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject104 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject105 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject106 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject107 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject108 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject109 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject110 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject111 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject112 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions13 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject113 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject114 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject115 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject116 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions14 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject117 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject118 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject119 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject120 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions15 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject121 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject122 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject123 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject124 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions16 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject125 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject126 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject127 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject128 = new DevExpress.Utils.SerializableAppearanceObject();
			this.comedMain.TabIndex = 0;
			// dopaPages.Controls
			this.dopaPages.Controls.Add(this.dopacPages);
			//
			// dopaPages
			//
			this.dopaPages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dopaPages.ID = new System.Guid("8aea9489-6f1e-4afe-a468-b94f5efd34cd");
			this.dopaPages.Location = new System.Drawing.Point(342, 150);
			this.dopaPages.Name = "dopaPages";
			this.dopaPages.Options.AllowDockAsTabbedDocument = false;
			this.dopaPages.Options.AllowDockBottom = false;
			this.dopaPages.Options.AllowDockLeft = false;
			this.dopaPages.Options.AllowDockRight = false;
			this.dopaPages.Options.AllowDockTop = false;
			this.dopaPages.Options.AllowFloating = false;
			this.dopaPages.Options.FloatOnDblClick = false;
			this.dopaPages.Options.ShowAutoHideButton = false;
			this.dopaPages.Options.ShowCloseButton = false;
			this.dopaPages.Options.ShowMaximizeButton = false;
			this.dopaPages.Options.ShowMinimizeButton = false;
			this.dopaPages.OriginalSize = new System.Drawing.Size(592, 200);
			this.dopaPages.Size = new System.Drawing.Size(666, 552);
			this.dopaPages.Text = "Pages";
			this.dopaPages.Enter += new System.EventHandler(this.dopaPages_Enter);
			//
			// dopacPages
			//
			this.dopacPages.Controls.Add(this.tabMain);
			this.dopacPages.Location = new System.Drawing.Point(3, 26);
			this.dopacPages.Name = "dopacPages";
			this.dopacPages.Size = new System.Drawing.Size(660, 523);
			this.dopacPages.TabIndex = 0;
			//
			// repositoryItemRibbonSearchEdit1
			//
			this.repositoryItemRibbonSearchEdit1.AllowFocused = false;
			this.repositoryItemRibbonSearchEdit1.AutoHeight = false;
			this.repositoryItemRibbonSearchEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			editorButtonImageOptions9.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			editorButtonImageOptions9.SvgImage = (DevExpress.Utils.Svg.SvgImage) resources.GetObject("editorButtonImageOptions9.SvgImage");
			this.repositoryItemRibbonSearchEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, true, editorButtonImageOptions9, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject97, serializableAppearanceObject98, serializableAppearanceObject99, serializableAppearanceObject100, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions10, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject101, serializableAppearanceObject102, serializableAppearanceObject103, serializableAppearanceObject104, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.repositoryItemRibbonSearchEdit1.Name = "repositoryItemRibbonSearchEdit1";
			this.repositoryItemRibbonSearchEdit1.NullText = "Search";
			//
			// repositoryItemRibbonSearchEdit2
			//
			this.repositoryItemRibbonSearchEdit2.AllowFocused = false;
			this.repositoryItemRibbonSearchEdit2.AutoHeight = false;
			this.repositoryItemRibbonSearchEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			editorButtonImageOptions11.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			editorButtonImageOptions11.SvgImage = (DevExpress.Utils.Svg.SvgImage) resources.GetObject("editorButtonImageOptions11.SvgImage");
			this.repositoryItemRibbonSearchEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, true, editorButtonImageOptions11, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject105, serializableAppearanceObject106, serializableAppearanceObject107, serializableAppearanceObject108, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions12, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject109, serializableAppearanceObject110, serializableAppearanceObject111, serializableAppearanceObject112, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.repositoryItemRibbonSearchEdit2.Name = "repositoryItemRibbonSearchEdit2";
			this.repositoryItemRibbonSearchEdit2.NullText = "Search";
			//
			// repositoryItemRibbonSearchEdit3
			//
			this.repositoryItemRibbonSearchEdit3.AllowFocused = false;
			this.repositoryItemRibbonSearchEdit3.AutoHeight = false;
			this.repositoryItemRibbonSearchEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			editorButtonImageOptions13.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			editorButtonImageOptions13.SvgImage = (DevExpress.Utils.Svg.SvgImage) resources.GetObject("editorButtonImageOptions13.SvgImage");
			this.repositoryItemRibbonSearchEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, true, editorButtonImageOptions13, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject113, serializableAppearanceObject114, serializableAppearanceObject115, serializableAppearanceObject116, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions14, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject117, serializableAppearanceObject118, serializableAppearanceObject119, serializableAppearanceObject120, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.repositoryItemRibbonSearchEdit3.Name = "repositoryItemRibbonSearchEdit3";
			this.repositoryItemRibbonSearchEdit3.NullText = "Search";
			//
			// backstageViewManager1
			//
			this.backstageViewManager1.BackstageView = this.bvcMain;
			//
			// repositoryItemRibbonSearchEdit4
			//
			this.repositoryItemRibbonSearchEdit4.AllowFocused = false;
			this.repositoryItemRibbonSearchEdit4.AutoHeight = false;
			this.repositoryItemRibbonSearchEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			editorButtonImageOptions15.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			editorButtonImageOptions15.SvgImage = (DevExpress.Utils.Svg.SvgImage) resources.GetObject("editorButtonImageOptions15.SvgImage");
			this.repositoryItemRibbonSearchEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, true, editorButtonImageOptions15, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject121, serializableAppearanceObject122, serializableAppearanceObject123, serializableAppearanceObject124, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, editorButtonImageOptions16, DevExpress.Utils.KeyShortcut.Empty, serializableAppearanceObject125, serializableAppearanceObject126, serializableAppearanceObject127, serializableAppearanceObject128, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.repositoryItemRibbonSearchEdit4.Name = "repositoryItemRibbonSearchEdit4";
			this.repositoryItemRibbonSearchEdit4.NullText = "Search";
			//
			// cxmuFolder
			//
			this.cxmuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxmiFolderAddNewSubFolders,
			this.toolStripSeparator4,
			this.cxmiFolderFilter,
			this.toolStripSeparator1,
			this.cxmiFolderBookmark,
			this.cxmiFolderComment,
			this.toolStripSeparator12,
			this.cxmiFolderProperties,
			this.cxmiFolderDelete,
			this.cxmiFolderMove,
			this.cxmiFolderExplore,
			this.toolStripSeparator3,
			this.cxmiFolderBrowse});
			this.cxmuFolder.Name = "cxmuFolder";
			this.cxmuFolder.Size = new System.Drawing.Size(199, 226);
			this.cxmuFolder.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuFolder_Opening);
			//
			// cxmiFolderAddNewSubFolders
			//
			this.cxmiFolderAddNewSubFolders.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Folder_New;
			this.cxmiFolderAddNewSubFolders.Name = "cxmiFolderAddNewSubFolders";
			this.cxmiFolderAddNewSubFolders.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderAddNewSubFolders.Text = "Add New Sub-Folders...";
			this.cxmiFolderAddNewSubFolders.Click += new System.EventHandler(this.cxmiFolderAddNewSubFolders_Click);
			//
			// toolStripSeparator4
			//
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(195, 6);
			//
			// cxmiFolderFilter
			//
			this.cxmiFolderFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxmiFolderFilterInThis,
			this.cxmiFolderFilterInThisOrDescendants,
			this.cxmiFolderFilterNotInThis,
			this.cxmiFolderFilterNotInThisOrDescendants});
			this.cxmiFolderFilter.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Filter;
			this.cxmiFolderFilter.Name = "cxmiFolderFilter";
			this.cxmiFolderFilter.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderFilter.Text = "Filter";
			//
			// cxmiFolderFilterInThis
			//
			this.cxmiFolderFilterInThis.Name = "cxmiFolderFilterInThis";
			this.cxmiFolderFilterInThis.Size = new System.Drawing.Size(249, 22);
			this.cxmiFolderFilterInThis.Text = "In this Folder";
			this.cxmiFolderFilterInThis.Click += new System.EventHandler(this.cxmiFolderFilterInThis_Click);
			//
			// cxmiFolderFilterInThisOrDescendants
			//
			this.cxmiFolderFilterInThisOrDescendants.Name = "cxmiFolderFilterInThisOrDescendants";
			this.cxmiFolderFilterInThisOrDescendants.Size = new System.Drawing.Size(249, 22);
			this.cxmiFolderFilterInThisOrDescendants.Text = "In this Folder or Descendants";
			this.cxmiFolderFilterInThisOrDescendants.Click += new System.EventHandler(this.cxmiFolderFilterInThisOrDescendants_Click);
			//
			// cxmiFolderFilterNotInThis
			//
			this.cxmiFolderFilterNotInThis.Name = "cxmiFolderFilterNotInThis";
			this.cxmiFolderFilterNotInThis.Size = new System.Drawing.Size(249, 22);
			this.cxmiFolderFilterNotInThis.Text = "Not in this Folder";
			this.cxmiFolderFilterNotInThis.Click += new System.EventHandler(this.cxmiFolderFilterNotInThis_Click);
			//
			// cxmiFolderFilterNotInThisOrDescendants
			//
			this.cxmiFolderFilterNotInThisOrDescendants.Name = "cxmiFolderFilterNotInThisOrDescendants";
			this.cxmiFolderFilterNotInThisOrDescendants.Size = new System.Drawing.Size(249, 22);
			this.cxmiFolderFilterNotInThisOrDescendants.Text = "Not in this Folder or Descendants";
			this.cxmiFolderFilterNotInThisOrDescendants.Click += new System.EventHandler(this.cxmiFolderFilterNotInThisOrDescendants_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
			//
			// cxmiFolderBookmark
			//
			this.cxmiFolderBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
			this.cxmiFolderBookmark.Name = "cxmiFolderBookmark";
			this.cxmiFolderBookmark.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderBookmark.Text = "Bookmark";
			this.cxmiFolderBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
			//
			// cxmiFolderComment
			//
			this.cxmiFolderComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
			this.cxmiFolderComment.Name = "cxmiFolderComment";
			this.cxmiFolderComment.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderComment.Text = "Comment...";
			this.cxmiFolderComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
			//
			// toolStripSeparator12
			//
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(195, 6);
			//
			// cxmiFolderProperties
			//
			this.cxmiFolderProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
			this.cxmiFolderProperties.Name = "cxmiFolderProperties";
			this.cxmiFolderProperties.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderProperties.Text = "Properties";
			this.cxmiFolderProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
			//
			// cxmiFolderDelete
			//
			this.cxmiFolderDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
			this.cxmiFolderDelete.Name = "cxmiFolderDelete";
			this.cxmiFolderDelete.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderDelete.Text = "Delete";
			this.cxmiFolderDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
			//
			// cxmiFolderMove
			//
			this.cxmiFolderMove.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Move;
			this.cxmiFolderMove.Name = "cxmiFolderMove";
			this.cxmiFolderMove.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderMove.Text = "Move...";
			this.cxmiFolderMove.Click += new System.EventHandler(this.cxmiElementMove_Click);
			//
			// cxmiFolderExplore
			//
			this.cxmiFolderExplore.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Explorer;
			this.cxmiFolderExplore.Name = "cxmiFolderExplore";
			this.cxmiFolderExplore.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderExplore.Text = "Explore";
			this.cxmiFolderExplore.Click += new System.EventHandler(this.cxmiElementExplore_Click);
			//
			// toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
			//
			// cxmiFolderBrowse
			//
			this.cxmiFolderBrowse.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Explore;
			this.cxmiFolderBrowse.Name = "cxmiFolderBrowse";
			this.cxmiFolderBrowse.Size = new System.Drawing.Size(198, 22);
			this.cxmiFolderBrowse.Text = "Browse";
			this.cxmiFolderBrowse.Click += new System.EventHandler(this.cxmiFolderBrowse_Click);
			//
			// cxmuLabel
			//
			this.cxmuLabel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxmiLabelFilter,
			this.toolStripSeparator6,
			this.cxmiLabelBookmark,
			this.cxmiLabelComment,
			this.toolStripSeparator13,
			this.cxmiLabelProperties,
			this.cxmiLabelDelete,
			this.cxmiLabelExplore});
			this.cxmuLabel.Name = "cxmuLabel";
			this.cxmuLabel.Size = new System.Drawing.Size(138, 148);
			this.cxmuLabel.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuLabel_Opening);
			//
			// cxmiLabelFilter
			//
			this.cxmiLabelFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxmiLabelFilterHavingThis,
			this.cxmiLabelFilterHavingThisOnly,
			this.cxmiLabelFilterNotHavingThis});
			this.cxmiLabelFilter.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Filter;
			this.cxmiLabelFilter.Name = "cxmiLabelFilter";
			this.cxmiLabelFilter.Size = new System.Drawing.Size(137, 22);
			this.cxmiLabelFilter.Text = "Filter";
			//
			// cxmiLabelFilterHavingThis
			//
			this.cxmiLabelFilterHavingThis.Name = "cxmiLabelFilterHavingThis";
			this.cxmiLabelFilterHavingThis.Size = new System.Drawing.Size(193, 22);
			this.cxmiLabelFilterHavingThis.Text = "Having this Label";
			this.cxmiLabelFilterHavingThis.Click += new System.EventHandler(this.cxmiLabelFilterHavingThis_Click);
			//
			// cxmiLabelFilterHavingThisOnly
			//
			this.cxmiLabelFilterHavingThisOnly.Name = "cxmiLabelFilterHavingThisOnly";
			this.cxmiLabelFilterHavingThisOnly.Size = new System.Drawing.Size(193, 22);
			this.cxmiLabelFilterHavingThisOnly.Text = "Having this Label Only";
			this.cxmiLabelFilterHavingThisOnly.Click += new System.EventHandler(this.cxmiLabelFilterHavingThisOnly_Click);
			//
			// cxmiLabelFilterNotHavingThis
			//
			this.cxmiLabelFilterNotHavingThis.Name = "cxmiLabelFilterNotHavingThis";
			this.cxmiLabelFilterNotHavingThis.Size = new System.Drawing.Size(193, 22);
			this.cxmiLabelFilterNotHavingThis.Text = "Not Having this Label";
			this.cxmiLabelFilterNotHavingThis.Click += new System.EventHandler(this.cxmiLabelFilterNotHavingThis_Click);
			//
			// toolStripSeparator6
			//
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(134, 6);
			//
			// cxmiLabelBookmark
			//
			this.cxmiLabelBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
			this.cxmiLabelBookmark.Name = "cxmiLabelBookmark";
			this.cxmiLabelBookmark.Size = new System.Drawing.Size(137, 22);
			this.cxmiLabelBookmark.Text = "Bookmark";
			this.cxmiLabelBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
			//
			// cxmiLabelComment
			//
			this.cxmiLabelComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
			this.cxmiLabelComment.Name = "cxmiLabelComment";
			this.cxmiLabelComment.Size = new System.Drawing.Size(137, 22);
			this.cxmiLabelComment.Text = "Comment...";
			this.cxmiLabelComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
			//
			// toolStripSeparator13
			//
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(134, 6);
			//
			// cxmiLabelProperties
			//
			this.cxmiLabelProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
			this.cxmiLabelProperties.Name = "cxmiLabelProperties";
			this.cxmiLabelProperties.Size = new System.Drawing.Size(137, 22);
			this.cxmiLabelProperties.Text = "Properties";
			this.cxmiLabelProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
			//
			// cxmiLabelDelete
			//
			this.cxmiLabelDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
			this.cxmiLabelDelete.Name = "cxmiLabelDelete";
			this.cxmiLabelDelete.Size = new System.Drawing.Size(137, 22);
			this.cxmiLabelDelete.Text = "Delete";
			this.cxmiLabelDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
			//
			// cxmiLabelExplore
			//
			this.cxmiLabelExplore.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Explorer;
			this.cxmiLabelExplore.Name = "cxmiLabelExplore";
			this.cxmiLabelExplore.Size = new System.Drawing.Size(137, 22);
			this.cxmiLabelExplore.Text = "Explore";
			this.cxmiLabelExplore.Click += new System.EventHandler(this.cxmiElementExplore_Click);
			//
			// cxmuTopic
			//
			this.cxmuTopic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxmiTopicAddNewSubTopics,
			this.toolStripSeparator2,
			this.cxmiTopicContextCreate,
			this.cxmiTopicContextEdit,
			this.cxmiTopicOntologyCreate,
			this.cxmiTopicOntologyEdit,
			this.cxmiTopicQuestionSetCreate,
			this.cxmiTopicQuestionSetEdit,
			this.toolStripSeparator7,
			this.cxmiTopicFilter,
			this.toolStripSeparator5,
			this.cxmiTopicBookmark,
			this.cxmiTopicComment,
			this.toolStripSeparator14,
			this.cxmiTopicProperties,
			this.cxmiTopicDelete,
			this.cxmiTopicMove,
			this.cxmiTopicExplore});
			this.cxmuTopic.Name = "cxmuTopic";
			this.cxmuTopic.Size = new System.Drawing.Size(195, 336);
			this.cxmuTopic.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuTopic_Opening);
			//
			// cxmiTopicAddNewSubTopics
			//
			this.cxmiTopicAddNewSubTopics.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Topic_New;
			this.cxmiTopicAddNewSubTopics.Name = "cxmiTopicAddNewSubTopics";
			this.cxmiTopicAddNewSubTopics.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicAddNewSubTopics.Text = "Add New Sub-Topics...";
			this.cxmiTopicAddNewSubTopics.Click += new System.EventHandler(this.cxmiTopicAddNewSubTopics_Click);
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
			//
			// cxmiTopicContextCreate
			//
			this.cxmiTopicContextCreate.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_New;
			this.cxmiTopicContextCreate.Name = "cxmiTopicContextCreate";
			this.cxmiTopicContextCreate.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicContextCreate.Text = "Create Context...";
			this.cxmiTopicContextCreate.Click += new System.EventHandler(this.cxmiTopicContextCreate_Click);
			//
			// cxmiTopicContextEdit
			//
			this.cxmiTopicContextEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_Edit;
			this.cxmiTopicContextEdit.Name = "cxmiTopicContextEdit";
			this.cxmiTopicContextEdit.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicContextEdit.Text = "Edit Context";
			this.cxmiTopicContextEdit.Click += new System.EventHandler(this.cxmiTopicContextEdit_Click);
			//
			// cxmiTopicOntologyCreate
			//
			this.cxmiTopicOntologyCreate.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_New;
			this.cxmiTopicOntologyCreate.Name = "cxmiTopicOntologyCreate";
			this.cxmiTopicOntologyCreate.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicOntologyCreate.Text = "Create Ontology...";
			this.cxmiTopicOntologyCreate.Click += new System.EventHandler(this.cxmiTopicOntologyCreate_Click);
			//
			// cxmiTopicOntologyEdit
			//
			this.cxmiTopicOntologyEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_Edit;
			this.cxmiTopicOntologyEdit.Name = "cxmiTopicOntologyEdit";
			this.cxmiTopicOntologyEdit.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicOntologyEdit.Text = "Edit Ontology";
			this.cxmiTopicOntologyEdit.Click += new System.EventHandler(this.cxmiTopicOntologyEdit_Click);
			//
			// cxmiTopicQuestionSetCreate
			//
			this.cxmiTopicQuestionSetCreate.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.QuestionSet_New;
			this.cxmiTopicQuestionSetCreate.Name = "cxmiTopicQuestionSetCreate";
			this.cxmiTopicQuestionSetCreate.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicQuestionSetCreate.Text = "Create Question Set...";
			this.cxmiTopicQuestionSetCreate.Click += new System.EventHandler(this.cxmiTopicQuestionSetCreate_Click);
			//
			// cxmiTopicQuestionSetEdit
			//
			this.cxmiTopicQuestionSetEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.QuestionSet_Edit;
			this.cxmiTopicQuestionSetEdit.Name = "cxmiTopicQuestionSetEdit";
			this.cxmiTopicQuestionSetEdit.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicQuestionSetEdit.Text = "Edit Question Set";
			this.cxmiTopicQuestionSetEdit.Click += new System.EventHandler(this.cxmiTopicQuestionSetEdit_Click);
			//
			// toolStripSeparator7
			//
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(191, 6);
			//
			// cxmiTopicFilter
			//
			this.cxmiTopicFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxmiTopicFilterHavingThis,
			this.cxmiTopicFilterHavingThisOnly,
			this.cxmiTopicFilterHavingThisOrDescendants,
			this.cxmiTopicFilterNotHavingThis,
			this.cxmiTopicFilterNotHavingThisOrDescendants});
			this.cxmiTopicFilter.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Filter;
			this.cxmiTopicFilter.Name = "cxmiTopicFilter";
			this.cxmiTopicFilter.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicFilter.Text = "Filter";
			//
			// cxmiTopicFilterHavingThis
			//
			this.cxmiTopicFilterHavingThis.Name = "cxmiTopicFilterHavingThis";
			this.cxmiTopicFilterHavingThis.Size = new System.Drawing.Size(273, 22);
			this.cxmiTopicFilterHavingThis.Text = "Having this Topic";
			this.cxmiTopicFilterHavingThis.Click += new System.EventHandler(this.cxmiTopicFilterHavingThis_Click);
			//
			// cxmiTopicFilterHavingThisOnly
			//
			this.cxmiTopicFilterHavingThisOnly.Name = "cxmiTopicFilterHavingThisOnly";
			this.cxmiTopicFilterHavingThisOnly.Size = new System.Drawing.Size(273, 22);
			this.cxmiTopicFilterHavingThisOnly.Text = "Having this Topic Only";
			this.cxmiTopicFilterHavingThisOnly.Click += new System.EventHandler(this.cxmiTopicFilterHavingThisOnly_Click);
			//
			// cxmiTopicFilterHavingThisOrDescendants
			//
			this.cxmiTopicFilterHavingThisOrDescendants.Name = "cxmiTopicFilterHavingThisOrDescendants";
			this.cxmiTopicFilterHavingThisOrDescendants.Size = new System.Drawing.Size(273, 22);
			this.cxmiTopicFilterHavingThisOrDescendants.Text = "Having this Topic or Descendants";
			this.cxmiTopicFilterHavingThisOrDescendants.Click += new System.EventHandler(this.cxmiTopicFilterHavingThisOrDescendants_Click);
			//
			// cxmiTopicFilterNotHavingThis
			//
			this.cxmiTopicFilterNotHavingThis.Name = "cxmiTopicFilterNotHavingThis";
			this.cxmiTopicFilterNotHavingThis.Size = new System.Drawing.Size(273, 22);
			this.cxmiTopicFilterNotHavingThis.Text = "Not Having this Topic";
			this.cxmiTopicFilterNotHavingThis.Click += new System.EventHandler(this.cxmiTopicFilterNotHavingThis_Click);
			//
			// cxmiTopicFilterNotHavingThisOrDescendants
			//
			this.cxmiTopicFilterNotHavingThisOrDescendants.Name = "cxmiTopicFilterNotHavingThisOrDescendants";
			this.cxmiTopicFilterNotHavingThisOrDescendants.Size = new System.Drawing.Size(273, 22);
			this.cxmiTopicFilterNotHavingThisOrDescendants.Text = "Not Having this Topic or Descendants";
			this.cxmiTopicFilterNotHavingThisOrDescendants.Click += new System.EventHandler(this.cxmiTopicFilterNotHavingThisOrDescendants_Click);
			//
			// toolStripSeparator5
			//
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(191, 6);
			//
			// cxmiTopicBookmark
			//
			this.cxmiTopicBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
			this.cxmiTopicBookmark.Name = "cxmiTopicBookmark";
			this.cxmiTopicBookmark.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicBookmark.Text = "Bookmark";
			this.cxmiTopicBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
			//
			// cxmiTopicComment
			//
			this.cxmiTopicComment.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Comment;
			this.cxmiTopicComment.Name = "cxmiTopicComment";
			this.cxmiTopicComment.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicComment.Text = "Comment...";
			this.cxmiTopicComment.Click += new System.EventHandler(this.cxmiElementComment_Click);
			//
			// toolStripSeparator14
			//
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(191, 6);
			//
			// cxmiTopicProperties
			//
			this.cxmiTopicProperties.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Properties;
			this.cxmiTopicProperties.Name = "cxmiTopicProperties";
			this.cxmiTopicProperties.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicProperties.Text = "Properties";
			this.cxmiTopicProperties.Click += new System.EventHandler(this.cxmiElementProperties_Click);
			//
			// cxmiTopicDelete
			//
			this.cxmiTopicDelete.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Delete;
			this.cxmiTopicDelete.Name = "cxmiTopicDelete";
			this.cxmiTopicDelete.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicDelete.Text = "Delete";
			this.cxmiTopicDelete.Click += new System.EventHandler(this.cxmiElementDelete_Click);
			//
			// cxmiTopicMove
			//
			this.cxmiTopicMove.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Move;
			this.cxmiTopicMove.Name = "cxmiTopicMove";
			this.cxmiTopicMove.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicMove.Text = "Move...";
			this.cxmiTopicMove.Click += new System.EventHandler(this.cxmiElementMove_Click);
			//
			// cxmiTopicExplore
			//
			this.cxmiTopicExplore.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Explorer;
			this.cxmiTopicExplore.Name = "cxmiTopicExplore";
			this.cxmiTopicExplore.Size = new System.Drawing.Size(194, 22);
			this.cxmiTopicExplore.Text = "Explore";
			this.cxmiTopicExplore.Click += new System.EventHandler(this.cxmiElementExplore_Click);
			//
			// cxmuDocument
			//
			this.cxmuDocument.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxmiDocumentAddToCollection,
			this.cxmiDocumentRemoveFromCollection,
			this.toolStripSeparator8,
			this.cxmiDocumentContextCreate,
			this.cxmiDocumentContextEdit,
			this.cxmiDocumentOntologyCreate,
			this.cxmiDocumentOntologyEdit,
			this.cxmiDocumentArgumentationModelCreate,
			this.cxmiDocumentArgumentationModelEdit,
			this.cxmiDocumentAgencyModelCreate,
			this.cxmiDocumentAgencyModelEdit,
			this.toolStripSeparator9,
			this.cxmiDocumentFilter,
			this.toolStripSeparator10,
			this.cxmiDocumentDiscard,
			this.cxmiDocumentDoNotDiscard,
			this.toolStripSeparator18,
			this.cxmiDocumentBookmark,
			this.cxmiDocumentComment,
			this.toolStripSeparator16,
			this.cxmiDocumentProperties,
			this.cxmiDocumentDelete,
			this.cxmiDocumentMove,
			this.cxmiDocumentExplore});
			this.cxmuDocument.Name = "cxmuDocument";
			this.cxmuDocument.Size = new System.Drawing.Size(239, 452);
			this.cxmuDocument.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuDocument_Opening);
			//
			// cxmiDocumentAddToCollection
			//
			this.cxmiDocumentAddToCollection.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AddToCollection;
			this.cxmiDocumentAddToCollection.Name = "cxmiDocumentAddToCollection";
			this.cxmiDocumentAddToCollection.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentAddToCollection.Text = "Add to Collection";
			//
			// cxmiDocumentRemoveFromCollection
			//
			this.cxmiDocumentRemoveFromCollection.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.RemoveFromCollection;
			this.cxmiDocumentRemoveFromCollection.Name = "cxmiDocumentRemoveFromCollection";
			this.cxmiDocumentRemoveFromCollection.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentRemoveFromCollection.Text = "Remove from Collection";
			//
			// toolStripSeparator8
			//
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(235, 6);
			//
			// cxmiDocumentContextCreate
			//
			this.cxmiDocumentContextCreate.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_New;
			this.cxmiDocumentContextCreate.Name = "cxmiDocumentContextCreate";
			this.cxmiDocumentContextCreate.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentContextCreate.Text = "Create Context...";
			this.cxmiDocumentContextCreate.Click += new System.EventHandler(this.cxmiDocumentContextCreate_Click);
			//
			// cxmiDocumentContextEdit
			//
			this.cxmiDocumentContextEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Context_Edit;
			this.cxmiDocumentContextEdit.Name = "cxmiDocumentContextEdit";
			this.cxmiDocumentContextEdit.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentContextEdit.Text = "Edit Context";
			this.cxmiDocumentContextEdit.Click += new System.EventHandler(this.cxmiDocumentContextEdit_Click);
			//
			// cxmiDocumentOntologyCreate
			//
			this.cxmiDocumentOntologyCreate.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_New;
			this.cxmiDocumentOntologyCreate.Name = "cxmiDocumentOntologyCreate";
			this.cxmiDocumentOntologyCreate.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentOntologyCreate.Text = "Create Ontology...";
			this.cxmiDocumentOntologyCreate.Click += new System.EventHandler(this.cxmiDocumentOntologyCreate_Click);
			//
			// cxmiDocumentOntologyEdit
			//
			this.cxmiDocumentOntologyEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Ontology_Edit;
			this.cxmiDocumentOntologyEdit.Name = "cxmiDocumentOntologyEdit";
			this.cxmiDocumentOntologyEdit.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentOntologyEdit.Text = "Edit Ontology";
			this.cxmiDocumentOntologyEdit.Click += new System.EventHandler(this.cxmiDocumentOntologyEdit_Click);
			//
			// cxmiDocumentArgumentationModelCreate
			//
			this.cxmiDocumentArgumentationModelCreate.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel_New;
			this.cxmiDocumentArgumentationModelCreate.Name = "cxmiDocumentArgumentationModelCreate";
			this.cxmiDocumentArgumentationModelCreate.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentArgumentationModelCreate.Text = "Create Argumentation Model...";
			this.cxmiDocumentArgumentationModelCreate.Click += new System.EventHandler(this.cxmiDocumentArgumentationModelCreate_Click);
			//
			// cxmiDocumentArgumentationModelEdit
			//
			this.cxmiDocumentArgumentationModelEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.ArgumentationModel_Edit;
			this.cxmiDocumentArgumentationModelEdit.Name = "cxmiDocumentArgumentationModelEdit";
			this.cxmiDocumentArgumentationModelEdit.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentArgumentationModelEdit.Text = "Edit Argumentation Model";
			this.cxmiDocumentArgumentationModelEdit.Click += new System.EventHandler(this.cxmiDocumentArgumentationModelEdit_Click);
			//
			// cxmiDocumentAgencyModelCreate
			//
			this.cxmiDocumentAgencyModelCreate.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AgencyModel_New;
			this.cxmiDocumentAgencyModelCreate.Name = "cxmiDocumentAgencyModelCreate";
			this.cxmiDocumentAgencyModelCreate.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentAgencyModelCreate.Text = "Create Agency Model...";
			this.cxmiDocumentAgencyModelCreate.Click += new System.EventHandler(this.cxmiDocumentAgencyModelCreate_Click);
			//
			// cxmiDocumentAgencyModelEdit
			//
			this.cxmiDocumentAgencyModelEdit.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.AgencyModel_Edit;
			this.cxmiDocumentAgencyModelEdit.Name = "cxmiDocumentAgencyModelEdit";
			this.cxmiDocumentAgencyModelEdit.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentAgencyModelEdit.Text = "Edit Agency Model";
			this.cxmiDocumentAgencyModelEdit.Click += new System.EventHandler(this.cxmiDocumentAgencyModelEdit_Click);
			//
			// toolStripSeparator9
			//
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(235, 6);
			//
			// cxmiDocumentFilter
			//
			this.cxmiDocumentFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxmiDocumentFilterHavingSharedLabels,
			this.cxmiDocumentFilterHavingSharedTopics,
			this.cxmiDocumentFilterHavingSharedAuthors});
			this.cxmiDocumentFilter.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Filter;
			this.cxmiDocumentFilter.Name = "cxmiDocumentFilter";
			this.cxmiDocumentFilter.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentFilter.Text = "Filter";
			this.cxmiDocumentFilter.DropDownOpening += new System.EventHandler(this.cxmiDocumentFilter_DropDownOpening);
			//
			// cxmiDocumentFilterHavingSharedLabels
			//
			this.cxmiDocumentFilterHavingSharedLabels.Name = "cxmiDocumentFilterHavingSharedLabels";
			this.cxmiDocumentFilterHavingSharedLabels.Size = new System.Drawing.Size(196, 22);
			this.cxmiDocumentFilterHavingSharedLabels.Text = "Having Shared Labels";
			this.cxmiDocumentFilterHavingSharedLabels.Click += new System.EventHandler(this.cxmiDocumentFilterHavingSharedLabels_Click);
			//
			// cxmiDocumentFilterHavingSharedTopics
			//
			this.cxmiDocumentFilterHavingSharedTopics.Name = "cxmiDocumentFilterHavingSharedTopics";
			this.cxmiDocumentFilterHavingSharedTopics.Size = new System.Drawing.Size(196, 22);
			this.cxmiDocumentFilterHavingSharedTopics.Text = "Having Shared Topics";
			this.cxmiDocumentFilterHavingSharedTopics.Click += new System.EventHandler(this.cxmiDocumentFilterHavingSharedTopics_Click);
			//
			// cxmiDocumentFilterHavingSharedAuthors
			//
			this.cxmiDocumentFilterHavingSharedAuthors.Name = "cxmiDocumentFilterHavingSharedAuthors";
			this.cxmiDocumentFilterHavingSharedAuthors.Size = new System.Drawing.Size(196, 22);
			this.cxmiDocumentFilterHavingSharedAuthors.Text = "Having Shared Authors";
			this.cxmiDocumentFilterHavingSharedAuthors.Click += new System.EventHandler(this.cxmiDocumentFilterHavingSharedAuthors_Click);
			//
			// toolStripSeparator10
			//
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(235, 6);
			//
			// cxmiDocumentDiscard
			//
			this.cxmiDocumentDiscard.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Discard;
			this.cxmiDocumentDiscard.Name = "cxmiDocumentDiscard";
			this.cxmiDocumentDiscard.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentDiscard.Text = "Discard";
			this.cxmiDocumentDiscard.Click += new System.EventHandler(this.cxmiDocumentDiscard_Click);
			//
			// cxmiDocumentDoNotDiscard
			//
			this.cxmiDocumentDoNotDiscard.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.DoNotDiscard;
			this.cxmiDocumentDoNotDiscard.Name = "cxmiDocumentDoNotDiscard";
			this.cxmiDocumentDoNotDiscard.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentDoNotDiscard.Text = "Do Not Discard";
			this.cxmiDocumentDoNotDiscard.Click += new System.EventHandler(this.cxmiDocumentDoNotDiscard_Click);
			//
			// toolStripSeparator18
			//
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(235, 6);
			//
			// cxmiDocumentBookmark
			//
			this.cxmiDocumentBookmark.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Bookmark;
			this.cxmiDocumentBookmark.Name = "cxmiDocumentBookmark";
			this.cxmiDocumentBookmark.Size = new System.Drawing.Size(238, 22);
			this.cxmiDocumentBookmark.Text = "Bookmark";
			this.cxmiDocumentBookmark.Click += new System.EventHandler(this.cxmiElementBookmark_Click);
		}
	}
}
