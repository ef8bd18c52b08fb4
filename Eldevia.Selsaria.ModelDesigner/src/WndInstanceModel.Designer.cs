namespace Eldevia.Selsaria.ModelDesigner
{
    partial class WndInstanceModel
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndInstanceModel));
            this.imglsModelTree = new System.Windows.Forms.ImageList(this.components);
            this.tsMain2 = new System.Windows.Forms.ToolStrip();
            this.tsbuAddNewObject = new System.Windows.Forms.ToolStripButton();
            this.musMain2 = new System.Windows.Forms.MenuStrip();
            this.miFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileImportData = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.miModel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miModelExtractTypeModel = new System.Windows.Forms.ToolStripMenuItem();
            this.miView2 = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewShowAlphabetically = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewShowByPackage = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewShowSpecializationStructure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miViewHideAbstract = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miViewRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.miModelElement2 = new System.Windows.Forms.ToolStripMenuItem();
            this.miModelElementAddNewObject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miModelElementListSubjectiveQualifiers = new System.Windows.Forms.ToolStripMenuItem();
            this.miModelElementListTemporalQualifiers = new System.Windows.Forms.ToolStripMenuItem();
            this.miModelElementListObjects = new System.Windows.Forms.ToolStripMenuItem();
            this.tvModel = new System.Windows.Forms.TreeView();
            this.cxmuClass = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miClassBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miClassAddNewObject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.miClassListObjects = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.miClassProperties = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.SuspendLayout();
            this.tsMain2.SuspendLayout();
            this.musMain2.SuspendLayout();
            this.cxmuClass.SuspendLayout();
            this.SuspendLayout();
            // 
            // splMain
            // 
            this.splMain.Location = new System.Drawing.Point(0, 24);
            this.splMain.Panel1.Controls.Add(this.tvModel);
            this.splMain.Panel1.Resize += new System.EventHandler(this.splMain_Panel1_Resize);
            this.splMain.Size = new System.Drawing.Size(505, 321);
            this.splMain.SplitterDistance = 169;
            // 
            // imglsModelTree
            // 
            this.imglsModelTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglsModelTree.ImageStream")));
            this.imglsModelTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imglsModelTree.Images.SetKeyName(0, "Package");
            this.imglsModelTree.Images.SetKeyName(1, "Class");
            // 
            // tsMain2
            // 
            this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuAddNewObject});
            this.tsMain2.Location = new System.Drawing.Point(0, 24);
            this.tsMain2.Name = "tsMain2";
            this.tsMain2.Size = new System.Drawing.Size(505, 25);
            this.tsMain2.TabIndex = 4;
            this.tsMain2.Visible = false;
            // 
            // tsbuAddNewObject
            // 
            this.tsbuAddNewObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuAddNewObject.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Object;
            this.tsbuAddNewObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuAddNewObject.Name = "tsbuAddNewObject";
            this.tsbuAddNewObject.Size = new System.Drawing.Size(23, 22);
            this.tsbuAddNewObject.Text = "Add New Object";
            this.tsbuAddNewObject.Click += new System.EventHandler(this.tsbuAddNewObject_Click);
            // 
            // musMain2
            // 
            this.musMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile2,
            this.miModel2,
            this.miView2,
            this.miModelElement2});
            this.musMain2.Location = new System.Drawing.Point(0, 24);
            this.musMain2.Name = "musMain2";
            this.musMain2.Padding = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.musMain2.Size = new System.Drawing.Size(505, 24);
            this.musMain2.TabIndex = 3;
            this.musMain2.Visible = false;
            // 
            // miFile2
            // 
            this.miFile2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.miFileImportData,
            this.miFileExportData});
            this.miFile2.Name = "miFile2";
            this.miFile2.Size = new System.Drawing.Size(37, 22);
            this.miFile2.Text = "&File";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripMenuItem2.MergeIndex = 7;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(143, 6);
            // 
            // miFileImportData
            // 
            this.miFileImportData.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.miFileImportData.MergeIndex = 8;
            this.miFileImportData.Name = "miFileImportData";
            this.miFileImportData.Size = new System.Drawing.Size(146, 22);
            this.miFileImportData.Text = "&Import Data...";
            this.miFileImportData.Click += new System.EventHandler(this.miFileImportData_Click);
            // 
            // miFileExportData
            // 
            this.miFileExportData.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.miFileExportData.MergeIndex = 9;
            this.miFileExportData.Name = "miFileExportData";
            this.miFileExportData.Size = new System.Drawing.Size(146, 22);
            this.miFileExportData.Text = "E&xport Data...";
            this.miFileExportData.Click += new System.EventHandler(this.miFileExportData_Click);
            // 
            // miModel2
            // 
            this.miModel2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.miModelExtractTypeModel});
            this.miModel2.Name = "miModel2";
            this.miModel2.Size = new System.Drawing.Size(53, 22);
            this.miModel2.Text = "&Model";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(171, 6);
            // 
            // miModelExtractTypeModel
            // 
            this.miModelExtractTypeModel.Name = "miModelExtractTypeModel";
            this.miModelExtractTypeModel.Size = new System.Drawing.Size(174, 22);
            this.miModelExtractTypeModel.Text = "E&xtract Type Model";
            this.miModelExtractTypeModel.Click += new System.EventHandler(this.miModelExtractTypeModel_Click);
            // 
            // miView2
            // 
            this.miView2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewShowAlphabetically,
            this.miViewShowByPackage,
            this.miViewShowSpecializationStructure,
            this.toolStripSeparator2,
            this.miViewHideAbstract,
            this.toolStripSeparator3,
            this.miViewRefresh});
            this.miView2.Name = "miView2";
            this.miView2.Size = new System.Drawing.Size(44, 22);
            this.miView2.Text = "&View";
            // 
            // miViewShowAlphabetically
            // 
            this.miViewShowAlphabetically.Checked = true;
            this.miViewShowAlphabetically.CheckOnClick = true;
            this.miViewShowAlphabetically.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miViewShowAlphabetically.Name = "miViewShowAlphabetically";
            this.miViewShowAlphabetically.Size = new System.Drawing.Size(229, 22);
            this.miViewShowAlphabetically.Text = "Show &Alphabetically";
            this.miViewShowAlphabetically.Click += new System.EventHandler(this.miViewShowAlphabetically_Click);
            // 
            // miViewShowByPackage
            // 
            this.miViewShowByPackage.CheckOnClick = true;
            this.miViewShowByPackage.Name = "miViewShowByPackage";
            this.miViewShowByPackage.Size = new System.Drawing.Size(229, 22);
            this.miViewShowByPackage.Text = "Show by &Package";
            this.miViewShowByPackage.Click += new System.EventHandler(this.miViewShowByPackage_Click);
            // 
            // miViewShowSpecializationStructure
            // 
            this.miViewShowSpecializationStructure.CheckOnClick = true;
            this.miViewShowSpecializationStructure.Name = "miViewShowSpecializationStructure";
            this.miViewShowSpecializationStructure.Size = new System.Drawing.Size(229, 22);
            this.miViewShowSpecializationStructure.Text = "Show &Specialization Structure";
            this.miViewShowSpecializationStructure.Click += new System.EventHandler(this.miViewShowSpecializationStructure_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(226, 6);
            // 
            // miViewHideAbstract
            // 
            this.miViewHideAbstract.CheckOnClick = true;
            this.miViewHideAbstract.Name = "miViewHideAbstract";
            this.miViewHideAbstract.Size = new System.Drawing.Size(229, 22);
            this.miViewHideAbstract.Text = "&Hide Abstract";
            this.miViewHideAbstract.Click += new System.EventHandler(this.miViewHideAbstract_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(226, 6);
            // 
            // miViewRefresh
            // 
            this.miViewRefresh.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Refresh;
            this.miViewRefresh.Name = "miViewRefresh";
            this.miViewRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.miViewRefresh.Size = new System.Drawing.Size(229, 22);
            this.miViewRefresh.Text = "&Refresh";
            this.miViewRefresh.Click += new System.EventHandler(this.miViewRefresh_Click);
            // 
            // miModelElement2
            // 
            this.miModelElement2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miModelElementAddNewObject,
            this.toolStripSeparator1,
            this.miModelElementListSubjectiveQualifiers,
            this.miModelElementListTemporalQualifiers,
            this.miModelElementListObjects});
            this.miModelElement2.Name = "miModelElement2";
            this.miModelElement2.Size = new System.Drawing.Size(99, 22);
            this.miModelElement2.Text = "Model &element";
            // 
            // miModelElementAddNewObject
            // 
            this.miModelElementAddNewObject.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Object;
            this.miModelElementAddNewObject.Name = "miModelElementAddNewObject";
            this.miModelElementAddNewObject.Size = new System.Drawing.Size(202, 22);
            this.miModelElementAddNewObject.Text = "Add New &Object...";
            this.miModelElementAddNewObject.Click += new System.EventHandler(this.miModelElementAddNewObject_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // miModelElementListSubjectiveQualifiers
            // 
            this.miModelElementListSubjectiveQualifiers.Name = "miModelElementListSubjectiveQualifiers";
            this.miModelElementListSubjectiveQualifiers.Size = new System.Drawing.Size(202, 22);
            this.miModelElementListSubjectiveQualifiers.Text = "List &Subjective Qualifiers";
            this.miModelElementListSubjectiveQualifiers.Click += new System.EventHandler(this.miModelElementListSubjectiveQualifiers_Click);
            // 
            // miModelElementListTemporalQualifiers
            // 
            this.miModelElementListTemporalQualifiers.Name = "miModelElementListTemporalQualifiers";
            this.miModelElementListTemporalQualifiers.Size = new System.Drawing.Size(202, 22);
            this.miModelElementListTemporalQualifiers.Text = "List &Temporal Qualifiers";
            this.miModelElementListTemporalQualifiers.Click += new System.EventHandler(this.miModelElementListTemporalQualifiers_Click);
            // 
            // miModelElementListObjects
            // 
            this.miModelElementListObjects.Name = "miModelElementListObjects";
            this.miModelElementListObjects.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.miModelElementListObjects.Size = new System.Drawing.Size(202, 22);
            this.miModelElementListObjects.Text = "&List Objects";
            this.miModelElementListObjects.Click += new System.EventHandler(this.miModelElementListObjects_Click);
            // 
            // tvModel
            // 
            this.tvModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tvModel.HideSelection = false;
            this.tvModel.ImageIndex = 0;
            this.tvModel.ImageList = this.imglsModelTree;
            this.tvModel.Location = new System.Drawing.Point(0, 25);
            this.tvModel.Name = "tvModel";
            this.tvModel.SelectedImageIndex = 0;
            this.tvModel.Size = new System.Drawing.Size(169, 272);
            this.tvModel.TabIndex = 1;
            this.tvModel.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvModel_BeforeCollapse);
            this.tvModel.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvModel_BeforeExpand);
            this.tvModel.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvModel_AfterSelect);
            this.tvModel.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvModel_NodeMouseDoubleClick);
            this.tvModel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvModel_MouseDown);
            // 
            // cxmuClass
            // 
            this.cxmuClass.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miClassBookmark,
            this.toolStripSeparator4,
            this.miClassAddNewObject,
            this.toolStripMenuItem3,
            this.miClassListObjects,
            this.toolStripMenuItem4,
            this.miClassProperties});
            this.cxmuClass.Name = "cxmuClass";
            this.cxmuClass.Size = new System.Drawing.Size(171, 110);
            this.cxmuClass.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuClass_Opening);
            // 
            // miClassBookmark
            // 
            this.miClassBookmark.Name = "miClassBookmark";
            this.miClassBookmark.Size = new System.Drawing.Size(170, 22);
            this.miClassBookmark.Text = "&Bookmark";
            this.miClassBookmark.Click += new System.EventHandler(this.miClassBookmark_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(167, 6);
            // 
            // miClassAddNewObject
            // 
            this.miClassAddNewObject.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Object;
            this.miClassAddNewObject.Name = "miClassAddNewObject";
            this.miClassAddNewObject.Size = new System.Drawing.Size(170, 22);
            this.miClassAddNewObject.Text = "Add New &Object...";
            this.miClassAddNewObject.Click += new System.EventHandler(this.miClassAddNewObject_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(167, 6);
            // 
            // miClassListObjects
            // 
            this.miClassListObjects.Name = "miClassListObjects";
            this.miClassListObjects.Size = new System.Drawing.Size(170, 22);
            this.miClassListObjects.Text = "&List Objects";
            this.miClassListObjects.Click += new System.EventHandler(this.miClassListObjects_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(167, 6);
            // 
            // miClassProperties
            // 
            this.miClassProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
            this.miClassProperties.Name = "miClassProperties";
            this.miClassProperties.Size = new System.Drawing.Size(170, 22);
            this.miClassProperties.Text = "&Properties";
            this.miClassProperties.Click += new System.EventHandler(this.miClassProperties_Click);
            // 
            // WndInstanceModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 345);
            this.Controls.Add(this.musMain2);
            this.Controls.Add(this.tsMain2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WndInstanceModel";
            this.Text = "WndInstanceModel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WndTypeModel_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.WndInstanceModel_HelpRequested);
            this.Controls.SetChildIndex(this.splMain, 0);
            this.Controls.SetChildIndex(this.tsMain2, 0);
            this.Controls.SetChildIndex(this.musMain2, 0);
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.tsMain2.ResumeLayout(false);
            this.tsMain2.PerformLayout();
            this.musMain2.ResumeLayout(false);
            this.musMain2.PerformLayout();
            this.cxmuClass.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imglsModelTree;
        private System.Windows.Forms.ToolStrip tsMain2;
        private System.Windows.Forms.MenuStrip musMain2;
        private System.Windows.Forms.ToolStripMenuItem miView2;
        private System.Windows.Forms.ToolStripMenuItem miViewShowAlphabetically;
        private System.Windows.Forms.ToolStripMenuItem miViewShowSpecializationStructure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem miViewRefresh;
        private System.Windows.Forms.ToolStripMenuItem miModelElement2;
        private System.Windows.Forms.ToolStripMenuItem miModelElementAddNewObject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miModelElementListObjects;
        private System.Windows.Forms.ToolStripMenuItem miViewShowByPackage;
        private System.Windows.Forms.ToolStripButton tsbuAddNewObject;
        private System.Windows.Forms.TreeView tvModel;
        private System.Windows.Forms.ToolStripMenuItem miViewHideAbstract;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miModelElementListSubjectiveQualifiers;
        private System.Windows.Forms.ToolStripMenuItem miModelElementListTemporalQualifiers;
        private System.Windows.Forms.ToolStripMenuItem miModel2;
        private System.Windows.Forms.ToolStripMenuItem miModelExtractTypeModel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miFile2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem miFileImportData;
        private System.Windows.Forms.ToolStripMenuItem miFileExportData;
        private System.Windows.Forms.ContextMenuStrip cxmuClass;
        private System.Windows.Forms.ToolStripMenuItem miClassAddNewObject;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem miClassListObjects;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem miClassProperties;
        private System.Windows.Forms.ToolStripMenuItem miClassBookmark;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
