using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Eldevia.Selsaria.DataExchange;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModelDesigner.Properties;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.Scripting;

namespace Eldevia.Selsaria.ModelDesigner
{
  internal partial class WndTypeModel : WndModelBase
  {
      
#region Windows Form Designer generated code
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndTypeModel));
         this.tvModel = new System.Windows.Forms.TreeView();
         this.imglsModelTree = new System.Windows.Forms.ImageList(this.components);
         this.musMain2 = new System.Windows.Forms.MenuStrip();
         this.miModel2 = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
         this.miModelExtractBaseModel = new System.Windows.Forms.ToolStripMenuItem();
         this.miView2 = new System.Windows.Forms.ToolStripMenuItem();
         this.miViewShowAlphabetically = new System.Windows.Forms.ToolStripMenuItem();
         this.miViewShowByPackage = new System.Windows.Forms.ToolStripMenuItem();
         this.miViewShowSpecializationStructure = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.miViewShowInherited = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.miViewRefresh = new System.Windows.Forms.ToolStripMenuItem();
         this.miModelElement2 = new System.Windows.Forms.ToolStripMenuItem();
         this.miModelElementAddNewPackage = new System.Windows.Forms.ToolStripMenuItem();
         this.miModelElementAddNewEnumeratedType = new System.Windows.Forms.ToolStripMenuItem();
         this.miModelElementAddNewClass = new System.Windows.Forms.ToolStripMenuItem();
         this.clOppositeToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
         this.miModelElementMerge = new System.Windows.Forms.ToolStripMenuItem();
         this.tsMain2 = new System.Windows.Forms.ToolStrip();
         this.tsbuAddNewPackage = new System.Windows.Forms.ToolStripButton();
         this.tsbuAddNewEnumeratedType = new System.Windows.Forms.ToolStripButton();
         this.tsbuAddNewClass = new System.Windows.Forms.ToolStripButton();
         this.cxmuPackage = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miPackageBookmark = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
         this.miPackageAddNewSubPackage = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
         this.miPackageDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
         this.miPackageProperties = new System.Windows.Forms.ToolStripMenuItem();
         this.cxmuEnumeratedType = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miEnumeratedTypeBookmark = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
         this.miEnumeratedTypeAddNewEnumeratedItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.miEnumeratedTypeDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.miEnumeratedTypeProperties = new System.Windows.Forms.ToolStripMenuItem();
         this.cxmuEnumeratedItem = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miEnumeratedItemBookmark = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
         this.miEnumeratedItemAddNewEnumeratedItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
         this.miEnumeratedItemDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
         this.miEnumeratedItemShowOwner = new System.Windows.Forms.ToolStripMenuItem();
         this.miEnumeratedItemProperties = new System.Windows.Forms.ToolStripMenuItem();
         this.cxmuClass = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miClassBookmark = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
         this.miClassAddNewProperty = new System.Windows.Forms.ToolStripMenuItem();
         this.miClassAddNewAttribute = new System.Windows.Forms.ToolStripMenuItem();
         this.miClassAddNewAssociation = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
         this.miClassSpecialize = new System.Windows.Forms.ToolStripMenuItem();
         this.miClassUnspecialize = new System.Windows.Forms.ToolStripMenuItem();
         this.miClassEditSpecialization = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
         this.miClassDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
         this.miClassProperties = new System.Windows.Forms.ToolStripMenuItem();
         this.cxmuProperty = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miPropertyBookmark = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
         this.miPropertyCopy = new System.Windows.Forms.ToolStripMenuItem();
         this.miPropertyMove = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
         this.miPropertyImplementAsAttribute = new System.Windows.Forms.ToolStripMenuItem();
         this.miPropertyImplementAsAssociation = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
         this.miPropertyShowRedefined = new System.Windows.Forms.ToolStripMenuItem();
         this.miPropertyRedefine = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
         this.miPropertyDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
         this.miPropertyShowOwner = new System.Windows.Forms.ToolStripMenuItem();
         this.miPropertyProperties = new System.Windows.Forms.ToolStripMenuItem();
         this.cxmuAttribute = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miAttributeBookmark = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
         this.miAttributeCopy = new System.Windows.Forms.ToolStripMenuItem();
         this.miAttributeMove = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
         this.miAttributeShowRedefined = new System.Windows.Forms.ToolStripMenuItem();
         this.miAttributeRedefine = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
         this.miAttributeDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
         this.miAttributeShowOwner = new System.Windows.Forms.ToolStripMenuItem();
         this.miAttributeProperties = new System.Windows.Forms.ToolStripMenuItem();
         this.cxmuSemiAssociation = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miSemiAssociationBookmark = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
         this.miSemiAssociationCopy = new System.Windows.Forms.ToolStripMenuItem();
         this.miSemiAssociationMove = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
         this.miSemiAssociationShowRedefined = new System.Windows.Forms.ToolStripMenuItem();
         this.miSemiAssociationRedefine = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
         this.miSemiAssociationDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
         this.miSemiAssociationShowOwner = new System.Windows.Forms.ToolStripMenuItem();
         this.miSemiAssociationProperties = new System.Windows.Forms.ToolStripMenuItem();
         ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
         this.splMain.Panel1.SuspendLayout();
         this.splMain.SuspendLayout();
         this.musMain2.SuspendLayout();
         this.tsMain2.SuspendLayout();
         this.cxmuPackage.SuspendLayout();
         this.cxmuEnumeratedType.SuspendLayout();
         this.cxmuEnumeratedItem.SuspendLayout();
         this.cxmuClass.SuspendLayout();
         this.cxmuProperty.SuspendLayout();
         this.cxmuAttribute.SuspendLayout();
         this.cxmuSemiAssociation.SuspendLayout();
         this.SuspendLayout();
         // 
         // splMain
         // 
         this.splMain.Location = new System.Drawing.Point(0, 24);
         this.splMain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
         // 
         // splMain.Panel1
         // 
         this.splMain.Panel1.Controls.Add(this.tvModel);
         this.splMain.Panel1.Resize += new System.EventHandler(this.splMain_Panel1_Resize);
         this.splMain.Size = new System.Drawing.Size(505, 321);
         this.splMain.SplitterDistance = 178;
         this.splMain.SplitterWidth = 3;
         // 
         // tvModel
         // 
         this.tvModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tvModel.HideSelection = false;
         this.tvModel.ImageIndex = 0;
         this.tvModel.ImageList = this.imglsModelTree;
         this.tvModel.Location = new System.Drawing.Point(0, 25);
         this.tvModel.Name = "tvModel";
         this.tvModel.SelectedImageIndex = 0;
         this.tvModel.Size = new System.Drawing.Size(178, 256);
         this.tvModel.TabIndex = 1;
         this.tvModel.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvModel_BeforeCollapse);
         this.tvModel.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvModel_BeforeExpand);
         this.tvModel.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvModel_AfterSelect);
         this.tvModel.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvModel_NodeMouseDoubleClick);
         this.tvModel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvModel_MouseDown);
         // 
         // imglsModelTree
         // 
         this.imglsModelTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglsModelTree.ImageStream")));
         this.imglsModelTree.TransparentColor = System.Drawing.Color.Transparent;
         this.imglsModelTree.Images.SetKeyName(0, "FolderClosed");
         this.imglsModelTree.Images.SetKeyName(1, "FolderOpen");
         this.imglsModelTree.Images.SetKeyName(2, "Package");
         this.imglsModelTree.Images.SetKeyName(3, "EnumeratedType");
         this.imglsModelTree.Images.SetKeyName(4, "EnumeratedItem");
         this.imglsModelTree.Images.SetKeyName(5, "Class");
         this.imglsModelTree.Images.SetKeyName(6, "Property");
         this.imglsModelTree.Images.SetKeyName(7, "Attribute");
         this.imglsModelTree.Images.SetKeyName(8, "SemiAssociation");
         // 
         // musMain2
         // 
         this.musMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miModel2,
            this.miView2,
            this.miModelElement2});
         this.musMain2.Location = new System.Drawing.Point(0, 24);
         this.musMain2.Name = "musMain2";
         this.musMain2.Padding = new System.Windows.Forms.Padding(4, 1, 0, 1);
         this.musMain2.Size = new System.Drawing.Size(505, 24);
         this.musMain2.TabIndex = 1;
         this.musMain2.Visible = false;
         // 
         // miModel2
         // 
         this.miModel2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.miModelExtractBaseModel});
         this.miModel2.Name = "miModel2";
         this.miModel2.Size = new System.Drawing.Size(53, 22);
         this.miModel2.Text = "&Model";
         // 
         // toolStripMenuItem1
         // 
         this.toolStripMenuItem1.Name = "toolStripMenuItem1";
         this.toolStripMenuItem1.Size = new System.Drawing.Size(171, 6);
         // 
         // miModelExtractBaseModel
         // 
         this.miModelExtractBaseModel.Name = "miModelExtractBaseModel";
         this.miModelExtractBaseModel.Size = new System.Drawing.Size(174, 22);
         this.miModelExtractBaseModel.Text = "E&xtract Base Model";
         this.miModelExtractBaseModel.Click += new System.EventHandler(this.miModelExtractBaseModel_Click);
         // 
         // miView2
         // 
         this.miView2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewShowAlphabetically,
            this.miViewShowByPackage,
            this.miViewShowSpecializationStructure,
            this.toolStripSeparator2,
            this.miViewShowInherited,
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
         // miViewShowInherited
         // 
         this.miViewShowInherited.CheckOnClick = true;
         this.miViewShowInherited.Name = "miViewShowInherited";
         this.miViewShowInherited.Size = new System.Drawing.Size(229, 22);
         this.miViewShowInherited.Text = "Show In&herited";
         this.miViewShowInherited.Click += new System.EventHandler(this.miViewShowInherited_Click);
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
            this.miModelElementAddNewPackage,
            this.miModelElementAddNewEnumeratedType,
            this.miModelElementAddNewClass,
            this.clOppositeToolStripMenuItem,
            this.miModelElementMerge});
         this.miModelElement2.Name = "miModelElement2";
         this.miModelElement2.Size = new System.Drawing.Size(99, 22);
         this.miModelElement2.Text = "Model &element";
         // 
         // miModelElementAddNewPackage
         // 
         this.miModelElementAddNewPackage.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Package;
         this.miModelElementAddNewPackage.Name = "miModelElementAddNewPackage";
         this.miModelElementAddNewPackage.Size = new System.Drawing.Size(226, 22);
         this.miModelElementAddNewPackage.Text = "Add New Pac&kage...";
         this.miModelElementAddNewPackage.Click += new System.EventHandler(this.miModelElementAddNewPackage_Click);
         // 
         // miModelElementAddNewEnumeratedType
         // 
         this.miModelElementAddNewEnumeratedType.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.EnumeratedType;
         this.miModelElementAddNewEnumeratedType.Name = "miModelElementAddNewEnumeratedType";
         this.miModelElementAddNewEnumeratedType.Size = new System.Drawing.Size(226, 22);
         this.miModelElementAddNewEnumeratedType.Text = "Add New &Enumerated Type...";
         this.miModelElementAddNewEnumeratedType.Click += new System.EventHandler(this.miModelElementAddNewEnumeratedType_Click);
         // 
         // miModelElementAddNewClass
         // 
         this.miModelElementAddNewClass.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Class;
         this.miModelElementAddNewClass.Name = "miModelElementAddNewClass";
         this.miModelElementAddNewClass.Size = new System.Drawing.Size(226, 22);
         this.miModelElementAddNewClass.Text = "Add New &Class...";
         this.miModelElementAddNewClass.Click += new System.EventHandler(this.miModelElementAddNewClass_Click);
         // 
         // clOppositeToolStripMenuItem
         // 
         this.clOppositeToolStripMenuItem.Name = "clOppositeToolStripMenuItem";
         this.clOppositeToolStripMenuItem.Size = new System.Drawing.Size(223, 6);
         // 
         // miModelElementMerge
         // 
         this.miModelElementMerge.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Merge;
         this.miModelElementMerge.Name = "miModelElementMerge";
         this.miModelElementMerge.Size = new System.Drawing.Size(226, 22);
         this.miModelElementMerge.Text = "&Merge...";
         this.miModelElementMerge.Click += new System.EventHandler(this.miModelElementMerge_Click);
         // 
         // tsMain2
         // 
         this.tsMain2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.tsMain2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuAddNewPackage,
            this.tsbuAddNewEnumeratedType,
            this.tsbuAddNewClass});
         this.tsMain2.Location = new System.Drawing.Point(0, 24);
         this.tsMain2.Name = "tsMain2";
         this.tsMain2.Size = new System.Drawing.Size(505, 25);
         this.tsMain2.TabIndex = 2;
         this.tsMain2.Visible = false;
         // 
         // tsbuAddNewPackage
         // 
         this.tsbuAddNewPackage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuAddNewPackage.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Package;
         this.tsbuAddNewPackage.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuAddNewPackage.Name = "tsbuAddNewPackage";
         this.tsbuAddNewPackage.Size = new System.Drawing.Size(23, 22);
         this.tsbuAddNewPackage.Text = "Add New Package";
         this.tsbuAddNewPackage.Click += new System.EventHandler(this.tsbuAddNewPackage_Click);
         // 
         // tsbuAddNewEnumeratedType
         // 
         this.tsbuAddNewEnumeratedType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuAddNewEnumeratedType.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.EnumeratedType;
         this.tsbuAddNewEnumeratedType.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuAddNewEnumeratedType.Name = "tsbuAddNewEnumeratedType";
         this.tsbuAddNewEnumeratedType.Size = new System.Drawing.Size(23, 22);
         this.tsbuAddNewEnumeratedType.Text = "Add New Enumerated Type";
         this.tsbuAddNewEnumeratedType.Click += new System.EventHandler(this.tsbuAddNewEnumeratedType_Click);
         // 
         // tsbuAddNewClass
         // 
         this.tsbuAddNewClass.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.tsbuAddNewClass.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Class;
         this.tsbuAddNewClass.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.tsbuAddNewClass.Name = "tsbuAddNewClass";
         this.tsbuAddNewClass.Size = new System.Drawing.Size(23, 22);
         this.tsbuAddNewClass.Text = "Add New Class";
         this.tsbuAddNewClass.Click += new System.EventHandler(this.tsbuAddNewClass_Click);
         // 
         // cxmuPackage
         // 
         this.cxmuPackage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPackageBookmark,
            this.toolStripSeparator22,
            this.miPackageAddNewSubPackage,
            this.toolStripSeparator9,
            this.miPackageDelete,
            this.toolStripMenuItem2,
            this.miPackageProperties});
         this.cxmuPackage.Name = "cxmuPackage";
         this.cxmuPackage.Size = new System.Drawing.Size(205, 110);
         this.cxmuPackage.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuPackage_Opening);
         // 
         // miPackageBookmark
         // 
         this.miPackageBookmark.Name = "miPackageBookmark";
         this.miPackageBookmark.Size = new System.Drawing.Size(204, 22);
         this.miPackageBookmark.Text = "&Bookmark";
         this.miPackageBookmark.Click += new System.EventHandler(this.miPackageBookmark_Click);
         // 
         // toolStripSeparator22
         // 
         this.toolStripSeparator22.Name = "toolStripSeparator22";
         this.toolStripSeparator22.Size = new System.Drawing.Size(201, 6);
         // 
         // miPackageAddNewSubPackage
         // 
         this.miPackageAddNewSubPackage.Name = "miPackageAddNewSubPackage";
         this.miPackageAddNewSubPackage.Size = new System.Drawing.Size(204, 22);
         this.miPackageAddNewSubPackage.Text = "Add New &Sub-Package...";
         this.miPackageAddNewSubPackage.Click += new System.EventHandler(this.miPackageAddNewSubPackage_Click);
         // 
         // toolStripSeparator9
         // 
         this.toolStripSeparator9.Name = "toolStripSeparator9";
         this.toolStripSeparator9.Size = new System.Drawing.Size(201, 6);
         // 
         // miPackageDelete
         // 
         this.miPackageDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
         this.miPackageDelete.Name = "miPackageDelete";
         this.miPackageDelete.Size = new System.Drawing.Size(204, 22);
         this.miPackageDelete.Text = "&Delete";
         this.miPackageDelete.Click += new System.EventHandler(this.miPackageDelete_Click);
         // 
         // toolStripMenuItem2
         // 
         this.toolStripMenuItem2.Name = "toolStripMenuItem2";
         this.toolStripMenuItem2.Size = new System.Drawing.Size(201, 6);
         // 
         // miPackageProperties
         // 
         this.miPackageProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
         this.miPackageProperties.Name = "miPackageProperties";
         this.miPackageProperties.Size = new System.Drawing.Size(204, 22);
         this.miPackageProperties.Text = "&Properties";
         this.miPackageProperties.Click += new System.EventHandler(this.miPackageProperties_Click);
         // 
         // cxmuEnumeratedType
         // 
         this.cxmuEnumeratedType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEnumeratedTypeBookmark,
            this.toolStripSeparator23,
            this.miEnumeratedTypeAddNewEnumeratedItem,
            this.toolStripSeparator4,
            this.miEnumeratedTypeDelete,
            this.toolStripSeparator1,
            this.miEnumeratedTypeProperties});
         this.cxmuEnumeratedType.Name = "cxmuPackage";
         this.cxmuEnumeratedType.Size = new System.Drawing.Size(255, 110);
         this.cxmuEnumeratedType.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuEnumeratedType_Opening);
         // 
         // miEnumeratedTypeBookmark
         // 
         this.miEnumeratedTypeBookmark.Name = "miEnumeratedTypeBookmark";
         this.miEnumeratedTypeBookmark.Size = new System.Drawing.Size(254, 22);
         this.miEnumeratedTypeBookmark.Text = "&Bookmark";
         this.miEnumeratedTypeBookmark.Click += new System.EventHandler(this.miEnumeratedTypeBookmark_Click);
         // 
         // toolStripSeparator23
         // 
         this.toolStripSeparator23.Name = "toolStripSeparator23";
         this.toolStripSeparator23.Size = new System.Drawing.Size(251, 6);
         // 
         // miEnumeratedTypeAddNewEnumeratedItem
         // 
         this.miEnumeratedTypeAddNewEnumeratedItem.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.EnumeratedItem;
         this.miEnumeratedTypeAddNewEnumeratedItem.Name = "miEnumeratedTypeAddNewEnumeratedItem";
         this.miEnumeratedTypeAddNewEnumeratedItem.Size = new System.Drawing.Size(254, 22);
         this.miEnumeratedTypeAddNewEnumeratedItem.Text = "Add New Root Enumerated &Item...";
         this.miEnumeratedTypeAddNewEnumeratedItem.Click += new System.EventHandler(this.miEnumeratedTypeAddNewEnumeratedItem_Click);
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         this.toolStripSeparator4.Size = new System.Drawing.Size(251, 6);
         // 
         // miEnumeratedTypeDelete
         // 
         this.miEnumeratedTypeDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
         this.miEnumeratedTypeDelete.Name = "miEnumeratedTypeDelete";
         this.miEnumeratedTypeDelete.Size = new System.Drawing.Size(254, 22);
         this.miEnumeratedTypeDelete.Text = "&Delete";
         this.miEnumeratedTypeDelete.Click += new System.EventHandler(this.miEnumeratedTypeDelete_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(251, 6);
         // 
         // miEnumeratedTypeProperties
         // 
         this.miEnumeratedTypeProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
         this.miEnumeratedTypeProperties.Name = "miEnumeratedTypeProperties";
         this.miEnumeratedTypeProperties.Size = new System.Drawing.Size(254, 22);
         this.miEnumeratedTypeProperties.Text = "&Properties";
         this.miEnumeratedTypeProperties.Click += new System.EventHandler(this.miEnumeratedTypeProperties_Click);
         // 
         // cxmuEnumeratedItem
         // 
         this.cxmuEnumeratedItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEnumeratedItemBookmark,
            this.toolStripSeparator24,
            this.miEnumeratedItemAddNewEnumeratedItem,
            this.toolStripSeparator5,
            this.miEnumeratedItemDelete,
            this.toolStripSeparator6,
            this.miEnumeratedItemShowOwner,
            this.miEnumeratedItemProperties});
         this.cxmuEnumeratedItem.Name = "cxmuPackage";
         this.cxmuEnumeratedItem.Size = new System.Drawing.Size(252, 132);
         this.cxmuEnumeratedItem.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuEnumeratedItem_Opening);
         // 
         // miEnumeratedItemBookmark
         // 
         this.miEnumeratedItemBookmark.Name = "miEnumeratedItemBookmark";
         this.miEnumeratedItemBookmark.Size = new System.Drawing.Size(251, 22);
         this.miEnumeratedItemBookmark.Text = "&Bookmark";
         this.miEnumeratedItemBookmark.Click += new System.EventHandler(this.miEnumeratedItemBookmark_Click);
         // 
         // toolStripSeparator24
         // 
         this.toolStripSeparator24.Name = "toolStripSeparator24";
         this.toolStripSeparator24.Size = new System.Drawing.Size(248, 6);
         // 
         // miEnumeratedItemAddNewEnumeratedItem
         // 
         this.miEnumeratedItemAddNewEnumeratedItem.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.EnumeratedItem;
         this.miEnumeratedItemAddNewEnumeratedItem.Name = "miEnumeratedItemAddNewEnumeratedItem";
         this.miEnumeratedItemAddNewEnumeratedItem.Size = new System.Drawing.Size(251, 22);
         this.miEnumeratedItemAddNewEnumeratedItem.Text = "Add New Sub-Enumerated &Item...";
         this.miEnumeratedItemAddNewEnumeratedItem.Click += new System.EventHandler(this.miEnumeratedItemAddNewEnumeratedItem_Click);
         // 
         // toolStripSeparator5
         // 
         this.toolStripSeparator5.Name = "toolStripSeparator5";
         this.toolStripSeparator5.Size = new System.Drawing.Size(248, 6);
         // 
         // miEnumeratedItemDelete
         // 
         this.miEnumeratedItemDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
         this.miEnumeratedItemDelete.Name = "miEnumeratedItemDelete";
         this.miEnumeratedItemDelete.Size = new System.Drawing.Size(251, 22);
         this.miEnumeratedItemDelete.Text = "&Delete";
         this.miEnumeratedItemDelete.Click += new System.EventHandler(this.miEnumeratedItemDelete_Click);
         // 
         // toolStripSeparator6
         // 
         this.toolStripSeparator6.Name = "toolStripSeparator6";
         this.toolStripSeparator6.Size = new System.Drawing.Size(248, 6);
         // 
         // miEnumeratedItemShowOwner
         // 
         this.miEnumeratedItemShowOwner.Name = "miEnumeratedItemShowOwner";
         this.miEnumeratedItemShowOwner.Size = new System.Drawing.Size(251, 22);
         this.miEnumeratedItemShowOwner.Text = "Sho&w Owner in Tree";
         this.miEnumeratedItemShowOwner.Click += new System.EventHandler(this.miEnumeratedItemShowOwner_Click);
         // 
         // miEnumeratedItemProperties
         // 
         this.miEnumeratedItemProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
         this.miEnumeratedItemProperties.Name = "miEnumeratedItemProperties";
         this.miEnumeratedItemProperties.Size = new System.Drawing.Size(251, 22);
         this.miEnumeratedItemProperties.Text = "&Properties";
         this.miEnumeratedItemProperties.Click += new System.EventHandler(this.miEnumeratedItemProperties_Click);
         // 
         // cxmuClass
         // 
         this.cxmuClass.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miClassBookmark,
            this.toolStripSeparator21,
            this.miClassAddNewProperty,
            this.miClassAddNewAttribute,
            this.miClassAddNewAssociation,
            this.toolStripSeparator10,
            this.miClassSpecialize,
            this.miClassUnspecialize,
            this.miClassEditSpecialization,
            this.toolStripSeparator7,
            this.miClassDelete,
            this.toolStripSeparator8,
            this.miClassProperties});
         this.cxmuClass.Name = "cxmuPackage";
         this.cxmuClass.Size = new System.Drawing.Size(197, 226);
         this.cxmuClass.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuClass_Opening);
         // 
         // miClassBookmark
         // 
         this.miClassBookmark.Name = "miClassBookmark";
         this.miClassBookmark.Size = new System.Drawing.Size(196, 22);
         this.miClassBookmark.Text = "&Bookmark";
         this.miClassBookmark.Click += new System.EventHandler(this.miClassBookmark_Click);
         // 
         // toolStripSeparator21
         // 
         this.toolStripSeparator21.Name = "toolStripSeparator21";
         this.toolStripSeparator21.Size = new System.Drawing.Size(193, 6);
         // 
         // miClassAddNewProperty
         // 
         this.miClassAddNewProperty.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Property;
         this.miClassAddNewProperty.Name = "miClassAddNewProperty";
         this.miClassAddNewProperty.Size = new System.Drawing.Size(196, 22);
         this.miClassAddNewProperty.Text = "Add New Pr&operty...";
         this.miClassAddNewProperty.Click += new System.EventHandler(this.miClassAddNewProperty_Click);
         // 
         // miClassAddNewAttribute
         // 
         this.miClassAddNewAttribute.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Attribute;
         this.miClassAddNewAttribute.Name = "miClassAddNewAttribute";
         this.miClassAddNewAttribute.Size = new System.Drawing.Size(196, 22);
         this.miClassAddNewAttribute.Text = "Add New &Attribute...";
         this.miClassAddNewAttribute.Click += new System.EventHandler(this.miClassAddNewAttribute_Click);
         // 
         // miClassAddNewAssociation
         // 
         this.miClassAddNewAssociation.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Association;
         this.miClassAddNewAssociation.Name = "miClassAddNewAssociation";
         this.miClassAddNewAssociation.Size = new System.Drawing.Size(196, 22);
         this.miClassAddNewAssociation.Text = "Add New A&ssociation...";
         this.miClassAddNewAssociation.Click += new System.EventHandler(this.miClassAddNewAssociation_Click);
         // 
         // toolStripSeparator10
         // 
         this.toolStripSeparator10.Name = "toolStripSeparator10";
         this.toolStripSeparator10.Size = new System.Drawing.Size(193, 6);
         // 
         // miClassSpecialize
         // 
         this.miClassSpecialize.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Generalization;
         this.miClassSpecialize.Name = "miClassSpecialize";
         this.miClassSpecialize.Size = new System.Drawing.Size(196, 22);
         this.miClassSpecialize.Text = "Speciali&ze...";
         this.miClassSpecialize.Click += new System.EventHandler(this.miClassSpecialize_Click);
         // 
         // miClassUnspecialize
         // 
         this.miClassUnspecialize.Name = "miClassUnspecialize";
         this.miClassUnspecialize.Size = new System.Drawing.Size(196, 22);
         this.miClassUnspecialize.Text = "&Unspecialize";
         this.miClassUnspecialize.Click += new System.EventHandler(this.miClassUnspecialize_Click);
         // 
         // miClassEditSpecialization
         // 
         this.miClassEditSpecialization.Name = "miClassEditSpecialization";
         this.miClassEditSpecialization.Size = new System.Drawing.Size(196, 22);
         this.miClassEditSpecialization.Text = "&Edit Specialization...";
         this.miClassEditSpecialization.Click += new System.EventHandler(this.miClassEditSpecialization_Click);
         // 
         // toolStripSeparator7
         // 
         this.toolStripSeparator7.Name = "toolStripSeparator7";
         this.toolStripSeparator7.Size = new System.Drawing.Size(193, 6);
         // 
         // miClassDelete
         // 
         this.miClassDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
         this.miClassDelete.Name = "miClassDelete";
         this.miClassDelete.Size = new System.Drawing.Size(196, 22);
         this.miClassDelete.Text = "&Delete";
         this.miClassDelete.Click += new System.EventHandler(this.miClassDelete_Click);
         // 
         // toolStripSeparator8
         // 
         this.toolStripSeparator8.Name = "toolStripSeparator8";
         this.toolStripSeparator8.Size = new System.Drawing.Size(193, 6);
         // 
         // miClassProperties
         // 
         this.miClassProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
         this.miClassProperties.Name = "miClassProperties";
         this.miClassProperties.Size = new System.Drawing.Size(196, 22);
         this.miClassProperties.Text = "&Properties";
         this.miClassProperties.Click += new System.EventHandler(this.miClassProperties_Click);
         // 
         // cxmuProperty
         // 
         this.cxmuProperty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPropertyBookmark,
            this.toolStripSeparator25,
            this.miPropertyCopy,
            this.miPropertyMove,
            this.toolStripSeparator13,
            this.miPropertyImplementAsAttribute,
            this.miPropertyImplementAsAssociation,
            this.toolStripSeparator14,
            this.miPropertyShowRedefined,
            this.miPropertyRedefine,
            this.toolStripSeparator11,
            this.miPropertyDelete,
            this.toolStripSeparator12,
            this.miPropertyShowOwner,
            this.miPropertyProperties});
         this.cxmuProperty.Name = "cxmuPackage";
         this.cxmuProperty.Size = new System.Drawing.Size(220, 254);
         this.cxmuProperty.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuProperty_Opening);
         // 
         // miPropertyBookmark
         // 
         this.miPropertyBookmark.Name = "miPropertyBookmark";
         this.miPropertyBookmark.Size = new System.Drawing.Size(219, 22);
         this.miPropertyBookmark.Text = "&Bookmark";
         this.miPropertyBookmark.Click += new System.EventHandler(this.miPropertyBookmark_Click);
         // 
         // toolStripSeparator25
         // 
         this.toolStripSeparator25.Name = "toolStripSeparator25";
         this.toolStripSeparator25.Size = new System.Drawing.Size(216, 6);
         // 
         // miPropertyCopy
         // 
         this.miPropertyCopy.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Copy;
         this.miPropertyCopy.Name = "miPropertyCopy";
         this.miPropertyCopy.Size = new System.Drawing.Size(219, 22);
         this.miPropertyCopy.Text = "&Copy...";
         this.miPropertyCopy.Click += new System.EventHandler(this.miPropertyCopy_Click);
         // 
         // miPropertyMove
         // 
         this.miPropertyMove.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Move;
         this.miPropertyMove.Name = "miPropertyMove";
         this.miPropertyMove.Size = new System.Drawing.Size(219, 22);
         this.miPropertyMove.Text = "&Move...";
         this.miPropertyMove.Click += new System.EventHandler(this.miPropertyMove_Click);
         // 
         // toolStripSeparator13
         // 
         this.toolStripSeparator13.Name = "toolStripSeparator13";
         this.toolStripSeparator13.Size = new System.Drawing.Size(216, 6);
         // 
         // miPropertyImplementAsAttribute
         // 
         this.miPropertyImplementAsAttribute.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Attribute;
         this.miPropertyImplementAsAttribute.Name = "miPropertyImplementAsAttribute";
         this.miPropertyImplementAsAttribute.Size = new System.Drawing.Size(219, 22);
         this.miPropertyImplementAsAttribute.Text = "Implement as &Attribute...";
         this.miPropertyImplementAsAttribute.Click += new System.EventHandler(this.miPropertyImplementAsAttribute_Click);
         // 
         // miPropertyImplementAsAssociation
         // 
         this.miPropertyImplementAsAssociation.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Association;
         this.miPropertyImplementAsAssociation.Name = "miPropertyImplementAsAssociation";
         this.miPropertyImplementAsAssociation.Size = new System.Drawing.Size(219, 22);
         this.miPropertyImplementAsAssociation.Text = "Implement as A&ssociation...";
         this.miPropertyImplementAsAssociation.Click += new System.EventHandler(this.miPropertyImplementAsAssociation_Click);
         // 
         // toolStripSeparator14
         // 
         this.toolStripSeparator14.Name = "toolStripSeparator14";
         this.toolStripSeparator14.Size = new System.Drawing.Size(216, 6);
         // 
         // miPropertyShowRedefined
         // 
         this.miPropertyShowRedefined.Name = "miPropertyShowRedefined";
         this.miPropertyShowRedefined.Size = new System.Drawing.Size(219, 22);
         this.miPropertyShowRedefined.Text = "Show Rede&fined in Tree";
         this.miPropertyShowRedefined.Click += new System.EventHandler(this.miPropertyShowRedefined_Click);
         // 
         // miPropertyRedefine
         // 
         this.miPropertyRedefine.Name = "miPropertyRedefine";
         this.miPropertyRedefine.Size = new System.Drawing.Size(219, 22);
         this.miPropertyRedefine.Text = "&Redefine...";
         this.miPropertyRedefine.Click += new System.EventHandler(this.miPropertyRedefine_Click);
         // 
         // toolStripSeparator11
         // 
         this.toolStripSeparator11.Name = "toolStripSeparator11";
         this.toolStripSeparator11.Size = new System.Drawing.Size(216, 6);
         // 
         // miPropertyDelete
         // 
         this.miPropertyDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
         this.miPropertyDelete.Name = "miPropertyDelete";
         this.miPropertyDelete.Size = new System.Drawing.Size(219, 22);
         this.miPropertyDelete.Text = "&Delete";
         this.miPropertyDelete.Click += new System.EventHandler(this.miPropertyDelete_Click);
         // 
         // toolStripSeparator12
         // 
         this.toolStripSeparator12.Name = "toolStripSeparator12";
         this.toolStripSeparator12.Size = new System.Drawing.Size(216, 6);
         // 
         // miPropertyShowOwner
         // 
         this.miPropertyShowOwner.Name = "miPropertyShowOwner";
         this.miPropertyShowOwner.Size = new System.Drawing.Size(219, 22);
         this.miPropertyShowOwner.Text = "Sho&w Owner in Tree";
         this.miPropertyShowOwner.Click += new System.EventHandler(this.miPropertyShowOwner_Click);
         // 
         // miPropertyProperties
         // 
         this.miPropertyProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
         this.miPropertyProperties.Name = "miPropertyProperties";
         this.miPropertyProperties.Size = new System.Drawing.Size(219, 22);
         this.miPropertyProperties.Text = "&Properties";
         this.miPropertyProperties.Click += new System.EventHandler(this.miPropertyProperties_Click);
         // 
         // cxmuAttribute
         // 
         this.cxmuAttribute.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAttributeBookmark,
            this.toolStripSeparator26,
            this.miAttributeCopy,
            this.miAttributeMove,
            this.toolStripSeparator16,
            this.miAttributeShowRedefined,
            this.miAttributeRedefine,
            this.toolStripSeparator17,
            this.miAttributeDelete,
            this.toolStripSeparator18,
            this.miAttributeShowOwner,
            this.miAttributeProperties});
         this.cxmuAttribute.Name = "cxmuPackage";
         this.cxmuAttribute.Size = new System.Drawing.Size(197, 204);
         this.cxmuAttribute.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuAttribute_Opening);
         // 
         // miAttributeBookmark
         // 
         this.miAttributeBookmark.Name = "miAttributeBookmark";
         this.miAttributeBookmark.Size = new System.Drawing.Size(196, 22);
         this.miAttributeBookmark.Text = "&Bookmark";
         this.miAttributeBookmark.Click += new System.EventHandler(this.miAttributeBookmark_Click);
         // 
         // toolStripSeparator26
         // 
         this.toolStripSeparator26.Name = "toolStripSeparator26";
         this.toolStripSeparator26.Size = new System.Drawing.Size(193, 6);
         // 
         // miAttributeCopy
         // 
         this.miAttributeCopy.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Copy;
         this.miAttributeCopy.Name = "miAttributeCopy";
         this.miAttributeCopy.Size = new System.Drawing.Size(196, 22);
         this.miAttributeCopy.Text = "&Copy...";
         this.miAttributeCopy.Click += new System.EventHandler(this.miAttributeCopy_Click);
         // 
         // miAttributeMove
         // 
         this.miAttributeMove.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Move;
         this.miAttributeMove.Name = "miAttributeMove";
         this.miAttributeMove.Size = new System.Drawing.Size(196, 22);
         this.miAttributeMove.Text = "&Move...";
         this.miAttributeMove.Click += new System.EventHandler(this.miAttributeMove_Click);
         // 
         // toolStripSeparator16
         // 
         this.toolStripSeparator16.Name = "toolStripSeparator16";
         this.toolStripSeparator16.Size = new System.Drawing.Size(193, 6);
         // 
         // miAttributeShowRedefined
         // 
         this.miAttributeShowRedefined.Name = "miAttributeShowRedefined";
         this.miAttributeShowRedefined.Size = new System.Drawing.Size(196, 22);
         this.miAttributeShowRedefined.Text = "Show Rede&fined in Tree";
         this.miAttributeShowRedefined.Click += new System.EventHandler(this.miAttributeShowRedefined_Click);
         // 
         // miAttributeRedefine
         // 
         this.miAttributeRedefine.Name = "miAttributeRedefine";
         this.miAttributeRedefine.Size = new System.Drawing.Size(196, 22);
         this.miAttributeRedefine.Text = "&Redefine...";
         this.miAttributeRedefine.Click += new System.EventHandler(this.miAttributeRedefine_Click);
         // 
         // toolStripSeparator17
         // 
         this.toolStripSeparator17.Name = "toolStripSeparator17";
         this.toolStripSeparator17.Size = new System.Drawing.Size(193, 6);
         // 
         // miAttributeDelete
         // 
         this.miAttributeDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
         this.miAttributeDelete.Name = "miAttributeDelete";
         this.miAttributeDelete.Size = new System.Drawing.Size(196, 22);
         this.miAttributeDelete.Text = "&Delete";
         this.miAttributeDelete.Click += new System.EventHandler(this.miAttributeDelete_Click);
         // 
         // toolStripSeparator18
         // 
         this.toolStripSeparator18.Name = "toolStripSeparator18";
         this.toolStripSeparator18.Size = new System.Drawing.Size(193, 6);
         // 
         // miAttributeShowOwner
         // 
         this.miAttributeShowOwner.Name = "miAttributeShowOwner";
         this.miAttributeShowOwner.Size = new System.Drawing.Size(196, 22);
         this.miAttributeShowOwner.Text = "Sho&w Owner in Tree";
         this.miAttributeShowOwner.Click += new System.EventHandler(this.miAttributeShowOwner_Click);
         // 
         // miAttributeProperties
         // 
         this.miAttributeProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
         this.miAttributeProperties.Name = "miAttributeProperties";
         this.miAttributeProperties.Size = new System.Drawing.Size(196, 22);
         this.miAttributeProperties.Text = "&Properties";
         this.miAttributeProperties.Click += new System.EventHandler(this.miAttributeProperties_Click);
         // 
         // cxmuSemiAssociation
         // 
         this.cxmuSemiAssociation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSemiAssociationBookmark,
            this.toolStripSeparator27,
            this.miSemiAssociationCopy,
            this.miSemiAssociationMove,
            this.toolStripSeparator15,
            this.miSemiAssociationShowRedefined,
            this.miSemiAssociationRedefine,
            this.toolStripSeparator19,
            this.miSemiAssociationDelete,
            this.toolStripSeparator20,
            this.miSemiAssociationShowOwner,
            this.miSemiAssociationProperties});
         this.cxmuSemiAssociation.Name = "cxmuPackage";
         this.cxmuSemiAssociation.Size = new System.Drawing.Size(197, 204);
         this.cxmuSemiAssociation.Opening += new System.ComponentModel.CancelEventHandler(this.cxmuSemiAssociation_Opening);
         // 
         // miSemiAssociationBookmark
         // 
         this.miSemiAssociationBookmark.Name = "miSemiAssociationBookmark";
         this.miSemiAssociationBookmark.Size = new System.Drawing.Size(196, 22);
         this.miSemiAssociationBookmark.Text = "&Bookmark";
         this.miSemiAssociationBookmark.Click += new System.EventHandler(this.miSemiAssociationBookmark_Click);
         // 
         // toolStripSeparator27
         // 
         this.toolStripSeparator27.Name = "toolStripSeparator27";
         this.toolStripSeparator27.Size = new System.Drawing.Size(193, 6);
         // 
         // miSemiAssociationCopy
         // 
         this.miSemiAssociationCopy.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Copy;
         this.miSemiAssociationCopy.Name = "miSemiAssociationCopy";
         this.miSemiAssociationCopy.Size = new System.Drawing.Size(196, 22);
         this.miSemiAssociationCopy.Text = "&Copy...";
         this.miSemiAssociationCopy.Click += new System.EventHandler(this.miSemiAssociationCopy_Click);
         // 
         // miSemiAssociationMove
         // 
         this.miSemiAssociationMove.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Move;
         this.miSemiAssociationMove.Name = "miSemiAssociationMove";
         this.miSemiAssociationMove.Size = new System.Drawing.Size(196, 22);
         this.miSemiAssociationMove.Text = "&Move...";
         this.miSemiAssociationMove.Click += new System.EventHandler(this.miSemiAssociationMove_Click);
         // 
         // toolStripSeparator15
         // 
         this.toolStripSeparator15.Name = "toolStripSeparator15";
         this.toolStripSeparator15.Size = new System.Drawing.Size(193, 6);
         // 
         // miSemiAssociationShowRedefined
         // 
         this.miSemiAssociationShowRedefined.Name = "miSemiAssociationShowRedefined";
         this.miSemiAssociationShowRedefined.Size = new System.Drawing.Size(196, 22);
         this.miSemiAssociationShowRedefined.Text = "Show Rede&fined in Tree";
         this.miSemiAssociationShowRedefined.Click += new System.EventHandler(this.miSemiAssociationShowRedefined_Click);
         // 
         // miSemiAssociationRedefine
         // 
         this.miSemiAssociationRedefine.Name = "miSemiAssociationRedefine";
         this.miSemiAssociationRedefine.Size = new System.Drawing.Size(196, 22);
         this.miSemiAssociationRedefine.Text = "&Redefine...";
         this.miSemiAssociationRedefine.Click += new System.EventHandler(this.miSemiAssociationRedefine_Click);
         // 
         // toolStripSeparator19
         // 
         this.toolStripSeparator19.Name = "toolStripSeparator19";
         this.toolStripSeparator19.Size = new System.Drawing.Size(193, 6);
         // 
         // miSemiAssociationDelete
         // 
         this.miSemiAssociationDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
         this.miSemiAssociationDelete.Name = "miSemiAssociationDelete";
         this.miSemiAssociationDelete.Size = new System.Drawing.Size(196, 22);
         this.miSemiAssociationDelete.Text = "&Delete";
         this.miSemiAssociationDelete.Click += new System.EventHandler(this.miSemiAssociationDelete_Click);
         // 
         // toolStripSeparator20
         // 
         this.toolStripSeparator20.Name = "toolStripSeparator20";
         this.toolStripSeparator20.Size = new System.Drawing.Size(193, 6);
         // 
         // miSemiAssociationShowOwner
         // 
         this.miSemiAssociationShowOwner.Name = "miSemiAssociationShowOwner";
         this.miSemiAssociationShowOwner.Size = new System.Drawing.Size(196, 22);
         this.miSemiAssociationShowOwner.Text = "Sho&w Owner in Tree";
         this.miSemiAssociationShowOwner.Click += new System.EventHandler(this.miSemiAssociationShowOwner_Click);
         // 
         // miSemiAssociationProperties
         // 
         this.miSemiAssociationProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
         this.miSemiAssociationProperties.Name = "miSemiAssociationProperties";
         this.miSemiAssociationProperties.Size = new System.Drawing.Size(196, 22);
         this.miSemiAssociationProperties.Text = "&Properties";
         this.miSemiAssociationProperties.Click += new System.EventHandler(this.miSemiAssociationProperties_Click);
         // 
         // WndTypeModel
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(505, 345);
         this.Controls.Add(this.tsMain2);
         this.Controls.Add(this.musMain2);
         this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
         this.Name = "WndTypeModel";
         this.Text = "(WndTypeModel)";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WndTypeModel_FormClosing);
         this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.WndTypeModel_HelpRequested);
         this.Controls.SetChildIndex(this.splMain, 0);
         this.Controls.SetChildIndex(this.musMain2, 0);
         this.Controls.SetChildIndex(this.tsMain2, 0);
         this.splMain.Panel1.ResumeLayout(false);
         this.splMain.Panel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
         this.splMain.ResumeLayout(false);
         this.musMain2.ResumeLayout(false);
         this.musMain2.PerformLayout();
         this.tsMain2.ResumeLayout(false);
         this.tsMain2.PerformLayout();
         this.cxmuPackage.ResumeLayout(false);
         this.cxmuEnumeratedType.ResumeLayout(false);
         this.cxmuEnumeratedItem.ResumeLayout(false);
         this.cxmuClass.ResumeLayout(false);
         this.cxmuProperty.ResumeLayout(false);
         this.cxmuAttribute.ResumeLayout(false);
         this.cxmuSemiAssociation.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
#endregion
  }
}
