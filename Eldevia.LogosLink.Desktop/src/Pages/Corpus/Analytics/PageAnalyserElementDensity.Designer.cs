using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.Utils;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	partial class PageAnalyserElementDensity
	{
		private IContainer components;
		private TabControl tabMain;
		private TabPage tapOntologies;
		private TabPage tapArgumentationModels;
		private TabPage tapAgencyModels;
		private TabPage tapAggregated;
		private Panel paOntologies;
		private Panel paArgumentationModels;
		private Panel paAgencyModels;
		private Label label4;
		private Label laOntologyCount;
		private Label label1;
		private Label laArgumentationModelCount;
		private Label label2;
		private Label laAgencyModelCount;
		private TreeList tlOntologies;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcElementKind;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCount;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerSentence;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerWord;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerNSWord;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerCharacter;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerWFCharacter;
		private TreeList tlArgumentationModels;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
		private TreeList tlAggregated;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
		private TreeList tlAgencyModels;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components is not null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			tabMain = new TabControl();
			tapOntologies = new TabPage();
			paOntologies = new Panel();
			tlOntologies = new TreeList();
			tlcElementKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcPerSentence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcPerWord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcPerNSWord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcPerCharacter = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlcPerWFCharacter = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			label4 = new Label();
			laOntologyCount = new Label();
			tapArgumentationModels = new TabPage();
			paArgumentationModels = new Panel();
			tlArgumentationModels = new TreeList();
			treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			label1 = new Label();
			laArgumentationModelCount = new Label();
			tapAgencyModels = new TabPage();
			paAgencyModels = new Panel();
			label2 = new Label();
			laAgencyModelCount = new Label();
			tapAggregated = new TabPage();
			tlAggregated = new TreeList();
			treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			tlAgencyModels = new TreeList();
			treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((ISupportInitialize)pupSecondaryParameters).BeginInit();
			((ISupportInitialize)bmanMain).BeginInit();
			paResults.SuspendLayout();
			tabMain.SuspendLayout();
			tapOntologies.SuspendLayout();
			paOntologies.SuspendLayout();
			((ISupportInitialize)tlOntologies).BeginInit();
			tapArgumentationModels.SuspendLayout();
			paArgumentationModels.SuspendLayout();
			((ISupportInitialize)tlArgumentationModels).BeginInit();
			tapAgencyModels.SuspendLayout();
			paAgencyModels.SuspendLayout();
			tapAggregated.SuspendLayout();
			((ISupportInitialize)tlAggregated).BeginInit();
			((ISupportInitialize)tlAgencyModels).BeginInit();
			SuspendLayout();
			// 
			// paResults
			// 
			paResults.Controls.Add(tabMain);
			paResults.Controls.SetChildIndex(tabMain, 0);
			paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
			// 
			// tabMain
			// 
			tabMain.Controls.Add(tapOntologies);
			tabMain.Controls.Add(tapArgumentationModels);
			tabMain.Controls.Add(tapAgencyModels);
			tabMain.Controls.Add(tapAggregated);
			tabMain.Dock = DockStyle.Fill;
			tabMain.Location = new Point(0, 0);
			tabMain.Name = "tabMain";
			tabMain.SelectedIndex = 0;
			tabMain.Size = new Size(794, 515);
			tabMain.TabIndex = 0;
			// 
			// tapOntologies
			// 
			tapOntologies.Controls.Add(paOntologies);
			tapOntologies.Location = new Point(4, 24);
			tapOntologies.Name = "tapOntologies";
			tapOntologies.Padding = new Padding(3);
			tapOntologies.Size = new Size(786, 487);
			tapOntologies.TabIndex = 0;
			tapOntologies.Text = "Ontologies";
			tapOntologies.UseVisualStyleBackColor = true;
			// 
			// paOntologies
			// 
			paOntologies.Controls.Add(tlOntologies);
			paOntologies.Controls.Add(label4);
			paOntologies.Controls.Add(laOntologyCount);
			paOntologies.Dock = DockStyle.Fill;
			paOntologies.Location = new Point(3, 3);
			paOntologies.Name = "paOntologies";
			paOntologies.Size = new Size(780, 481);
			paOntologies.TabIndex = 0;
			// 
			// tlOntologies
			// 
			tlOntologies.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tlOntologies.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcElementKind, tlcCount, tlcPerSentence, tlcPerWord, tlcPerNSWord, tlcPerCharacter, tlcPerWFCharacter });
			tlOntologies.Location = new Point(0, 18);
			tlOntologies.MenuManager = bmanMain;
			tlOntologies.Name = "tlOntologies";
			tlOntologies.OptionsBehavior.AllowExpandOnDblClick = false;
			tlOntologies.OptionsBehavior.Editable = false;
			tlOntologies.Size = new Size(780, 463);
			tlOntologies.TabIndex = 4;
			// 
			// tlcElementKind
			// 
			tlcElementKind.Caption = "Element kind";
			tlcElementKind.FieldName = "Element kind";
			tlcElementKind.Name = "tlcElementKind";
			tlcElementKind.Visible = true;
			tlcElementKind.VisibleIndex = 0;
			// 
			// tlcCount
			// 
			tlcCount.AppearanceCell.Options.UseTextOptions = true;
			tlcCount.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			tlcCount.AppearanceHeader.Options.UseTextOptions = true;
			tlcCount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			tlcCount.Caption = "Count";
			tlcCount.FieldName = "Count";
			tlcCount.Format.FormatString = "N0";
			tlcCount.Format.FormatType = FormatType.Numeric;
			tlcCount.Name = "tlcCount";
			tlcCount.Visible = true;
			tlcCount.VisibleIndex = 1;
			// 
			// tlcPerSentence
			// 
			tlcPerSentence.AppearanceCell.Options.UseTextOptions = true;
			tlcPerSentence.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerSentence.AppearanceHeader.Options.UseTextOptions = true;
			tlcPerSentence.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerSentence.Caption = "Per sentence";
			tlcPerSentence.FieldName = "Per sentence";
			tlcPerSentence.Format.FormatString = "N4";
			tlcPerSentence.Format.FormatType = FormatType.Numeric;
			tlcPerSentence.Name = "tlcPerSentence";
			tlcPerSentence.Visible = true;
			tlcPerSentence.VisibleIndex = 2;
			// 
			// tlcPerWord
			// 
			tlcPerWord.AppearanceCell.Options.UseTextOptions = true;
			tlcPerWord.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerWord.AppearanceHeader.Options.UseTextOptions = true;
			tlcPerWord.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerWord.Caption = "Per word";
			tlcPerWord.FieldName = "Per word";
			tlcPerWord.Format.FormatString = "N4";
			tlcPerWord.Format.FormatType = FormatType.Numeric;
			tlcPerWord.Name = "tlcPerWord";
			tlcPerWord.Visible = true;
			tlcPerWord.VisibleIndex = 3;
			// 
			// tlcPerNSWord
			// 
			tlcPerNSWord.AppearanceCell.Options.UseTextOptions = true;
			tlcPerNSWord.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerNSWord.AppearanceHeader.Options.UseTextOptions = true;
			tlcPerNSWord.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerNSWord.Caption = "Per NS word";
			tlcPerNSWord.FieldName = "Per NS word";
			tlcPerNSWord.Format.FormatString = "N4";
			tlcPerNSWord.Format.FormatType = FormatType.Numeric;
			tlcPerNSWord.Name = "tlcPerNSWord";
			tlcPerNSWord.Visible = true;
			tlcPerNSWord.VisibleIndex = 4;
			// 
			// tlcPerCharacter
			// 
			tlcPerCharacter.AppearanceCell.Options.UseTextOptions = true;
			tlcPerCharacter.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerCharacter.AppearanceHeader.Options.UseTextOptions = true;
			tlcPerCharacter.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerCharacter.Caption = "Per char";
			tlcPerCharacter.FieldName = "Per char";
			tlcPerCharacter.Format.FormatString = "N4";
			tlcPerCharacter.Format.FormatType = FormatType.Numeric;
			tlcPerCharacter.Name = "tlcPerCharacter";
			tlcPerCharacter.Visible = true;
			tlcPerCharacter.VisibleIndex = 5;
			// 
			// tlcPerWFCharacter
			// 
			tlcPerWFCharacter.AppearanceCell.Options.UseTextOptions = true;
			tlcPerWFCharacter.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerWFCharacter.AppearanceHeader.Options.UseTextOptions = true;
			tlcPerWFCharacter.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			tlcPerWFCharacter.Caption = "Per WF char";
			tlcPerWFCharacter.FieldName = "Per WF char";
			tlcPerWFCharacter.Format.FormatString = "N4";
			tlcPerWFCharacter.Format.FormatType = FormatType.Numeric;
			tlcPerWFCharacter.Name = "tlcPerWFCharacter";
			tlcPerWFCharacter.Visible = true;
			tlcPerWFCharacter.VisibleIndex = 6;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(3, 0);
			label4.Name = "label4";
			label4.Size = new Size(43, 15);
			label4.TabIndex = 2;
			label4.Text = "Count:";
			// 
			// laOntologyCount
			// 
			laOntologyCount.AutoSize = true;
			laOntologyCount.Location = new Point(52, 0);
			laOntologyCount.Name = "laOntologyCount";
			laOntologyCount.Size = new Size(57, 15);
			laOntologyCount.TabIndex = 3;
			laOntologyCount.Text = "(laCount)";
			// 
			// tapArgumentationModels
			// 
			tapArgumentationModels.Controls.Add(paArgumentationModels);
			tapArgumentationModels.Location = new Point(4, 24);
			tapArgumentationModels.Name = "tapArgumentationModels";
			tapArgumentationModels.Padding = new Padding(3);
			tapArgumentationModels.Size = new Size(786, 487);
			tapArgumentationModels.TabIndex = 1;
			tapArgumentationModels.Text = "Argumentation models";
			tapArgumentationModels.UseVisualStyleBackColor = true;
			// 
			// paArgumentationModels
			// 
			paArgumentationModels.Controls.Add(tlArgumentationModels);
			paArgumentationModels.Controls.Add(label1);
			paArgumentationModels.Controls.Add(laArgumentationModelCount);
			paArgumentationModels.Dock = DockStyle.Fill;
			paArgumentationModels.Location = new Point(3, 3);
			paArgumentationModels.Name = "paArgumentationModels";
			paArgumentationModels.Size = new Size(780, 481);
			paArgumentationModels.TabIndex = 1;
			// 
			// tlArgumentationModels
			// 
			tlArgumentationModels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tlArgumentationModels.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn4, treeListColumn5, treeListColumn6, treeListColumn7 });
			tlArgumentationModels.Location = new Point(0, 18);
			tlArgumentationModels.MenuManager = bmanMain;
			tlArgumentationModels.Name = "tlArgumentationModels";
			tlArgumentationModels.OptionsBehavior.AllowExpandOnDblClick = false;
			tlArgumentationModels.OptionsBehavior.Editable = false;
			tlArgumentationModels.Size = new Size(780, 463);
			tlArgumentationModels.TabIndex = 4;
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
			treeListColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn2.Caption = "Count";
			treeListColumn2.FieldName = "Count";
			treeListColumn2.Format.FormatString = "N0";
			treeListColumn2.Format.FormatType = FormatType.Numeric;
			treeListColumn2.Name = "treeListColumn2";
			treeListColumn2.Visible = true;
			treeListColumn2.VisibleIndex = 1;
			// 
			// treeListColumn3
			// 
			treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn3.Caption = "Per sentence";
			treeListColumn3.FieldName = "Per sentence";
			treeListColumn3.Format.FormatString = "N4";
			treeListColumn3.Format.FormatType = FormatType.Numeric;
			treeListColumn3.Name = "treeListColumn3";
			treeListColumn3.Visible = true;
			treeListColumn3.VisibleIndex = 2;
			// 
			// treeListColumn4
			// 
			treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn4.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn4.Caption = "Per word";
			treeListColumn4.FieldName = "Per word";
			treeListColumn4.Format.FormatString = "N4";
			treeListColumn4.Format.FormatType = FormatType.Numeric;
			treeListColumn4.Name = "treeListColumn4";
			treeListColumn4.Visible = true;
			treeListColumn4.VisibleIndex = 3;
			// 
			// treeListColumn5
			// 
			treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn5.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn5.Caption = "Per NS word";
			treeListColumn5.FieldName = "Per NS word";
			treeListColumn5.Format.FormatString = "N4";
			treeListColumn5.Format.FormatType = FormatType.Numeric;
			treeListColumn5.Name = "treeListColumn5";
			treeListColumn5.Visible = true;
			treeListColumn5.VisibleIndex = 4;
			// 
			// treeListColumn6
			// 
			treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn6.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn6.Caption = "Per char";
			treeListColumn6.FieldName = "Per char";
			treeListColumn6.Format.FormatString = "N4";
			treeListColumn6.Format.FormatType = FormatType.Numeric;
			treeListColumn6.Name = "treeListColumn6";
			treeListColumn6.Visible = true;
			treeListColumn6.VisibleIndex = 5;
			// 
			// treeListColumn7
			// 
			treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn7.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn7.Caption = "Per WF char";
			treeListColumn7.FieldName = "Per WF char";
			treeListColumn7.Format.FormatString = "N4";
			treeListColumn7.Format.FormatType = FormatType.Numeric;
			treeListColumn7.Name = "treeListColumn7";
			treeListColumn7.Visible = true;
			treeListColumn7.VisibleIndex = 6;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(3, 0);
			label1.Name = "label1";
			label1.Size = new Size(43, 15);
			label1.TabIndex = 2;
			label1.Text = "Count:";
			// 
			// laArgumentationModelCount
			// 
			laArgumentationModelCount.AutoSize = true;
			laArgumentationModelCount.Location = new Point(52, 0);
			laArgumentationModelCount.Name = "laArgumentationModelCount";
			laArgumentationModelCount.Size = new Size(57, 15);
			laArgumentationModelCount.TabIndex = 3;
			laArgumentationModelCount.Text = "(laCount)";
			// 
			// tapAgencyModels
			// 
			tapAgencyModels.Controls.Add(paAgencyModels);
			tapAgencyModels.Location = new Point(4, 24);
			tapAgencyModels.Name = "tapAgencyModels";
			tapAgencyModels.Padding = new Padding(3);
			tapAgencyModels.Size = new Size(786, 487);
			tapAgencyModels.TabIndex = 2;
			tapAgencyModels.Text = "Agency models";
			tapAgencyModels.UseVisualStyleBackColor = true;
			// 
			// paAgencyModels
			// 
			paAgencyModels.Controls.Add(tlAgencyModels);
			paAgencyModels.Controls.Add(label2);
			paAgencyModels.Controls.Add(laAgencyModelCount);
			paAgencyModels.Dock = DockStyle.Fill;
			paAgencyModels.Location = new Point(3, 3);
			paAgencyModels.Name = "paAgencyModels";
			paAgencyModels.Size = new Size(780, 481);
			paAgencyModels.TabIndex = 1;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(3, 0);
			label2.Name = "label2";
			label2.Size = new Size(43, 15);
			label2.TabIndex = 2;
			label2.Text = "Count:";
			// 
			// laAgencyModelCount
			// 
			laAgencyModelCount.AutoSize = true;
			laAgencyModelCount.Location = new Point(52, 0);
			laAgencyModelCount.Name = "laAgencyModelCount";
			laAgencyModelCount.Size = new Size(57, 15);
			laAgencyModelCount.TabIndex = 3;
			laAgencyModelCount.Text = "(laCount)";
			// 
			// tapAggregated
			// 
			tapAggregated.Controls.Add(tlAggregated);
			tapAggregated.Location = new Point(4, 24);
			tapAggregated.Name = "tapAggregated";
			tapAggregated.Padding = new Padding(3);
			tapAggregated.Size = new Size(786, 487);
			tapAggregated.TabIndex = 3;
			tapAggregated.Text = "Aggregated";
			tapAggregated.UseVisualStyleBackColor = true;
			// 
			// tlAggregated
			// 
			tlAggregated.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn15, treeListColumn16, treeListColumn17, treeListColumn18, treeListColumn19, treeListColumn20, treeListColumn21 });
			tlAggregated.Dock = DockStyle.Fill;
			tlAggregated.Location = new Point(3, 3);
			tlAggregated.MenuManager = bmanMain;
			tlAggregated.Name = "tlAggregated";
			tlAggregated.OptionsBehavior.AllowExpandOnDblClick = false;
			tlAggregated.OptionsBehavior.Editable = false;
			tlAggregated.Size = new Size(780, 481);
			tlAggregated.TabIndex = 5;
			// 
			// treeListColumn15
			// 
			treeListColumn15.Caption = "Element kind";
			treeListColumn15.FieldName = "Element kind";
			treeListColumn15.Name = "treeListColumn15";
			treeListColumn15.Visible = true;
			treeListColumn15.VisibleIndex = 0;
			// 
			// treeListColumn16
			// 
			treeListColumn16.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn16.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn16.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn16.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn16.Caption = "Count";
			treeListColumn16.FieldName = "Count";
			treeListColumn16.Format.FormatString = "N0";
			treeListColumn16.Format.FormatType = FormatType.Numeric;
			treeListColumn16.Name = "treeListColumn16";
			treeListColumn16.Visible = true;
			treeListColumn16.VisibleIndex = 1;
			// 
			// treeListColumn17
			// 
			treeListColumn17.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn17.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn17.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn17.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn17.Caption = "Per sentence";
			treeListColumn17.FieldName = "Per sentence";
			treeListColumn17.Format.FormatString = "N4";
			treeListColumn17.Format.FormatType = FormatType.Numeric;
			treeListColumn17.Name = "treeListColumn17";
			treeListColumn17.Visible = true;
			treeListColumn17.VisibleIndex = 2;
			// 
			// treeListColumn18
			// 
			treeListColumn18.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn18.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn18.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn18.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn18.Caption = "Per word";
			treeListColumn18.FieldName = "Per word";
			treeListColumn18.Format.FormatString = "N4";
			treeListColumn18.Format.FormatType = FormatType.Numeric;
			treeListColumn18.Name = "treeListColumn18";
			treeListColumn18.Visible = true;
			treeListColumn18.VisibleIndex = 3;
			// 
			// treeListColumn19
			// 
			treeListColumn19.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn19.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn19.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn19.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn19.Caption = "Per NS word";
			treeListColumn19.FieldName = "Per NS word";
			treeListColumn19.Format.FormatString = "N4";
			treeListColumn19.Format.FormatType = FormatType.Numeric;
			treeListColumn19.Name = "treeListColumn19";
			treeListColumn19.Visible = true;
			treeListColumn19.VisibleIndex = 4;
			// 
			// treeListColumn20
			// 
			treeListColumn20.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn20.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn20.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn20.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn20.Caption = "Per char";
			treeListColumn20.FieldName = "Per char";
			treeListColumn20.Format.FormatString = "N4";
			treeListColumn20.Format.FormatType = FormatType.Numeric;
			treeListColumn20.Name = "treeListColumn20";
			treeListColumn20.Visible = true;
			treeListColumn20.VisibleIndex = 5;
			// 
			// treeListColumn21
			// 
			treeListColumn21.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn21.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn21.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn21.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn21.Caption = "Per WF char";
			treeListColumn21.FieldName = "Per WF char";
			treeListColumn21.Format.FormatString = "N4";
			treeListColumn21.Format.FormatType = FormatType.Numeric;
			treeListColumn21.Name = "treeListColumn21";
			treeListColumn21.Visible = true;
			treeListColumn21.VisibleIndex = 6;
			// 
			// tlAgencyModels
			// 
			tlAgencyModels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tlAgencyModels.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn8, treeListColumn9, treeListColumn10, treeListColumn11, treeListColumn12, treeListColumn13, treeListColumn14 });
			tlAgencyModels.Location = new Point(0, 18);
			tlAgencyModels.MenuManager = bmanMain;
			tlAgencyModels.Name = "tlAgencyModels";
			tlAgencyModels.OptionsBehavior.AllowExpandOnDblClick = false;
			tlAgencyModels.OptionsBehavior.Editable = false;
			tlAgencyModels.Size = new Size(780, 463);
			tlAgencyModels.TabIndex = 4;
			// 
			// treeListColumn8
			// 
			treeListColumn8.Caption = "Element kind";
			treeListColumn8.FieldName = "Element kind";
			treeListColumn8.Name = "treeListColumn8";
			treeListColumn8.Visible = true;
			treeListColumn8.VisibleIndex = 0;
			// 
			// treeListColumn9
			// 
			treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn9.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn9.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn9.Caption = "Count";
			treeListColumn9.FieldName = "Count";
			treeListColumn9.Format.FormatString = "N0";
			treeListColumn9.Format.FormatType = FormatType.Numeric;
			treeListColumn9.Name = "treeListColumn9";
			treeListColumn9.Visible = true;
			treeListColumn9.VisibleIndex = 1;
			// 
			// treeListColumn10
			// 
			treeListColumn10.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn10.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn10.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn10.Caption = "Per sentence";
			treeListColumn10.FieldName = "Per sentence";
			treeListColumn10.Format.FormatString = "N4";
			treeListColumn10.Format.FormatType = FormatType.Numeric;
			treeListColumn10.Name = "treeListColumn10";
			treeListColumn10.Visible = true;
			treeListColumn10.VisibleIndex = 2;
			// 
			// treeListColumn11
			// 
			treeListColumn11.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn11.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn11.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn11.Caption = "Per word";
			treeListColumn11.FieldName = "Per word";
			treeListColumn11.Format.FormatString = "N4";
			treeListColumn11.Format.FormatType = FormatType.Numeric;
			treeListColumn11.Name = "treeListColumn11";
			treeListColumn11.Visible = true;
			treeListColumn11.VisibleIndex = 3;
			// 
			// treeListColumn12
			// 
			treeListColumn12.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn12.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn12.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn12.Caption = "Per NS word";
			treeListColumn12.FieldName = "Per NS word";
			treeListColumn12.Format.FormatString = "N4";
			treeListColumn12.Format.FormatType = FormatType.Numeric;
			treeListColumn12.Name = "treeListColumn12";
			treeListColumn12.Visible = true;
			treeListColumn12.VisibleIndex = 4;
			// 
			// treeListColumn13
			// 
			treeListColumn13.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn13.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn13.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn13.Caption = "Per char";
			treeListColumn13.FieldName = "Per char";
			treeListColumn13.Format.FormatString = "N4";
			treeListColumn13.Format.FormatType = FormatType.Numeric;
			treeListColumn13.Name = "treeListColumn13";
			treeListColumn13.Visible = true;
			treeListColumn13.VisibleIndex = 5;
			// 
			// treeListColumn14
			// 
			treeListColumn14.AppearanceCell.Options.UseTextOptions = true;
			treeListColumn14.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn14.AppearanceHeader.Options.UseTextOptions = true;
			treeListColumn14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			treeListColumn14.Caption = "Per WF char";
			treeListColumn14.FieldName = "Per WF char";
			treeListColumn14.Format.FormatString = "N4";
			treeListColumn14.Format.FormatType = FormatType.Numeric;
			treeListColumn14.Name = "treeListColumn14";
			treeListColumn14.Visible = true;
			treeListColumn14.VisibleIndex = 6;
			// 
			// PageAnalyserElementDensity
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "PageAnalyserElementDensity";
			((ISupportInitialize)pupSecondaryParameters).EndInit();
			((ISupportInitialize)bmanMain).EndInit();
			paResults.ResumeLayout(false);
			tabMain.ResumeLayout(false);
			tapOntologies.ResumeLayout(false);
			paOntologies.ResumeLayout(false);
			paOntologies.PerformLayout();
			((ISupportInitialize)tlOntologies).EndInit();
			tapArgumentationModels.ResumeLayout(false);
			paArgumentationModels.ResumeLayout(false);
			paArgumentationModels.PerformLayout();
			((ISupportInitialize)tlArgumentationModels).EndInit();
			tapAgencyModels.ResumeLayout(false);
			paAgencyModels.ResumeLayout(false);
			paAgencyModels.PerformLayout();
			tapAggregated.ResumeLayout(false);
			((ISupportInitialize)tlAggregated).EndInit();
			((ISupportInitialize)tlAgencyModels).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
