namespace Eldevia.LogosLink.Desktop.Pages.Corpus;

partial class PageFileManagement {

   /// <summary>Required designer variable.</summary>
   private System.ComponentModel.IContainer components;

   /// <summary>Clean up any resources being used.</summary>
   /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
   protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
         components.Dispose();
      }
      base.Dispose(disposing);
   }

   #region Component Designer generated code

   /// <summary>Required method for Designer support.</summary>
   private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      imglsCorpus = new System.Windows.Forms.ImageList(components);
      splMain = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
      grpFolders = new System.Windows.Forms.GroupBox();
      splCorpus = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
      tvCorpus = new Eldevia.Basics.WinForms.Controls.BetterTreeView();
      imglsState = new System.Windows.Forms.ImageList(components);
      paPropertiesCorpus = new System.Windows.Forms.Panel();
      pbxCorpusSelectedPath = new Eldevia.Basics.WinForms.Controls.PathBoxExplore();
      txCorpusSelectedType = new System.Windows.Forms.TextBox();
      label4 = new System.Windows.Forms.Label();
      txCorpusSelectedLastChangedOn = new System.Windows.Forms.TextBox();
      label10 = new System.Windows.Forms.Label();
      txCorpusSelectedCreatedOn = new System.Windows.Forms.TextBox();
      txCorpusSelectedSize = new System.Windows.Forms.TextBox();
      label9 = new System.Windows.Forms.Label();
      label8 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      tsCorpus = new System.Windows.Forms.ToolStrip();
      tsbuCorpusReload = new System.Windows.Forms.ToolStripButton();
      tsbuCorpusShowAssigned = new System.Windows.Forms.ToolStripButton();
      tsbuCorpusShowUnassigned = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      tsbuCorpusElementProperties = new System.Windows.Forms.ToolStripButton();
      grpFileSystem = new System.Windows.Forms.GroupBox();
      splFileSystem = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
      tvFileSystem = new Eldevia.Basics.WinForms.Controls.BetterTreeView();
      imglsFileSystem = new System.Windows.Forms.ImageList(components);
      paPropertiesFileSystem = new System.Windows.Forms.Panel();
      dnFileSystemSelectedAssignedTo = new Eldevia.Basics.WinForms.Controls.DisplayNav();
      label1 = new System.Windows.Forms.Label();
      label2 = new System.Windows.Forms.Label();
      txFileSystemSelectedType = new System.Windows.Forms.TextBox();
      label7 = new System.Windows.Forms.Label();
      txFileSystemSelectedSize = new System.Windows.Forms.TextBox();
      label6 = new System.Windows.Forms.Label();
      txFileSystemSelectedCreatedOn = new System.Windows.Forms.TextBox();
      label5 = new System.Windows.Forms.Label();
      txFileSystemSelectedLastChangedOn = new System.Windows.Forms.TextBox();
      tsFileSystem = new System.Windows.Forms.ToolStrip();
      tsbuFileSystemReload = new System.Windows.Forms.ToolStripButton();
      tsbuFileSystemShowAssigned = new System.Windows.Forms.ToolStripButton();
      tsbuFileSystemShowUnassigned = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      tsbuFileSystemExplore = new System.Windows.Forms.ToolStripButton();
      tsbuFileSystemRename = new System.Windows.Forms.ToolStripButton();
      tsbuFileSystemDelete = new System.Windows.Forms.ToolStripButton();
      tsMain2 = new System.Windows.Forms.ToolStrip();
      tsbuReload = new System.Windows.Forms.ToolStripButton();
      ((System.ComponentModel.ISupportInitialize)splMain).BeginInit();
      splMain.Panel1.SuspendLayout();
      splMain.Panel2.SuspendLayout();
      splMain.SuspendLayout();
      grpFolders.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)splCorpus).BeginInit();
      splCorpus.Panel1.SuspendLayout();
      splCorpus.Panel2.SuspendLayout();
      splCorpus.SuspendLayout();
      paPropertiesCorpus.SuspendLayout();
      tsCorpus.SuspendLayout();
      grpFileSystem.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)splFileSystem).BeginInit();
      splFileSystem.Panel1.SuspendLayout();
      splFileSystem.Panel2.SuspendLayout();
      splFileSystem.SuspendLayout();
      paPropertiesFileSystem.SuspendLayout();
      tsFileSystem.SuspendLayout();
      tsMain2.SuspendLayout();
      SuspendLayout();
      // 
      // imglsCorpus
      // 
      imglsCorpus.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      imglsCorpus.ImageSize = new System.Drawing.Size(16, 16);
      imglsCorpus.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // splMain
      // 
      splMain.Dock = System.Windows.Forms.DockStyle.Fill;
      splMain.Location = new System.Drawing.Point(0, 25);
      splMain.Name = "splMain";
      splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splMain.Panel1
      // 
      splMain.Panel1.Controls.Add(grpFolders);
      // 
      // splMain.Panel2
      // 
      splMain.Panel2.Controls.Add(grpFileSystem);
      splMain.Size = new System.Drawing.Size(640, 455);
      splMain.SplitterDistance = 201;
      splMain.TabIndex = 1;
      // 
      // grpFolders
      // 
      grpFolders.Controls.Add(splCorpus);
      grpFolders.Controls.Add(tsCorpus);
      grpFolders.Dock = System.Windows.Forms.DockStyle.Fill;
      grpFolders.Location = new System.Drawing.Point(0, 0);
      grpFolders.Name = "grpFolders";
      grpFolders.Size = new System.Drawing.Size(640, 201);
      grpFolders.TabIndex = 0;
      grpFolders.TabStop = false;
      grpFolders.Text = "&Corpus";
      // 
      // splCorpus
      // 
      splCorpus.Dock = System.Windows.Forms.DockStyle.Fill;
      splCorpus.Location = new System.Drawing.Point(3, 44);
      splCorpus.Name = "splCorpus";
      // 
      // splCorpus.Panel1
      // 
      splCorpus.Panel1.Controls.Add(tvCorpus);
      // 
      // splCorpus.Panel2
      // 
      splCorpus.Panel2.Controls.Add(paPropertiesCorpus);
      splCorpus.Panel2.Resize += splCorpus_Panel2_Resize;
      splCorpus.Size = new System.Drawing.Size(634, 154);
      splCorpus.SplitterDistance = 400;
      splCorpus.TabIndex = 1;
      // 
      // tvCorpus
      // 
      tvCorpus.Dock = System.Windows.Forms.DockStyle.Fill;
      tvCorpus.HideSelection = false;
      tvCorpus.HorizontalScroll = false;
      tvCorpus.ImageIndex = 0;
      tvCorpus.ImageList = imglsCorpus;
      tvCorpus.Location = new System.Drawing.Point(0, 0);
      tvCorpus.Name = "tvCorpus";
      tvCorpus.SelectedImageIndex = 0;
      tvCorpus.Size = new System.Drawing.Size(400, 154);
      tvCorpus.StateImageList = imglsState;
      tvCorpus.TabIndex = 1;
      tvCorpus.AfterSelect += tvCorpus_AfterSelect;
      // 
      // imglsState
      // 
      imglsState.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      imglsState.ImageSize = new System.Drawing.Size(16, 16);
      imglsState.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // paPropertiesCorpus
      // 
      paPropertiesCorpus.Controls.Add(pbxCorpusSelectedPath);
      paPropertiesCorpus.Controls.Add(txCorpusSelectedType);
      paPropertiesCorpus.Controls.Add(label4);
      paPropertiesCorpus.Controls.Add(txCorpusSelectedLastChangedOn);
      paPropertiesCorpus.Controls.Add(label10);
      paPropertiesCorpus.Controls.Add(txCorpusSelectedCreatedOn);
      paPropertiesCorpus.Controls.Add(txCorpusSelectedSize);
      paPropertiesCorpus.Controls.Add(label9);
      paPropertiesCorpus.Controls.Add(label8);
      paPropertiesCorpus.Controls.Add(label3);
      paPropertiesCorpus.Dock = System.Windows.Forms.DockStyle.Fill;
      paPropertiesCorpus.Location = new System.Drawing.Point(0, 0);
      paPropertiesCorpus.Name = "paPropertiesCorpus";
      paPropertiesCorpus.Size = new System.Drawing.Size(230, 154);
      paPropertiesCorpus.TabIndex = 0;
      // 
      // pbxCorpusSelectedPath
      // 
      pbxCorpusSelectedPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      pbxCorpusSelectedPath.FileSystemInfo = null;
      pbxCorpusSelectedPath.Location = new System.Drawing.Point(80, 119);
      pbxCorpusSelectedPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      pbxCorpusSelectedPath.Name = "pbxCorpusSelectedPath";
      pbxCorpusSelectedPath.Size = new System.Drawing.Size(146, 23);
      pbxCorpusSelectedPath.TabIndex = 9;
      // 
      // txCorpusSelectedType
      // 
      txCorpusSelectedType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txCorpusSelectedType.Location = new System.Drawing.Point(80, 3);
      txCorpusSelectedType.Name = "txCorpusSelectedType";
      txCorpusSelectedType.ReadOnly = true;
      txCorpusSelectedType.Size = new System.Drawing.Size(146, 23);
      txCorpusSelectedType.TabIndex = 1;
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(3, 122);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(34, 15);
      label4.TabIndex = 8;
      label4.Text = "Path:";
      // 
      // txCorpusSelectedLastChangedOn
      // 
      txCorpusSelectedLastChangedOn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txCorpusSelectedLastChangedOn.Location = new System.Drawing.Point(80, 90);
      txCorpusSelectedLastChangedOn.Name = "txCorpusSelectedLastChangedOn";
      txCorpusSelectedLastChangedOn.ReadOnly = true;
      txCorpusSelectedLastChangedOn.Size = new System.Drawing.Size(146, 23);
      txCorpusSelectedLastChangedOn.TabIndex = 7;
      // 
      // label10
      // 
      label10.AutoSize = true;
      label10.Location = new System.Drawing.Point(3, 93);
      label10.Name = "label10";
      label10.Size = new System.Drawing.Size(75, 15);
      label10.TabIndex = 6;
      label10.Text = "Changed on:";
      // 
      // txCorpusSelectedCreatedOn
      // 
      txCorpusSelectedCreatedOn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txCorpusSelectedCreatedOn.Location = new System.Drawing.Point(80, 61);
      txCorpusSelectedCreatedOn.Name = "txCorpusSelectedCreatedOn";
      txCorpusSelectedCreatedOn.ReadOnly = true;
      txCorpusSelectedCreatedOn.Size = new System.Drawing.Size(146, 23);
      txCorpusSelectedCreatedOn.TabIndex = 5;
      // 
      // txCorpusSelectedSize
      // 
      txCorpusSelectedSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txCorpusSelectedSize.Location = new System.Drawing.Point(80, 32);
      txCorpusSelectedSize.Name = "txCorpusSelectedSize";
      txCorpusSelectedSize.ReadOnly = true;
      txCorpusSelectedSize.Size = new System.Drawing.Size(146, 23);
      txCorpusSelectedSize.TabIndex = 3;
      // 
      // label9
      // 
      label9.AutoSize = true;
      label9.Location = new System.Drawing.Point(3, 64);
      label9.Name = "label9";
      label9.Size = new System.Drawing.Size(68, 15);
      label9.TabIndex = 4;
      label9.Text = "Created on:";
      // 
      // label8
      // 
      label8.AutoSize = true;
      label8.Location = new System.Drawing.Point(3, 35);
      label8.Name = "label8";
      label8.Size = new System.Drawing.Size(30, 15);
      label8.TabIndex = 2;
      label8.Text = "Size:";
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(3, 6);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(34, 15);
      label3.TabIndex = 0;
      label3.Text = "Type:";
      // 
      // tsCorpus
      // 
      tsCorpus.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      tsCorpus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuCorpusReload, tsbuCorpusShowAssigned, tsbuCorpusShowUnassigned, toolStripSeparator2, tsbuCorpusElementProperties });
      tsCorpus.Location = new System.Drawing.Point(3, 19);
      tsCorpus.Name = "tsCorpus";
      tsCorpus.Size = new System.Drawing.Size(634, 25);
      tsCorpus.TabIndex = 0;
      // 
      // tsbuCorpusReload
      // 
      tsbuCorpusReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuCorpusReload.Image = Properties.Resources.Reload;
      tsbuCorpusReload.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuCorpusReload.Name = "tsbuCorpusReload";
      tsbuCorpusReload.Size = new System.Drawing.Size(23, 22);
      tsbuCorpusReload.ToolTipText = "Reload the corpus tree";
      tsbuCorpusReload.Click += tsbuCorpusReload_Click;
      // 
      // tsbuCorpusShowAssigned
      // 
      tsbuCorpusShowAssigned.Checked = true;
      tsbuCorpusShowAssigned.CheckOnClick = true;
      tsbuCorpusShowAssigned.CheckState = System.Windows.Forms.CheckState.Checked;
      tsbuCorpusShowAssigned.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuCorpusShowAssigned.Image = Properties.Resources.Assigned;
      tsbuCorpusShowAssigned.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuCorpusShowAssigned.Name = "tsbuCorpusShowAssigned";
      tsbuCorpusShowAssigned.Size = new System.Drawing.Size(23, 22);
      tsbuCorpusShowAssigned.ToolTipText = "Show existent document files and folders with directories";
      tsbuCorpusShowAssigned.Click += tsbuCorpusShowAssigned_Click;
      // 
      // tsbuCorpusShowUnassigned
      // 
      tsbuCorpusShowUnassigned.Checked = true;
      tsbuCorpusShowUnassigned.CheckOnClick = true;
      tsbuCorpusShowUnassigned.CheckState = System.Windows.Forms.CheckState.Checked;
      tsbuCorpusShowUnassigned.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuCorpusShowUnassigned.Image = Properties.Resources.Unassigned;
      tsbuCorpusShowUnassigned.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuCorpusShowUnassigned.Name = "tsbuCorpusShowUnassigned";
      tsbuCorpusShowUnassigned.Size = new System.Drawing.Size(23, 22);
      tsbuCorpusShowUnassigned.ToolTipText = "Show non-existent document files and folders without directories";
      tsbuCorpusShowUnassigned.Click += tsbuCorpusShowUnassigned_Click;
      // 
      // toolStripSeparator2
      // 
      toolStripSeparator2.Name = "toolStripSeparator2";
      toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbuCorpusElementProperties
      // 
      tsbuCorpusElementProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuCorpusElementProperties.Image = Properties.Resources.Properties;
      tsbuCorpusElementProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuCorpusElementProperties.Name = "tsbuCorpusElementProperties";
      tsbuCorpusElementProperties.Size = new System.Drawing.Size(23, 22);
      tsbuCorpusElementProperties.ToolTipText = "Edit the selected corpus element";
      tsbuCorpusElementProperties.Click += tsbuCorpusElementProperties_Click;
      // 
      // grpFileSystem
      // 
      grpFileSystem.Controls.Add(splFileSystem);
      grpFileSystem.Controls.Add(tsFileSystem);
      grpFileSystem.Dock = System.Windows.Forms.DockStyle.Fill;
      grpFileSystem.Location = new System.Drawing.Point(0, 0);
      grpFileSystem.Name = "grpFileSystem";
      grpFileSystem.Size = new System.Drawing.Size(640, 250);
      grpFileSystem.TabIndex = 0;
      grpFileSystem.TabStop = false;
      grpFileSystem.Text = "File &system";
      // 
      // splFileSystem
      // 
      splFileSystem.Dock = System.Windows.Forms.DockStyle.Fill;
      splFileSystem.Location = new System.Drawing.Point(3, 44);
      splFileSystem.Name = "splFileSystem";
      // 
      // splFileSystem.Panel1
      // 
      splFileSystem.Panel1.Controls.Add(tvFileSystem);
      // 
      // splFileSystem.Panel2
      // 
      splFileSystem.Panel2.Controls.Add(paPropertiesFileSystem);
      splFileSystem.Panel2.Resize += splFileSystem_Panel2_Resize;
      splFileSystem.Size = new System.Drawing.Size(634, 203);
      splFileSystem.SplitterDistance = 400;
      splFileSystem.TabIndex = 1;
      // 
      // tvFileSystem
      // 
      tvFileSystem.Dock = System.Windows.Forms.DockStyle.Fill;
      tvFileSystem.HideSelection = false;
      tvFileSystem.HorizontalScroll = false;
      tvFileSystem.ImageIndex = 0;
      tvFileSystem.ImageList = imglsFileSystem;
      tvFileSystem.Location = new System.Drawing.Point(0, 0);
      tvFileSystem.Name = "tvFileSystem";
      tvFileSystem.SelectedImageIndex = 0;
      tvFileSystem.Size = new System.Drawing.Size(400, 203);
      tvFileSystem.StateImageList = imglsState;
      tvFileSystem.TabIndex = 1;
      tvFileSystem.AfterSelect += tvFileSystem_AfterSelect;
      // 
      // imglsFileSystem
      // 
      imglsFileSystem.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      imglsFileSystem.ImageSize = new System.Drawing.Size(16, 16);
      imglsFileSystem.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // paPropertiesFileSystem
      // 
      paPropertiesFileSystem.Controls.Add(dnFileSystemSelectedAssignedTo);
      paPropertiesFileSystem.Controls.Add(label1);
      paPropertiesFileSystem.Controls.Add(label2);
      paPropertiesFileSystem.Controls.Add(txFileSystemSelectedType);
      paPropertiesFileSystem.Controls.Add(label7);
      paPropertiesFileSystem.Controls.Add(txFileSystemSelectedSize);
      paPropertiesFileSystem.Controls.Add(label6);
      paPropertiesFileSystem.Controls.Add(txFileSystemSelectedCreatedOn);
      paPropertiesFileSystem.Controls.Add(label5);
      paPropertiesFileSystem.Controls.Add(txFileSystemSelectedLastChangedOn);
      paPropertiesFileSystem.Dock = System.Windows.Forms.DockStyle.Fill;
      paPropertiesFileSystem.Location = new System.Drawing.Point(0, 0);
      paPropertiesFileSystem.Name = "paPropertiesFileSystem";
      paPropertiesFileSystem.Size = new System.Drawing.Size(230, 203);
      paPropertiesFileSystem.TabIndex = 0;
      // 
      // dnFileSystemSelectedAssignedTo
      // 
      dnFileSystemSelectedAssignedTo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      dnFileSystemSelectedAssignedTo.Location = new System.Drawing.Point(81, 119);
      dnFileSystemSelectedAssignedTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      dnFileSystemSelectedAssignedTo.Name = "dnFileSystemSelectedAssignedTo";
      dnFileSystemSelectedAssignedTo.Size = new System.Drawing.Size(146, 23);
      dnFileSystemSelectedAssignedTo.TabIndex = 9;
      dnFileSystemSelectedAssignedTo.NavRequested += dnFileSystemSelectedAssignedTo_NavRequested;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(3, 6);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(34, 15);
      label1.TabIndex = 0;
      label1.Text = "Type:";
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(3, 122);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(72, 15);
      label2.TabIndex = 8;
      label2.Text = "Assigned to:";
      // 
      // txFileSystemSelectedType
      // 
      txFileSystemSelectedType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txFileSystemSelectedType.Location = new System.Drawing.Point(81, 3);
      txFileSystemSelectedType.Name = "txFileSystemSelectedType";
      txFileSystemSelectedType.ReadOnly = true;
      txFileSystemSelectedType.Size = new System.Drawing.Size(146, 23);
      txFileSystemSelectedType.TabIndex = 1;
      // 
      // label7
      // 
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(3, 93);
      label7.Name = "label7";
      label7.Size = new System.Drawing.Size(75, 15);
      label7.TabIndex = 6;
      label7.Text = "Changed on:";
      // 
      // txFileSystemSelectedSize
      // 
      txFileSystemSelectedSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txFileSystemSelectedSize.Location = new System.Drawing.Point(81, 32);
      txFileSystemSelectedSize.Name = "txFileSystemSelectedSize";
      txFileSystemSelectedSize.ReadOnly = true;
      txFileSystemSelectedSize.Size = new System.Drawing.Size(146, 23);
      txFileSystemSelectedSize.TabIndex = 3;
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(3, 64);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(68, 15);
      label6.TabIndex = 4;
      label6.Text = "Created on:";
      // 
      // txFileSystemSelectedCreatedOn
      // 
      txFileSystemSelectedCreatedOn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txFileSystemSelectedCreatedOn.Location = new System.Drawing.Point(81, 61);
      txFileSystemSelectedCreatedOn.Name = "txFileSystemSelectedCreatedOn";
      txFileSystemSelectedCreatedOn.ReadOnly = true;
      txFileSystemSelectedCreatedOn.Size = new System.Drawing.Size(146, 23);
      txFileSystemSelectedCreatedOn.TabIndex = 5;
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(3, 35);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(30, 15);
      label5.TabIndex = 2;
      label5.Text = "Size:";
      // 
      // txFileSystemSelectedLastChangedOn
      // 
      txFileSystemSelectedLastChangedOn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txFileSystemSelectedLastChangedOn.Location = new System.Drawing.Point(81, 90);
      txFileSystemSelectedLastChangedOn.Name = "txFileSystemSelectedLastChangedOn";
      txFileSystemSelectedLastChangedOn.ReadOnly = true;
      txFileSystemSelectedLastChangedOn.Size = new System.Drawing.Size(146, 23);
      txFileSystemSelectedLastChangedOn.TabIndex = 7;
      // 
      // tsFileSystem
      // 
      tsFileSystem.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      tsFileSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuFileSystemReload, tsbuFileSystemShowAssigned, tsbuFileSystemShowUnassigned, toolStripSeparator1, tsbuFileSystemExplore, tsbuFileSystemRename, tsbuFileSystemDelete });
      tsFileSystem.Location = new System.Drawing.Point(3, 19);
      tsFileSystem.Name = "tsFileSystem";
      tsFileSystem.Size = new System.Drawing.Size(634, 25);
      tsFileSystem.TabIndex = 0;
      // 
      // tsbuFileSystemReload
      // 
      tsbuFileSystemReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuFileSystemReload.Image = Properties.Resources.Reload;
      tsbuFileSystemReload.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuFileSystemReload.Name = "tsbuFileSystemReload";
      tsbuFileSystemReload.Size = new System.Drawing.Size(23, 22);
      tsbuFileSystemReload.ToolTipText = "Reload the file system tree";
      tsbuFileSystemReload.Click += tsbuFileSystemReload_Click;
      // 
      // tsbuFileSystemShowAssigned
      // 
      tsbuFileSystemShowAssigned.Checked = true;
      tsbuFileSystemShowAssigned.CheckOnClick = true;
      tsbuFileSystemShowAssigned.CheckState = System.Windows.Forms.CheckState.Checked;
      tsbuFileSystemShowAssigned.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuFileSystemShowAssigned.Image = Properties.Resources.Assigned;
      tsbuFileSystemShowAssigned.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuFileSystemShowAssigned.Name = "tsbuFileSystemShowAssigned";
      tsbuFileSystemShowAssigned.Size = new System.Drawing.Size(23, 22);
      tsbuFileSystemShowAssigned.ToolTipText = "Show assigned files and directories with a folder";
      tsbuFileSystemShowAssigned.Click += tsbuFileSystemShowAssigned_Click;
      // 
      // tsbuFileSystemShowUnassigned
      // 
      tsbuFileSystemShowUnassigned.Checked = true;
      tsbuFileSystemShowUnassigned.CheckOnClick = true;
      tsbuFileSystemShowUnassigned.CheckState = System.Windows.Forms.CheckState.Checked;
      tsbuFileSystemShowUnassigned.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuFileSystemShowUnassigned.Image = Properties.Resources.Unassigned;
      tsbuFileSystemShowUnassigned.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuFileSystemShowUnassigned.Name = "tsbuFileSystemShowUnassigned";
      tsbuFileSystemShowUnassigned.Size = new System.Drawing.Size(23, 22);
      tsbuFileSystemShowUnassigned.ToolTipText = "Show unassigned files and directories with no folder";
      tsbuFileSystemShowUnassigned.Click += tsbuFileSystemShowUnassigned_Click;
      // 
      // toolStripSeparator1
      // 
      toolStripSeparator1.Name = "toolStripSeparator1";
      toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbuFileSystemExplore
      // 
      tsbuFileSystemExplore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuFileSystemExplore.Image = Properties.Resources.Explore;
      tsbuFileSystemExplore.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuFileSystemExplore.Name = "tsbuFileSystemExplore";
      tsbuFileSystemExplore.Size = new System.Drawing.Size(23, 22);
      tsbuFileSystemExplore.ToolTipText = "Explore to the selected file or directory";
      tsbuFileSystemExplore.Click += tsbuFileSystemExplore_Click;
      // 
      // tsbuFileSystemRename
      // 
      tsbuFileSystemRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuFileSystemRename.Image = Properties.Resources.Rename;
      tsbuFileSystemRename.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuFileSystemRename.Name = "tsbuFileSystemRename";
      tsbuFileSystemRename.Size = new System.Drawing.Size(23, 22);
      tsbuFileSystemRename.ToolTipText = "Rename the selected file or directory";
      tsbuFileSystemRename.Click += tsbuFileSystemRename_Click;
      // 
      // tsbuFileSystemDelete
      // 
      tsbuFileSystemDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuFileSystemDelete.Image = Properties.Resources.Delete;
      tsbuFileSystemDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuFileSystemDelete.Name = "tsbuFileSystemDelete";
      tsbuFileSystemDelete.Size = new System.Drawing.Size(23, 22);
      tsbuFileSystemDelete.ToolTipText = "Delete the selected file or directory";
      tsbuFileSystemDelete.Click += tsbuFileSystemDelete_Click;
      // 
      // tsMain2
      // 
      tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbuReload });
      tsMain2.Location = new System.Drawing.Point(0, 25);
      tsMain2.Name = "tsMain2";
      tsMain2.Size = new System.Drawing.Size(640, 25);
      tsMain2.TabIndex = 2;
      tsMain2.Visible = false;
      // 
      // tsbuReload
      // 
      tsbuReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      tsbuReload.Image = Properties.Resources.Reload;
      tsbuReload.ImageTransparentColor = System.Drawing.Color.Magenta;
      tsbuReload.Name = "tsbuReload";
      tsbuReload.Size = new System.Drawing.Size(23, 22);
      tsbuReload.ToolTipText = "Reload the corpus and file system trees";
      tsbuReload.Click += tsbuReload_Click;
      // 
      // PageFileManagement
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(tsMain2);
      Controls.Add(splMain);
      Name = "PageFileManagement";
      Size = new System.Drawing.Size(640, 480);
      Controls.SetChildIndex(splMain, 0);
      Controls.SetChildIndex(tsMain2, 0);
      splMain.Panel1.ResumeLayout(false);
      splMain.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)splMain).EndInit();
      splMain.ResumeLayout(false);
      grpFolders.ResumeLayout(false);
      grpFolders.PerformLayout();
      splCorpus.Panel1.ResumeLayout(false);
      splCorpus.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)splCorpus).EndInit();
      splCorpus.ResumeLayout(false);
      paPropertiesCorpus.ResumeLayout(false);
      paPropertiesCorpus.PerformLayout();
      tsCorpus.ResumeLayout(false);
      tsCorpus.PerformLayout();
      grpFileSystem.ResumeLayout(false);
      grpFileSystem.PerformLayout();
      splFileSystem.Panel1.ResumeLayout(false);
      splFileSystem.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)splFileSystem).EndInit();
      splFileSystem.ResumeLayout(false);
      paPropertiesFileSystem.ResumeLayout(false);
      paPropertiesFileSystem.PerformLayout();
      tsFileSystem.ResumeLayout(false);
      tsFileSystem.PerformLayout();
      tsMain2.ResumeLayout(false);
      tsMain2.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
   }

   #endregion

   private System.Windows.Forms.ImageList imglsCorpus;
   private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splMain;
   private System.Windows.Forms.GroupBox grpFolders;
   private System.Windows.Forms.GroupBox grpFileSystem;
   private System.Windows.Forms.ToolStrip tsCorpus;
   private System.Windows.Forms.ToolStrip tsFileSystem;
   private Eldevia.Basics.WinForms.Controls.BetterTreeView tvCorpus;
   private Eldevia.Basics.WinForms.Controls.BetterTreeView tvFileSystem;
   private System.Windows.Forms.ToolStripButton tsbuFileSystemReload;
   private System.Windows.Forms.ToolStripButton tsbuFileSystemShowAssigned;
   private System.Windows.Forms.ToolStripButton tsbuFileSystemShowUnassigned;
   private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
   private System.Windows.Forms.ToolStripButton tsbuFileSystemExplore;
   private System.Windows.Forms.ToolStripButton tsbuFileSystemRename;
   private System.Windows.Forms.ToolStripButton tsbuFileSystemDelete;
   private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splFileSystem;
   private Eldevia.Basics.WinForms.Controls.BetterSplitContainer splCorpus;
   private System.Windows.Forms.Label label2;
   private System.Windows.Forms.Label label1;
   private System.Windows.Forms.TextBox txFileSystemSelectedType;
   private Eldevia.Basics.WinForms.Controls.DisplayNav dnFileSystemSelectedAssignedTo;
   private System.Windows.Forms.ToolStripButton tsbuCorpusReload;
   private System.Windows.Forms.ToolStripButton tsbuCorpusShowAssigned;
   private System.Windows.Forms.ToolStripButton tsbuCorpusShowUnassigned;
   private System.Windows.Forms.ImageList imglsFileSystem;
   private System.Windows.Forms.ImageList imglsState;
   private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
   private System.Windows.Forms.ToolStripButton tsbuCorpusElementProperties;
   private System.Windows.Forms.TextBox txCorpusSelectedType;
   private System.Windows.Forms.Label label3;
   private System.Windows.Forms.Label label4;
   private Eldevia.Basics.WinForms.Controls.PathBoxExplore pbxCorpusSelectedPath;
   private System.Windows.Forms.ToolStrip tsMain2;
   private System.Windows.Forms.ToolStripButton tsbuReload;
   private System.Windows.Forms.Label label5;
   private System.Windows.Forms.TextBox txFileSystemSelectedSize;
   private System.Windows.Forms.Label label7;
   private System.Windows.Forms.Label label6;
   private System.Windows.Forms.TextBox txFileSystemSelectedLastChangedOn;
   private System.Windows.Forms.TextBox txFileSystemSelectedCreatedOn;
   private System.Windows.Forms.Label label10;
   private System.Windows.Forms.Label label9;
   private System.Windows.Forms.Label label8;
   private System.Windows.Forms.TextBox txCorpusSelectedSize;
   private System.Windows.Forms.TextBox txCorpusSelectedCreatedOn;
   private System.Windows.Forms.TextBox txCorpusSelectedLastChangedOn;
   private System.Windows.Forms.Panel paPropertiesFileSystem;
   private System.Windows.Forms.Panel paPropertiesCorpus;
}
