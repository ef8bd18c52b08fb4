namespace Eldevia.Selsaria.ModelDesigner
{
    partial class WndScripting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndScripting));
            this.splMain = new System.Windows.Forms.SplitContainer();
            this.rtxScript = new System.Windows.Forms.RichTextBox();
            this.cmuScript = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miScriptUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.miScriptRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.miScriptCut = new System.Windows.Forms.ToolStripMenuItem();
            this.miScriptCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.miScriptPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miScriptSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tapOutput = new System.Windows.Forms.TabPage();
            this.rtxOutput = new System.Windows.Forms.RichTextBox();
            this.tapMessages = new System.Windows.Forms.TabPage();
            this.lvMessages = new System.Windows.Forms.ListView();
            this.chMessage = new System.Windows.Forms.ColumnHeader();
            this.chLine = new System.Windows.Forms.ColumnHeader();
            this.chColumn = new System.Windows.Forms.ColumnHeader();
            this.tapContext = new System.Windows.Forms.TabPage();
            this.lvContext = new System.Windows.Forms.ListView();
            this.chContextName = new System.Windows.Forms.ColumnHeader();
            this.chContextValue = new System.Windows.Forms.ColumnHeader();
            this.tapVariables = new System.Windows.Forms.TabPage();
            this.lvVariables = new System.Windows.Forms.ListView();
            this.chVariableName = new System.Windows.Forms.ColumnHeader();
            this.chVariableType = new System.Windows.Forms.ColumnHeader();
            this.chVariableValue = new System.Windows.Forms.ColumnHeader();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbuLoad = new System.Windows.Forms.ToolStripButton();
            this.tsbuSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuCheckSyntax = new System.Windows.Forms.ToolStripButton();
            this.tsbuRun = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuGoTo = new System.Windows.Forms.ToolStripButton();
            this.tslaStatus = new System.Windows.Forms.ToolStripLabel();
            this.musMain = new System.Windows.Forms.MenuStrip();
            this.miScripting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.miScriptingLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.miScriptingSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miScriptingClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miScriptingCheckSyntax = new System.Windows.Forms.ToolStripMenuItem();
            this.miScriptingRun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miScriptingGoTo = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.cmuScript.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tapOutput.SuspendLayout();
            this.tapMessages.SuspendLayout();
            this.tapContext.SuspendLayout();
            this.tapVariables.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.musMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splMain
            // 
            this.splMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splMain.Location = new System.Drawing.Point(0, 28);
            this.splMain.Name = "splMain";
            this.splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splMain.Panel1.Controls.Add(this.rtxScript);
            this.splMain.Panel2.Controls.Add(this.tabMain);
            this.splMain.Size = new System.Drawing.Size(564, 371);
            this.splMain.SplitterDistance = 222;
            this.splMain.TabIndex = 1;
            // 
            // rtxScript
            // 
            this.rtxScript.AcceptsTab = true;
            this.rtxScript.ContextMenuStrip = this.cmuScript;
            this.rtxScript.DetectUrls = false;
            this.rtxScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxScript.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxScript.HideSelection = false;
            this.rtxScript.Location = new System.Drawing.Point(0, 0);
            this.rtxScript.Name = "rtxScript";
            this.rtxScript.ShowSelectionMargin = true;
            this.rtxScript.Size = new System.Drawing.Size(564, 222);
            this.rtxScript.TabIndex = 0;
            this.rtxScript.Text = "";
            this.rtxScript.WordWrap = false;
            // 
            // cmuScript
            // 
            this.cmuScript.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miScriptUndo,
            this.miScriptRedo,
            this.toolStripSeparator7,
            this.miScriptCut,
            this.miScriptCopy,
            this.miScriptPaste,
            this.toolStripMenuItem2,
            this.miScriptSelectAll});
            this.cmuScript.Name = "cmuScript";
            this.cmuScript.Size = new System.Drawing.Size(145, 148);
            this.cmuScript.Opening += new System.ComponentModel.CancelEventHandler(this.cmuScript_Opening);
            // 
            // miScriptUndo
            // 
            this.miScriptUndo.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Undo;
            this.miScriptUndo.Name = "miScriptUndo";
            this.miScriptUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.miScriptUndo.Size = new System.Drawing.Size(144, 22);
            this.miScriptUndo.Text = "&Undo";
            this.miScriptUndo.Click += new System.EventHandler(this.miScriptUndo_Click);
            // 
            // miScriptRedo
            // 
            this.miScriptRedo.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Redo;
            this.miScriptRedo.Name = "miScriptRedo";
            this.miScriptRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.miScriptRedo.Size = new System.Drawing.Size(144, 22);
            this.miScriptRedo.Text = "&Redo";
            this.miScriptRedo.Click += new System.EventHandler(this.miScriptRedo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(141, 6);
            // 
            // miScriptCut
            // 
            this.miScriptCut.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Cut;
            this.miScriptCut.Name = "miScriptCut";
            this.miScriptCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.miScriptCut.Size = new System.Drawing.Size(144, 22);
            this.miScriptCut.Text = "Cu&t";
            this.miScriptCut.Click += new System.EventHandler(this.miScriptCut_Click);
            // 
            // miScriptCopy
            // 
            this.miScriptCopy.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Copy;
            this.miScriptCopy.Name = "miScriptCopy";
            this.miScriptCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.miScriptCopy.Size = new System.Drawing.Size(144, 22);
            this.miScriptCopy.Text = "&Copy";
            this.miScriptCopy.Click += new System.EventHandler(this.miScriptCopy_Click);
            // 
            // miScriptPaste
            // 
            this.miScriptPaste.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Paste;
            this.miScriptPaste.Name = "miScriptPaste";
            this.miScriptPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.miScriptPaste.Size = new System.Drawing.Size(144, 22);
            this.miScriptPaste.Text = "&Paste";
            this.miScriptPaste.Click += new System.EventHandler(this.miScriptPaste_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(141, 6);
            // 
            // miScriptSelectAll
            // 
            this.miScriptSelectAll.Name = "miScriptSelectAll";
            this.miScriptSelectAll.Size = new System.Drawing.Size(144, 22);
            this.miScriptSelectAll.Text = "Select &All";
            this.miScriptSelectAll.Click += new System.EventHandler(this.miScriptSelectAll_Click);
            // 
            // tabMain
            // 
            this.tabMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabMain.Controls.Add(this.tapOutput);
            this.tabMain.Controls.Add(this.tapMessages);
            this.tabMain.Controls.Add(this.tapContext);
            this.tabMain.Controls.Add(this.tapVariables);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(564, 145);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tapOutput
            // 
            this.tapOutput.Controls.Add(this.rtxOutput);
            this.tapOutput.Location = new System.Drawing.Point(4, 4);
            this.tapOutput.Name = "tapOutput";
            this.tapOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tapOutput.Size = new System.Drawing.Size(556, 119);
            this.tapOutput.TabIndex = 2;
            this.tapOutput.Text = "Output";
            this.tapOutput.UseVisualStyleBackColor = true;
            // 
            // rtxOutput
            // 
            this.rtxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxOutput.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxOutput.Location = new System.Drawing.Point(3, 3);
            this.rtxOutput.Name = "rtxOutput";
            this.rtxOutput.ReadOnly = true;
            this.rtxOutput.ShowSelectionMargin = true;
            this.rtxOutput.Size = new System.Drawing.Size(550, 113);
            this.rtxOutput.TabIndex = 0;
            this.rtxOutput.Text = "";
            this.rtxOutput.WordWrap = false;
            // 
            // tapMessages
            // 
            this.tapMessages.Controls.Add(this.lvMessages);
            this.tapMessages.Location = new System.Drawing.Point(4, 4);
            this.tapMessages.Name = "tapMessages";
            this.tapMessages.Padding = new System.Windows.Forms.Padding(3);
            this.tapMessages.Size = new System.Drawing.Size(556, 119);
            this.tapMessages.TabIndex = 1;
            this.tapMessages.Text = "Messages";
            this.tapMessages.UseVisualStyleBackColor = true;
            // 
            // lvMessages
            // 
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMessage,
            this.chLine,
            this.chColumn});
            this.lvMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.HideSelection = false;
            this.lvMessages.Location = new System.Drawing.Point(3, 3);
            this.lvMessages.MultiSelect = false;
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.Size = new System.Drawing.Size(550, 113);
            this.lvMessages.TabIndex = 0;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            this.lvMessages.SelectedIndexChanged += new System.EventHandler(this.lvMessages_SelectedIndexChanged);
            this.lvMessages.DoubleClick += new System.EventHandler(this.lvMessages_DoubleClick);
            // 
            // chMessage
            // 
            this.chMessage.Text = "Message";
            this.chMessage.Width = 400;
            // 
            // chLine
            // 
            this.chLine.Text = "Line";
            this.chLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chColumn
            // 
            this.chColumn.Text = "Column";
            this.chColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tapContext
            // 
            this.tapContext.Controls.Add(this.lvContext);
            this.tapContext.Location = new System.Drawing.Point(4, 4);
            this.tapContext.Name = "tapContext";
            this.tapContext.Padding = new System.Windows.Forms.Padding(3);
            this.tapContext.Size = new System.Drawing.Size(556, 119);
            this.tapContext.TabIndex = 0;
            this.tapContext.Text = "Context";
            this.tapContext.UseVisualStyleBackColor = true;
            // 
            // lvContext
            // 
            this.lvContext.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chContextName,
            this.chContextValue});
            this.lvContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvContext.FullRowSelect = true;
            this.lvContext.HideSelection = false;
            this.lvContext.Location = new System.Drawing.Point(3, 3);
            this.lvContext.MultiSelect = false;
            this.lvContext.Name = "lvContext";
            this.lvContext.Size = new System.Drawing.Size(550, 113);
            this.lvContext.TabIndex = 0;
            this.lvContext.UseCompatibleStateImageBehavior = false;
            this.lvContext.View = System.Windows.Forms.View.Details;
            this.lvContext.SelectedIndexChanged += new System.EventHandler(this.lvContext_SelectedIndexChanged);
            this.lvContext.DoubleClick += new System.EventHandler(this.lvContext_DoubleClick);
            // 
            // chContextName
            // 
            this.chContextName.Text = "Name";
            this.chContextName.Width = 120;
            // 
            // chContextValue
            // 
            this.chContextValue.Text = "Value";
            this.chContextValue.Width = 240;
            // 
            // tapVariables
            // 
            this.tapVariables.Controls.Add(this.lvVariables);
            this.tapVariables.Location = new System.Drawing.Point(4, 4);
            this.tapVariables.Name = "tapVariables";
            this.tapVariables.Padding = new System.Windows.Forms.Padding(3);
            this.tapVariables.Size = new System.Drawing.Size(556, 119);
            this.tapVariables.TabIndex = 3;
            this.tapVariables.Text = "Variables";
            this.tapVariables.UseVisualStyleBackColor = true;
            // 
            // lvVariables
            // 
            this.lvVariables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chVariableName,
            this.chVariableType,
            this.chVariableValue});
            this.lvVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvVariables.FullRowSelect = true;
            this.lvVariables.HideSelection = false;
            this.lvVariables.Location = new System.Drawing.Point(3, 3);
            this.lvVariables.MultiSelect = false;
            this.lvVariables.Name = "lvVariables";
            this.lvVariables.Size = new System.Drawing.Size(550, 113);
            this.lvVariables.TabIndex = 1;
            this.lvVariables.UseCompatibleStateImageBehavior = false;
            this.lvVariables.View = System.Windows.Forms.View.Details;
            // 
            // chVariableName
            // 
            this.chVariableName.Text = "Name";
            this.chVariableName.Width = 120;
            // 
            // chVariableType
            // 
            this.chVariableType.Text = "Type";
            this.chVariableType.Width = 120;
            // 
            // chVariableValue
            // 
            this.chVariableValue.Text = "Value";
            this.chVariableValue.Width = 240;
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuLoad,
            this.tsbuSave,
            this.toolStripSeparator1,
            this.tsbuClear,
            this.toolStripSeparator2,
            this.tsbuCheckSyntax,
            this.tsbuRun,
            this.toolStripSeparator3,
            this.tsbuGoTo,
            this.tslaStatus});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(564, 25);
            this.tsMain.TabIndex = 0;
            // 
            // tsbuLoad
            // 
            this.tsbuLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuLoad.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Open;
            this.tsbuLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuLoad.Name = "tsbuLoad";
            this.tsbuLoad.Size = new System.Drawing.Size(23, 22);
            this.tsbuLoad.Text = "Load Script";
            this.tsbuLoad.ToolTipText = "Load Script";
            this.tsbuLoad.Click += new System.EventHandler(this.tsbuLoad_Click);
            // 
            // tsbuSave
            // 
            this.tsbuSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuSave.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Save;
            this.tsbuSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuSave.Name = "tsbuSave";
            this.tsbuSave.Size = new System.Drawing.Size(23, 22);
            this.tsbuSave.Text = "Save Script";
            this.tsbuSave.Click += new System.EventHandler(this.tsbuSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuClear
            // 
            this.tsbuClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuClear.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Clear;
            this.tsbuClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuClear.Name = "tsbuClear";
            this.tsbuClear.Size = new System.Drawing.Size(23, 22);
            this.tsbuClear.Text = "Clear";
            this.tsbuClear.Click += new System.EventHandler(this.tsbuClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuCheckSyntax
            // 
            this.tsbuCheckSyntax.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuCheckSyntax.Image = ((System.Drawing.Image)(resources.GetObject("tsbuCheckSyntax.Image")));
            this.tsbuCheckSyntax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuCheckSyntax.Name = "tsbuCheckSyntax";
            this.tsbuCheckSyntax.Size = new System.Drawing.Size(23, 22);
            this.tsbuCheckSyntax.Text = "Check Syntax";
            this.tsbuCheckSyntax.Click += new System.EventHandler(this.tsbuCheckSyntax_Click);
            // 
            // tsbuRun
            // 
            this.tsbuRun.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Run;
            this.tsbuRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuRun.Name = "tsbuRun";
            this.tsbuRun.Size = new System.Drawing.Size(48, 22);
            this.tsbuRun.Text = "Run";
            this.tsbuRun.Click += new System.EventHandler(this.tsbuRun_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuGoTo
            // 
            this.tsbuGoTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuGoTo.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.GoTo;
            this.tsbuGoTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuGoTo.Name = "tsbuGoTo";
            this.tsbuGoTo.Size = new System.Drawing.Size(23, 22);
            this.tsbuGoTo.Text = "Go To Error/Reference";
            this.tsbuGoTo.Click += new System.EventHandler(this.tsbuGoTo_Click);
            // 
            // tslaStatus
            // 
            this.tslaStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslaStatus.DoubleClickEnabled = true;
            this.tslaStatus.Name = "tslaStatus";
            this.tslaStatus.Size = new System.Drawing.Size(0, 22);
            this.tslaStatus.DoubleClick += new System.EventHandler(this.tslaStatus_DoubleClick);
            // 
            // musMain
            // 
            this.musMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miScripting});
            this.musMain.Location = new System.Drawing.Point(0, 25);
            this.musMain.Name = "musMain";
            this.musMain.Size = new System.Drawing.Size(564, 24);
            this.musMain.TabIndex = 3;
            this.musMain.Visible = false;
            // 
            // miScripting
            // 
            this.miScripting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.miScriptingLoad,
            this.miScriptingSave,
            this.toolStripMenuItem1,
            this.miScriptingClear,
            this.toolStripSeparator4,
            this.miScriptingCheckSyntax,
            this.miScriptingRun,
            this.toolStripSeparator5,
            this.miScriptingGoTo});
            this.miScripting.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.miScripting.Name = "miScripting";
            this.miScripting.Size = new System.Drawing.Size(66, 20);
            this.miScripting.Text = "&Scripting";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(193, 6);
            // 
            // miScriptingLoad
            // 
            this.miScriptingLoad.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Open;
            this.miScriptingLoad.Name = "miScriptingLoad";
            this.miScriptingLoad.Size = new System.Drawing.Size(196, 22);
            this.miScriptingLoad.Text = "&Load Script...";
            this.miScriptingLoad.Click += new System.EventHandler(this.miScriptingLoad_Click);
            // 
            // miScriptingSave
            // 
            this.miScriptingSave.Image = ((System.Drawing.Image)(resources.GetObject("miScriptingSave.Image")));
            this.miScriptingSave.Name = "miScriptingSave";
            this.miScriptingSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.miScriptingSave.Size = new System.Drawing.Size(196, 22);
            this.miScriptingSave.Text = "&Save Script";
            this.miScriptingSave.Click += new System.EventHandler(this.miScriptingSave_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 6);
            // 
            // miScriptingClear
            // 
            this.miScriptingClear.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Clear;
            this.miScriptingClear.Name = "miScriptingClear";
            this.miScriptingClear.Size = new System.Drawing.Size(196, 22);
            this.miScriptingClear.Text = "&Clear";
            this.miScriptingClear.Click += new System.EventHandler(this.miScriptingClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(193, 6);
            // 
            // miScriptingCheckSyntax
            // 
            this.miScriptingCheckSyntax.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.CheckSyntax;
            this.miScriptingCheckSyntax.Name = "miScriptingCheckSyntax";
            this.miScriptingCheckSyntax.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5)));
            this.miScriptingCheckSyntax.Size = new System.Drawing.Size(196, 22);
            this.miScriptingCheckSyntax.Text = "&Check Syntax";
            this.miScriptingCheckSyntax.Click += new System.EventHandler(this.miScriptingCheckSyntax_Click);
            // 
            // miScriptingRun
            // 
            this.miScriptingRun.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Run;
            this.miScriptingRun.Name = "miScriptingRun";
            this.miScriptingRun.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.miScriptingRun.Size = new System.Drawing.Size(196, 22);
            this.miScriptingRun.Text = "&Run";
            this.miScriptingRun.Click += new System.EventHandler(this.miScriptingRun_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // miScriptingGoTo
            // 
            this.miScriptingGoTo.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.GoTo;
            this.miScriptingGoTo.Name = "miScriptingGoTo";
            this.miScriptingGoTo.Size = new System.Drawing.Size(196, 22);
            this.miScriptingGoTo.Text = "Go To &Error/Reference";
            this.miScriptingGoTo.Click += new System.EventHandler(this.miScriptingGoTo_Click);
            // 
            // WndScripting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 399);
            this.Controls.Add(this.musMain);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.tsMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WndScripting";
            this.ShowInTaskbar = false;
            this.Text = "(WndScripting)";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.WndScripting_HelpRequested);
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.cmuScript.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tapOutput.ResumeLayout(false);
            this.tapMessages.ResumeLayout(false);
            this.tapContext.ResumeLayout(false);
            this.tapVariables.ResumeLayout(false);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.musMain.ResumeLayout(false);
            this.musMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splMain;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ListView lvMessages;
        private System.Windows.Forms.ColumnHeader chLine;
        private System.Windows.Forms.ColumnHeader chColumn;
        private System.Windows.Forms.ColumnHeader chMessage;
        private System.Windows.Forms.ToolStripButton tsbuClear;
        private System.Windows.Forms.ToolStripButton tsbuRun;
        private System.Windows.Forms.ToolStripButton tsbuCheckSyntax;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuLoad;
        private System.Windows.Forms.ToolStripButton tsbuSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbuGoTo;
        protected System.Windows.Forms.MenuStrip musMain;
        private System.Windows.Forms.ToolStripMenuItem miScripting;
        private System.Windows.Forms.ToolStripMenuItem miScriptingCheckSyntax;
        private System.Windows.Forms.ToolStripMenuItem miScriptingRun;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem miScriptingGoTo;
        private System.Windows.Forms.ToolStripMenuItem miScriptingClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miScriptingLoad;
        private System.Windows.Forms.ToolStripMenuItem miScriptingSave;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.RichTextBox rtxScript;
        private System.Windows.Forms.ContextMenuStrip cmuScript;
        private System.Windows.Forms.ToolStripMenuItem miScriptCut;
        private System.Windows.Forms.ToolStripMenuItem miScriptCopy;
        private System.Windows.Forms.ToolStripMenuItem miScriptPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem miScriptSelectAll;
        private System.Windows.Forms.ToolStripMenuItem miScriptUndo;
        private System.Windows.Forms.ToolStripMenuItem miScriptRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tapMessages;
        private System.Windows.Forms.TabPage tapContext;
        private System.Windows.Forms.ListView lvContext;
        private System.Windows.Forms.ColumnHeader chContextName;
        private System.Windows.Forms.ColumnHeader chContextValue;
        private System.Windows.Forms.TabPage tapOutput;
        private System.Windows.Forms.ToolStripLabel tslaStatus;
        private System.Windows.Forms.RichTextBox rtxOutput;
        private System.Windows.Forms.TabPage tapVariables;
        private System.Windows.Forms.ListView lvVariables;
        private System.Windows.Forms.ColumnHeader chVariableName;
        private System.Windows.Forms.ColumnHeader chVariableType;
        private System.Windows.Forms.ColumnHeader chVariableValue;
    }
}
