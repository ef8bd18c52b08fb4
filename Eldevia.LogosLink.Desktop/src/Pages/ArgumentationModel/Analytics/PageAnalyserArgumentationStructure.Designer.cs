#nullable disable

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    internal partial class PageAnalyserArgumentationStructure
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splPropositions = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.paPropositions = new System.Windows.Forms.Panel();
            this.laPropositionCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.laFinalThesisPropositionPercent = new System.Windows.Forms.Label();
            this.laFinalThesisPropositionCount = new System.Windows.Forms.Label();
            this.laKeyFoundationPropositionPercent = new System.Windows.Forms.Label();
            this.laKeyFoundationPropositionCount = new System.Windows.Forms.Label();
            this.laUnsupportedPropositionPercent = new System.Windows.Forms.Label();
            this.laPropositionAvgFoundation = new System.Windows.Forms.Label();
            this.laPropositionAvgContentiousness = new System.Windows.Forms.Label();
            this.laPropositionAvgAttack = new System.Windows.Forms.Label();
            this.laPropositionAvgCogency = new System.Windows.Forms.Label();
            this.laPropositionAvgSupport = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.laUnsupportedPropositionCount = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPropositions = new System.Windows.Forms.TabControl();
            this.tapAllPropositions = new System.Windows.Forms.TabPage();
            this.lvAllPropositions = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chAllKey = new System.Windows.Forms.ColumnHeader();
            this.chAllContent = new System.Windows.Forms.ColumnHeader();
            this.chAllSpeaker = new System.Windows.Forms.ColumnHeader();
            this.chAllArgumentationRole = new System.Windows.Forms.ColumnHeader();
            this.chAllSupport = new System.Windows.Forms.ColumnHeader();
            this.chAllSupportRelative = new System.Windows.Forms.ColumnHeader();
            this.chAllAttack = new System.Windows.Forms.ColumnHeader();
            this.chAllAttackRelative = new System.Windows.Forms.ColumnHeader();
            this.chAllCogency = new System.Windows.Forms.ColumnHeader();
            this.chAllCogencyRelative = new System.Windows.Forms.ColumnHeader();
            this.chAllFoundation = new System.Windows.Forms.ColumnHeader();
            this.chAllFoundationRelative = new System.Windows.Forms.ColumnHeader();
            this.chAllContentiousness = new System.Windows.Forms.ColumnHeader();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tapGroupedPropositions = new System.Windows.Forms.TabPage();
            this.tlpGroupedPropositions = new System.Windows.Forms.TableLayoutPanel();
            this.paFinalThesisPropositions = new System.Windows.Forms.Panel();
            this.lvFinalThesisPropositions = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chFinalThesesKey = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesContent = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesSpeaker = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesSupport = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesSupportRelative = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesAttack = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesAttackRelative = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesCogency = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesCogencyRelative = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesFoundation = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesFoundationRelative = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesContentiousness = new System.Windows.Forms.ColumnHeader();
            this.label13 = new System.Windows.Forms.Label();
            this.paUnsupportedPropositions = new System.Windows.Forms.Panel();
            this.lvUnsupportedPropositions = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chUnsupportedKey = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedContent = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedSpeaker = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedSupport = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedSupportRelative = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedAttack = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedAttackRelative = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedCogency = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedCogencyRelative = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedFoundation = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedFoundationRelative = new System.Windows.Forms.ColumnHeader();
            this.chUnsupportedContentiousness = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.paKeyFoundationPropositions = new System.Windows.Forms.Panel();
            this.lvKeyFoundationPropositions = new Eldevia.Basics.WinForms.Controls.BetterListView();
            this.chKeyFoundationsKey = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsContent = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsSpeaker = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsSupport = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsSupportRelative = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsAttack = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsAttackRelative = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsCogency = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsCogencyRelative = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsFoundation = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsFoundationRelative = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsContentiousness = new System.Windows.Forms.ColumnHeader();
            this.label7 = new System.Windows.Forms.Label();
            this.diagedPropositions = new Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation.ArgumentationStructureDiagramEditor();
            this.tsMain3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuNav = new System.Windows.Forms.ToolStripButton();
            this.nudContentiousnessExponent = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tapPropositions = new System.Windows.Forms.TabPage();
            this.tapThemes = new System.Windows.Forms.TabPage();
            this.paThemes = new System.Windows.Forms.Panel();
            this.laThemeCount = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.laFinalThesisThemePercent = new System.Windows.Forms.Label();
            this.laFinalThesisThemeCount = new System.Windows.Forms.Label();
            this.laKeyFoundationThemePercent = new System.Windows.Forms.Label();
            this.laKeyFoundationThemeCount = new System.Windows.Forms.Label();
            this.laUnsupportedThemePercent = new System.Windows.Forms.Label();
            this.laThemeAvgFoundation = new System.Windows.Forms.Label();
            this.laThemeAvgContentiousness = new System.Windows.Forms.Label();
            this.laThemeAvgAttack = new System.Windows.Forms.Label();
            this.laThemeAvgCogency = new System.Windows.Forms.Label();
            this.laThemeAvgSupport = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.laUnsupportedThemeCount = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.tabThemes = new System.Windows.Forms.TabControl();
            this.tapAllThemes = new System.Windows.Forms.TabPage();
            this.tlAllThemes = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn31 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn32 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn33 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn34 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn35 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn36 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn37 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn38 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn39 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn40 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tapGroupedThemes = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.paFinalThesisThemes = new System.Windows.Forms.Panel();
            this.tlFinalThesisThemes = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn41 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn42 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn43 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn44 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn45 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn46 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn47 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn48 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn49 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn50 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label47 = new System.Windows.Forms.Label();
            this.paUnsupportedThemes = new System.Windows.Forms.Panel();
            this.tlUnsupportedThemes = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn51 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn52 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn53 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn54 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn55 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn56 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn57 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn58 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn59 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn60 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label48 = new System.Windows.Forms.Label();
            this.paKeyFoundationThemes = new System.Windows.Forms.Panel();
            this.tlKeyFoundationThemes = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn61 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn62 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn63 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn64 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn65 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn66 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn67 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn68 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn69 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn70 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label49 = new System.Windows.Forms.Label();
            this.tapPositions = new System.Windows.Forms.TabPage();
            this.paPositions = new System.Windows.Forms.Panel();
            this.laPositionCount = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.laFinalThesisPositionPercent = new System.Windows.Forms.Label();
            this.laFinalThesisPositionCount = new System.Windows.Forms.Label();
            this.laKeyFoundationPositionPercent = new System.Windows.Forms.Label();
            this.laKeyFoundationPositionCount = new System.Windows.Forms.Label();
            this.laUnsupportedPositionPercent = new System.Windows.Forms.Label();
            this.laPositionAvgFoundation = new System.Windows.Forms.Label();
            this.laPositionAvgContentiousness = new System.Windows.Forms.Label();
            this.laPositionAvgAttack = new System.Windows.Forms.Label();
            this.laPositionAvgCogency = new System.Windows.Forms.Label();
            this.laPositionAvgSupport = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.laUnsupportedPositionCount = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.tabPositions = new System.Windows.Forms.TabControl();
            this.tapAllPositions = new System.Windows.Forms.TabPage();
            this.tlAllPositions = new DevExpress.XtraTreeList.TreeList();
            this.tlcAllPositionsText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsSupport = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsSupportRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsAttack = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsAttackRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsCogency = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsCogencyRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsFoundation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsFoundationRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAllPositionsContentiousness = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tapGroupedPositions = new System.Windows.Forms.TabPage();
            this.tlpGroupedPositions = new System.Windows.Forms.TableLayoutPanel();
            this.paFinalThesisPositions = new System.Windows.Forms.Panel();
            this.tlFinalThesisPositions = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn22 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn24 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn25 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn26 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn27 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn28 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn29 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn30 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label35 = new System.Windows.Forms.Label();
            this.paUnsupportedPositions = new System.Windows.Forms.Panel();
            this.tlUnsupportedPositions = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label36 = new System.Windows.Forms.Label();
            this.paKeyFoundationPositions = new System.Windows.Forms.Panel();
            this.tlKeyFoundationPositions = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label37 = new System.Windows.Forms.Label();
            this.chUnsupportedArgumentationRole = new System.Windows.Forms.ColumnHeader();
            this.chKeyFoundationsArgumentationRole = new System.Windows.Forms.ColumnHeader();
            this.chFinalThesesArgumentationRole = new System.Windows.Forms.ColumnHeader();
            this.pupSecondaryParameters.BeginInit();
            this.pupSecondaryParameters.SuspendLayout();
            this.bmanMain.BeginInit();
            this.paResults.SuspendLayout();
            this.splPropositions.BeginInit();
            this.splPropositions.Panel1.SuspendLayout();
            this.splPropositions.Panel2.SuspendLayout();
            this.splPropositions.SuspendLayout();
            this.paPropositions.SuspendLayout();
            this.tabPropositions.SuspendLayout();
            this.tapAllPropositions.SuspendLayout();
            this.tapGroupedPropositions.SuspendLayout();
            this.tlpGroupedPropositions.SuspendLayout();
            this.paFinalThesisPropositions.SuspendLayout();
            this.paUnsupportedPropositions.SuspendLayout();
            this.paKeyFoundationPropositions.SuspendLayout();
            this.tsMain3.SuspendLayout();
            this.nudContentiousnessExponent.BeginInit();
            this.tabMain.SuspendLayout();
            this.tapPropositions.SuspendLayout();
            this.tapThemes.SuspendLayout();
            this.paThemes.SuspendLayout();
            this.tabThemes.SuspendLayout();
            this.tapAllThemes.SuspendLayout();
            this.tlAllThemes.BeginInit();
            this.tapGroupedThemes.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.paFinalThesisThemes.SuspendLayout();
            this.tlFinalThesisThemes.BeginInit();
            this.paUnsupportedThemes.SuspendLayout();
            this.tlUnsupportedThemes.BeginInit();
            this.paKeyFoundationThemes.SuspendLayout();
            this.tlKeyFoundationThemes.BeginInit();
            this.tapPositions.SuspendLayout();
            this.paPositions.SuspendLayout();
            this.tabPositions.SuspendLayout();
            this.tapAllPositions.SuspendLayout();
            this.tlAllPositions.BeginInit();
            this.tapGroupedPositions.SuspendLayout();
            this.tlpGroupedPositions.SuspendLayout();
            this.paFinalThesisPositions.SuspendLayout();
            this.tlFinalThesisPositions.BeginInit();
            this.paUnsupportedPositions.SuspendLayout();
            this.tlUnsupportedPositions.BeginInit();
            this.paKeyFoundationPositions.SuspendLayout();
            this.tlKeyFoundationPositions.BeginInit();
            this.SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            this.pupSecondaryParameters.Controls.Add(this.nudContentiousnessExponent);
            this.pupSecondaryParameters.Controls.Add(this.label5);
            this.pupSecondaryParameters.Size = new System.Drawing.Size(207, 28);
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.tabMain);
            this.paResults.Controls.SetChildIndex(this.tabMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // splPropositions
            // 
            this.splPropositions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.splPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splPropositions.Location = new System.Drawing.Point(3, 3);
            this.splPropositions.Name = "splPropositions";
            this.splPropositions.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splPropositions.Panel1
            // 
            this.splPropositions.Panel1.Controls.Add(this.paPropositions);
            // 
            // splPropositions.Panel2
            // 
            this.splPropositions.Panel2.Controls.Add(this.diagedPropositions);
            this.splPropositions.Size = new System.Drawing.Size(780, 481);
            this.splPropositions.SplitterDistance = 280;
            this.splPropositions.TabIndex = 0;
            // 
            // paPropositions
            // 
            this.paPropositions.Controls.Add(this.laPropositionCount);
            this.paPropositions.Controls.Add(this.label4);
            this.paPropositions.Controls.Add(this.label3);
            this.paPropositions.Controls.Add(this.laFinalThesisPropositionPercent);
            this.paPropositions.Controls.Add(this.laFinalThesisPropositionCount);
            this.paPropositions.Controls.Add(this.laKeyFoundationPropositionPercent);
            this.paPropositions.Controls.Add(this.laKeyFoundationPropositionCount);
            this.paPropositions.Controls.Add(this.laUnsupportedPropositionPercent);
            this.paPropositions.Controls.Add(this.laPropositionAvgFoundation);
            this.paPropositions.Controls.Add(this.laPropositionAvgContentiousness);
            this.paPropositions.Controls.Add(this.laPropositionAvgAttack);
            this.paPropositions.Controls.Add(this.laPropositionAvgCogency);
            this.paPropositions.Controls.Add(this.laPropositionAvgSupport);
            this.paPropositions.Controls.Add(this.label9);
            this.paPropositions.Controls.Add(this.laUnsupportedPropositionCount);
            this.paPropositions.Controls.Add(this.label12);
            this.paPropositions.Controls.Add(this.label10);
            this.paPropositions.Controls.Add(this.label11);
            this.paPropositions.Controls.Add(this.label8);
            this.paPropositions.Controls.Add(this.label2);
            this.paPropositions.Controls.Add(this.label1);
            this.paPropositions.Controls.Add(this.tabPropositions);
            this.paPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paPropositions.Location = new System.Drawing.Point(0, 0);
            this.paPropositions.Name = "paPropositions";
            this.paPropositions.Size = new System.Drawing.Size(780, 280);
            this.paPropositions.TabIndex = 0;
            this.paPropositions.Resize += new System.EventHandler(this.paPropositions_Resize);
            // 
            // laPropositionCount
            // 
            this.laPropositionCount.AutoSize = true;
            this.laPropositionCount.Location = new System.Drawing.Point(86, 0);
            this.laPropositionCount.Name = "laPropositionCount";
            this.laPropositionCount.Size = new System.Drawing.Size(31, 15);
            this.laPropositionCount.TabIndex = 1;
            this.laPropositionCount.Text = "2487";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(153, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "Final theses:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(153, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Key foundations:";
            // 
            // laFinalThesisPropositionPercent
            // 
            this.laFinalThesisPropositionPercent.Location = new System.Drawing.Point(293, 40);
            this.laFinalThesisPropositionPercent.Name = "laFinalThesisPropositionPercent";
            this.laFinalThesisPropositionPercent.Size = new System.Drawing.Size(50, 15);
            this.laFinalThesisPropositionPercent.TabIndex = 10;
            this.laFinalThesisPropositionPercent.Text = "(57 %)";
            this.laFinalThesisPropositionPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laFinalThesisPropositionCount
            // 
            this.laFinalThesisPropositionCount.Location = new System.Drawing.Point(255, 40);
            this.laFinalThesisPropositionCount.Name = "laFinalThesisPropositionCount";
            this.laFinalThesisPropositionCount.Size = new System.Drawing.Size(35, 15);
            this.laFinalThesisPropositionCount.TabIndex = 9;
            this.laFinalThesisPropositionCount.Text = "34";
            this.laFinalThesisPropositionCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laKeyFoundationPropositionPercent
            // 
            this.laKeyFoundationPropositionPercent.Location = new System.Drawing.Point(293, 20);
            this.laKeyFoundationPropositionPercent.Name = "laKeyFoundationPropositionPercent";
            this.laKeyFoundationPropositionPercent.Size = new System.Drawing.Size(50, 15);
            this.laKeyFoundationPropositionPercent.TabIndex = 7;
            this.laKeyFoundationPropositionPercent.Text = "(100 %)";
            this.laKeyFoundationPropositionPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laKeyFoundationPropositionCount
            // 
            this.laKeyFoundationPropositionCount.Location = new System.Drawing.Point(255, 20);
            this.laKeyFoundationPropositionCount.Name = "laKeyFoundationPropositionCount";
            this.laKeyFoundationPropositionCount.Size = new System.Drawing.Size(35, 15);
            this.laKeyFoundationPropositionCount.TabIndex = 6;
            this.laKeyFoundationPropositionCount.Text = "34";
            this.laKeyFoundationPropositionCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laUnsupportedPropositionPercent
            // 
            this.laUnsupportedPropositionPercent.Location = new System.Drawing.Point(293, 0);
            this.laUnsupportedPropositionPercent.Name = "laUnsupportedPropositionPercent";
            this.laUnsupportedPropositionPercent.Size = new System.Drawing.Size(50, 15);
            this.laUnsupportedPropositionPercent.TabIndex = 4;
            this.laUnsupportedPropositionPercent.Text = "(57 %)";
            this.laUnsupportedPropositionPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPropositionAvgFoundation
            // 
            this.laPropositionAvgFoundation.Location = new System.Drawing.Point(677, 20);
            this.laPropositionAvgFoundation.Name = "laPropositionAvgFoundation";
            this.laPropositionAvgFoundation.Size = new System.Drawing.Size(55, 15);
            this.laPropositionAvgFoundation.TabIndex = 16;
            this.laPropositionAvgFoundation.Text = "100.00 %";
            this.laPropositionAvgFoundation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPropositionAvgContentiousness
            // 
            this.laPropositionAvgContentiousness.Location = new System.Drawing.Point(677, 40);
            this.laPropositionAvgContentiousness.Name = "laPropositionAvgContentiousness";
            this.laPropositionAvgContentiousness.Size = new System.Drawing.Size(55, 15);
            this.laPropositionAvgContentiousness.TabIndex = 20;
            this.laPropositionAvgContentiousness.Text = "100.00 %";
            this.laPropositionAvgContentiousness.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPropositionAvgAttack
            // 
            this.laPropositionAvgAttack.Location = new System.Drawing.Point(459, 20);
            this.laPropositionAvgAttack.Name = "laPropositionAvgAttack";
            this.laPropositionAvgAttack.Size = new System.Drawing.Size(55, 15);
            this.laPropositionAvgAttack.TabIndex = 14;
            this.laPropositionAvgAttack.Text = "100.00 %";
            this.laPropositionAvgAttack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPropositionAvgCogency
            // 
            this.laPropositionAvgCogency.Location = new System.Drawing.Point(677, 0);
            this.laPropositionAvgCogency.Name = "laPropositionAvgCogency";
            this.laPropositionAvgCogency.Size = new System.Drawing.Size(55, 15);
            this.laPropositionAvgCogency.TabIndex = 18;
            this.laPropositionAvgCogency.Text = "100.00 %";
            this.laPropositionAvgCogency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPropositionAvgSupport
            // 
            this.laPropositionAvgSupport.Location = new System.Drawing.Point(459, 0);
            this.laPropositionAvgSupport.Name = "laPropositionAvgSupport";
            this.laPropositionAvgSupport.Size = new System.Drawing.Size(55, 15);
            this.laPropositionAvgSupport.TabIndex = 12;
            this.laPropositionAvgSupport.Text = "100.00 %";
            this.laPropositionAvgSupport.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(551, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 15);
            this.label9.TabIndex = 15;
            this.label9.Text = "Avg foundation:";
            // 
            // laUnsupportedPropositionCount
            // 
            this.laUnsupportedPropositionCount.Location = new System.Drawing.Point(255, 0);
            this.laUnsupportedPropositionCount.Name = "laUnsupportedPropositionCount";
            this.laUnsupportedPropositionCount.Size = new System.Drawing.Size(35, 15);
            this.laUnsupportedPropositionCount.TabIndex = 3;
            this.laUnsupportedPropositionCount.Text = "5578";
            this.laUnsupportedPropositionCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(551, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 15);
            this.label12.TabIndex = 19;
            this.label12.Text = "Avg contentiousness:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(378, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 15);
            this.label10.TabIndex = 13;
            this.label10.Text = "Avg attack:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(551, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 15);
            this.label11.TabIndex = 17;
            this.label11.Text = "Avg cogency:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(378, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 15);
            this.label8.TabIndex = 11;
            this.label8.Text = "Avg support:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(153, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Unsupported:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Propositions:";
            // 
            // tabPropositions
            // 
            this.tabPropositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPropositions.Controls.Add(this.tapAllPropositions);
            this.tabPropositions.Controls.Add(this.tapGroupedPropositions);
            this.tabPropositions.Location = new System.Drawing.Point(0, 58);
            this.tabPropositions.Name = "tabPropositions";
            this.tabPropositions.SelectedIndex = 0;
            this.tabPropositions.Size = new System.Drawing.Size(721, 201);
            this.tabPropositions.TabIndex = 21;
            this.tabPropositions.SelectedIndexChanged += new System.EventHandler(this.tabPropositions_SelectedIndexChanged);
            // 
            // tapAllPropositions
            // 
            this.tapAllPropositions.Controls.Add(this.lvAllPropositions);
            this.tapAllPropositions.Location = new System.Drawing.Point(4, 24);
            this.tapAllPropositions.Name = "tapAllPropositions";
            this.tapAllPropositions.Padding = new System.Windows.Forms.Padding(3);
            this.tapAllPropositions.Size = new System.Drawing.Size(713, 173);
            this.tapAllPropositions.TabIndex = 1;
            this.tapAllPropositions.Text = "All";
            this.tapAllPropositions.UseVisualStyleBackColor = true;
            // 
            // lvAllPropositions
            // 
            this.lvAllPropositions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAllKey,
            this.chAllContent,
            this.chAllSpeaker,
            this.chAllArgumentationRole,
            this.chAllSupport,
            this.chAllSupportRelative,
            this.chAllAttack,
            this.chAllAttackRelative,
            this.chAllCogency,
            this.chAllCogencyRelative,
            this.chAllFoundation,
            this.chAllFoundationRelative,
            this.chAllContentiousness});
            this.lvAllPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAllPropositions.FullRowSelect = true;
            this.lvAllPropositions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAllPropositions.LargeImageList = this.imglsMain;
            this.lvAllPropositions.Location = new System.Drawing.Point(3, 3);
            this.lvAllPropositions.Name = "lvAllPropositions";
            this.lvAllPropositions.Size = new System.Drawing.Size(707, 167);
            this.lvAllPropositions.SmallImageList = this.imglsMain;
            this.lvAllPropositions.TabIndex = 0;
            this.lvAllPropositions.UseCompatibleStateImageBehavior = false;
            this.lvAllPropositions.View = System.Windows.Forms.View.Details;
            this.lvAllPropositions.SelectedIndexChanged += new System.EventHandler(this.lvAllPropositions_SelectedIndexChanged);
            this.lvAllPropositions.DoubleClick += new System.EventHandler(this.lvAllPropositions_DoubleClick);
            // 
            // chAllKey
            // 
            this.chAllKey.Text = "Key";
            // 
            // chAllContent
            // 
            this.chAllContent.Text = "Content";
            // 
            // chAllSpeaker
            // 
            this.chAllSpeaker.Text = "Speaker";
            // 
            // chAllArgumentationRole
            // 
            this.chAllArgumentationRole.Text = "Argumentation role";
            // 
            // chAllSupport
            // 
            this.chAllSupport.Text = "Support";
            this.chAllSupport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAllSupportRelative
            // 
            this.chAllSupportRelative.Text = "Relative";
            this.chAllSupportRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAllAttack
            // 
            this.chAllAttack.Text = "Attack";
            this.chAllAttack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAllAttackRelative
            // 
            this.chAllAttackRelative.Text = "Relative";
            this.chAllAttackRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAllCogency
            // 
            this.chAllCogency.Text = "Cogency";
            this.chAllCogency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAllCogencyRelative
            // 
            this.chAllCogencyRelative.Text = "Relative";
            this.chAllCogencyRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAllFoundation
            // 
            this.chAllFoundation.Text = "Foundation";
            this.chAllFoundation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAllFoundationRelative
            // 
            this.chAllFoundationRelative.Text = "Relative";
            this.chAllFoundationRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chAllContentiousness
            // 
            this.chAllContentiousness.Text = "Contentiousness";
            this.chAllContentiousness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tapGroupedPropositions
            // 
            this.tapGroupedPropositions.Controls.Add(this.tlpGroupedPropositions);
            this.tapGroupedPropositions.Location = new System.Drawing.Point(4, 24);
            this.tapGroupedPropositions.Name = "tapGroupedPropositions";
            this.tapGroupedPropositions.Padding = new System.Windows.Forms.Padding(3);
            this.tapGroupedPropositions.Size = new System.Drawing.Size(713, 173);
            this.tapGroupedPropositions.TabIndex = 0;
            this.tapGroupedPropositions.Text = "Grouped";
            this.tapGroupedPropositions.UseVisualStyleBackColor = true;
            // 
            // tlpGroupedPropositions
            // 
            this.tlpGroupedPropositions.ColumnCount = 1;
            this.tlpGroupedPropositions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGroupedPropositions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGroupedPropositions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGroupedPropositions.Controls.Add(this.paFinalThesisPropositions, 0, 2);
            this.tlpGroupedPropositions.Controls.Add(this.paUnsupportedPropositions, 0, 0);
            this.tlpGroupedPropositions.Controls.Add(this.paKeyFoundationPropositions, 0, 1);
            this.tlpGroupedPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupedPropositions.Location = new System.Drawing.Point(3, 3);
            this.tlpGroupedPropositions.Name = "tlpGroupedPropositions";
            this.tlpGroupedPropositions.RowCount = 3;
            this.tlpGroupedPropositions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpGroupedPropositions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpGroupedPropositions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpGroupedPropositions.Size = new System.Drawing.Size(707, 167);
            this.tlpGroupedPropositions.TabIndex = 0;
            // 
            // paFinalThesisPropositions
            // 
            this.paFinalThesisPropositions.Controls.Add(this.lvFinalThesisPropositions);
            this.paFinalThesisPropositions.Controls.Add(this.label13);
            this.paFinalThesisPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paFinalThesisPropositions.Location = new System.Drawing.Point(3, 113);
            this.paFinalThesisPropositions.Name = "paFinalThesisPropositions";
            this.paFinalThesisPropositions.Size = new System.Drawing.Size(774, 51);
            this.paFinalThesisPropositions.TabIndex = 2;
            // 
            // lvFinalThesisPropositions
            // 
            this.lvFinalThesisPropositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFinalThesisPropositions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFinalThesesKey,
            this.chFinalThesesContent,
            this.chFinalThesesSpeaker,
            this.chFinalThesesArgumentationRole,
            this.chFinalThesesSupport,
            this.chFinalThesesSupportRelative,
            this.chFinalThesesAttack,
            this.chFinalThesesAttackRelative,
            this.chFinalThesesCogency,
            this.chFinalThesesCogencyRelative,
            this.chFinalThesesFoundation,
            this.chFinalThesesFoundationRelative,
            this.chFinalThesesContentiousness});
            this.lvFinalThesisPropositions.FullRowSelect = true;
            this.lvFinalThesisPropositions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFinalThesisPropositions.LargeImageList = this.imglsMain;
            this.lvFinalThesisPropositions.Location = new System.Drawing.Point(0, 18);
            this.lvFinalThesisPropositions.Name = "lvFinalThesisPropositions";
            this.lvFinalThesisPropositions.Size = new System.Drawing.Size(766, 33);
            this.lvFinalThesisPropositions.SmallImageList = this.imglsMain;
            this.lvFinalThesisPropositions.TabIndex = 1;
            this.lvFinalThesisPropositions.UseCompatibleStateImageBehavior = false;
            this.lvFinalThesisPropositions.View = System.Windows.Forms.View.Details;
            this.lvFinalThesisPropositions.SelectedIndexChanged += new System.EventHandler(this.lvFinalThesisPropositions_SelectedIndexChanged);
            this.lvFinalThesisPropositions.DoubleClick += new System.EventHandler(this.lvFinalThesisPropositions_DoubleClick);
            // 
            // chFinalThesesKey
            // 
            this.chFinalThesesKey.Text = "Key";
            // 
            // chFinalThesesContent
            // 
            this.chFinalThesesContent.Text = "Content";
            // 
            // chFinalThesesSpeaker
            // 
            this.chFinalThesesSpeaker.Text = "Speaker";
            // 
            // chFinalThesesSupport
            // 
            this.chFinalThesesSupport.Text = "Support";
            this.chFinalThesesSupport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chFinalThesesSupportRelative
            // 
            this.chFinalThesesSupportRelative.Text = "Relative";
            this.chFinalThesesSupportRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chFinalThesesAttack
            // 
            this.chFinalThesesAttack.Text = "Attack";
            this.chFinalThesesAttack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chFinalThesesAttackRelative
            // 
            this.chFinalThesesAttackRelative.Text = "Relative";
            this.chFinalThesesAttackRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chFinalThesesCogency
            // 
            this.chFinalThesesCogency.Text = "Cogency";
            this.chFinalThesesCogency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chFinalThesesCogencyRelative
            // 
            this.chFinalThesesCogencyRelative.Text = "Relative";
            this.chFinalThesesCogencyRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chFinalThesesFoundation
            // 
            this.chFinalThesesFoundation.Text = "Foundation";
            this.chFinalThesesFoundation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chFinalThesesFoundationRelative
            // 
            this.chFinalThesesFoundationRelative.Text = "Relative";
            this.chFinalThesesFoundationRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chFinalThesesContentiousness
            // 
            this.chFinalThesesContentiousness.Text = "Contentiousness";
            this.chFinalThesesContentiousness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "Final theses:";
            // 
            // paUnsupportedPropositions
            // 
            this.paUnsupportedPropositions.Controls.Add(this.lvUnsupportedPropositions);
            this.paUnsupportedPropositions.Controls.Add(this.label6);
            this.paUnsupportedPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paUnsupportedPropositions.Location = new System.Drawing.Point(3, 3);
            this.paUnsupportedPropositions.Name = "paUnsupportedPropositions";
            this.paUnsupportedPropositions.Size = new System.Drawing.Size(774, 49);
            this.paUnsupportedPropositions.TabIndex = 0;
            // 
            // lvUnsupportedPropositions
            // 
            this.lvUnsupportedPropositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvUnsupportedPropositions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chUnsupportedKey,
            this.chUnsupportedContent,
            this.chUnsupportedSpeaker,
            this.chUnsupportedArgumentationRole,
            this.chUnsupportedSupport,
            this.chUnsupportedSupportRelative,
            this.chUnsupportedAttack,
            this.chUnsupportedAttackRelative,
            this.chUnsupportedCogency,
            this.chUnsupportedCogencyRelative,
            this.chUnsupportedFoundation,
            this.chUnsupportedFoundationRelative,
            this.chUnsupportedContentiousness});
            this.lvUnsupportedPropositions.FullRowSelect = true;
            this.lvUnsupportedPropositions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvUnsupportedPropositions.LargeImageList = this.imglsMain;
            this.lvUnsupportedPropositions.Location = new System.Drawing.Point(0, 18);
            this.lvUnsupportedPropositions.Name = "lvUnsupportedPropositions";
            this.lvUnsupportedPropositions.Size = new System.Drawing.Size(763, 31);
            this.lvUnsupportedPropositions.SmallImageList = this.imglsMain;
            this.lvUnsupportedPropositions.TabIndex = 1;
            this.lvUnsupportedPropositions.UseCompatibleStateImageBehavior = false;
            this.lvUnsupportedPropositions.View = System.Windows.Forms.View.Details;
            this.lvUnsupportedPropositions.SelectedIndexChanged += new System.EventHandler(this.lvUnsupportedPropositions_SelectedIndexChanged);
            this.lvUnsupportedPropositions.DoubleClick += new System.EventHandler(this.lvUnsupportedPropositions_DoubleClick);
            // 
            // chUnsupportedKey
            // 
            this.chUnsupportedKey.Text = "Key";
            // 
            // chUnsupportedContent
            // 
            this.chUnsupportedContent.Text = "Content";
            // 
            // chUnsupportedSpeaker
            // 
            this.chUnsupportedSpeaker.Text = "Speaker";
            // 
            // chUnsupportedSupport
            // 
            this.chUnsupportedSupport.Text = "Support";
            this.chUnsupportedSupport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chUnsupportedSupportRelative
            // 
            this.chUnsupportedSupportRelative.Text = "Relative";
            this.chUnsupportedSupportRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chUnsupportedAttack
            // 
            this.chUnsupportedAttack.Text = "Attack";
            this.chUnsupportedAttack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chUnsupportedAttackRelative
            // 
            this.chUnsupportedAttackRelative.Text = "Relative";
            this.chUnsupportedAttackRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chUnsupportedCogency
            // 
            this.chUnsupportedCogency.Text = "Cogency";
            this.chUnsupportedCogency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chUnsupportedCogencyRelative
            // 
            this.chUnsupportedCogencyRelative.Text = "Relative";
            this.chUnsupportedCogencyRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chUnsupportedFoundation
            // 
            this.chUnsupportedFoundation.Text = "Foundation";
            this.chUnsupportedFoundation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chUnsupportedFoundationRelative
            // 
            this.chUnsupportedFoundationRelative.Text = "Relative";
            this.chUnsupportedFoundationRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chUnsupportedContentiousness
            // 
            this.chUnsupportedContentiousness.Text = "Contentiousness";
            this.chUnsupportedContentiousness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Unsupported:";
            // 
            // paKeyFoundationPropositions
            // 
            this.paKeyFoundationPropositions.Controls.Add(this.lvKeyFoundationPropositions);
            this.paKeyFoundationPropositions.Controls.Add(this.label7);
            this.paKeyFoundationPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paKeyFoundationPropositions.Location = new System.Drawing.Point(3, 58);
            this.paKeyFoundationPropositions.Name = "paKeyFoundationPropositions";
            this.paKeyFoundationPropositions.Size = new System.Drawing.Size(774, 49);
            this.paKeyFoundationPropositions.TabIndex = 1;
            // 
            // lvKeyFoundationPropositions
            // 
            this.lvKeyFoundationPropositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvKeyFoundationPropositions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chKeyFoundationsKey,
            this.chKeyFoundationsContent,
            this.chKeyFoundationsSpeaker,
            this.chKeyFoundationsArgumentationRole,
            this.chKeyFoundationsSupport,
            this.chKeyFoundationsSupportRelative,
            this.chKeyFoundationsAttack,
            this.chKeyFoundationsAttackRelative,
            this.chKeyFoundationsCogency,
            this.chKeyFoundationsCogencyRelative,
            this.chKeyFoundationsFoundation,
            this.chKeyFoundationsFoundationRelative,
            this.chKeyFoundationsContentiousness});
            this.lvKeyFoundationPropositions.FullRowSelect = true;
            this.lvKeyFoundationPropositions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvKeyFoundationPropositions.LargeImageList = this.imglsMain;
            this.lvKeyFoundationPropositions.Location = new System.Drawing.Point(0, 18);
            this.lvKeyFoundationPropositions.Name = "lvKeyFoundationPropositions";
            this.lvKeyFoundationPropositions.Size = new System.Drawing.Size(763, 31);
            this.lvKeyFoundationPropositions.SmallImageList = this.imglsMain;
            this.lvKeyFoundationPropositions.TabIndex = 1;
            this.lvKeyFoundationPropositions.UseCompatibleStateImageBehavior = false;
            this.lvKeyFoundationPropositions.View = System.Windows.Forms.View.Details;
            this.lvKeyFoundationPropositions.SelectedIndexChanged += new System.EventHandler(this.lvKeyFoundationPropositions_SelectedIndexChanged);
            this.lvKeyFoundationPropositions.DoubleClick += new System.EventHandler(this.lvKeyFoundationPropositions_DoubleClick);
            // 
            // chKeyFoundationsKey
            // 
            this.chKeyFoundationsKey.Text = "Key";
            // 
            // chKeyFoundationsContent
            // 
            this.chKeyFoundationsContent.Text = "Content";
            // 
            // chKeyFoundationsSpeaker
            // 
            this.chKeyFoundationsSpeaker.Text = "Speaker";
            // 
            // chKeyFoundationsSupport
            // 
            this.chKeyFoundationsSupport.Text = "Support";
            this.chKeyFoundationsSupport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKeyFoundationsSupportRelative
            // 
            this.chKeyFoundationsSupportRelative.Text = "Relative";
            this.chKeyFoundationsSupportRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKeyFoundationsAttack
            // 
            this.chKeyFoundationsAttack.Text = "Attack";
            this.chKeyFoundationsAttack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKeyFoundationsAttackRelative
            // 
            this.chKeyFoundationsAttackRelative.Text = "Relative";
            this.chKeyFoundationsAttackRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKeyFoundationsCogency
            // 
            this.chKeyFoundationsCogency.Text = "Cogency";
            this.chKeyFoundationsCogency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKeyFoundationsCogencyRelative
            // 
            this.chKeyFoundationsCogencyRelative.Text = "Relative";
            this.chKeyFoundationsCogencyRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKeyFoundationsFoundation
            // 
            this.chKeyFoundationsFoundation.Text = "Foundation";
            this.chKeyFoundationsFoundation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKeyFoundationsFoundationRelative
            // 
            this.chKeyFoundationsFoundationRelative.Text = "Relative";
            this.chKeyFoundationsFoundationRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chKeyFoundationsContentiousness
            // 
            this.chKeyFoundationsContentiousness.Text = "Contentiousness";
            this.chKeyFoundationsContentiousness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "Key foundations:";
            // 
            // diagedPropositions
            // 
            this.diagedPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagedPropositions.Location = new System.Drawing.Point(0, 0);
            this.diagedPropositions.Name = "diagedPropositions";
            this.diagedPropositions.Size = new System.Drawing.Size(780, 197);
            this.diagedPropositions.TabIndex = 0;
            // 
            // tsMain3
            // 
            this.tsMain3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbuNav});
            this.tsMain3.Location = new System.Drawing.Point(0, 288);
            this.tsMain3.Name = "tsMain3";
            this.tsMain3.Size = new System.Drawing.Size(800, 25);
            this.tsMain3.TabIndex = 15;
            this.tsMain3.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // nudContentiousnessExponent
            // 
            this.nudContentiousnessExponent.DecimalPlaces = 2;
            this.nudContentiousnessExponent.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudContentiousnessExponent.Location = new System.Drawing.Point(149, 3);
            this.nudContentiousnessExponent.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudContentiousnessExponent.Name = "nudContentiousnessExponent";
            this.nudContentiousnessExponent.Size = new System.Drawing.Size(55, 21);
            this.nudContentiousnessExponent.TabIndex = 1;
            this.nudContentiousnessExponent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudContentiousnessExponent.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudContentiousnessExponent.ValueChanged += new System.EventHandler(this.nudContentiousnessExponent_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Contentiousness exponent:";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tapPropositions);
            this.tabMain.Controls.Add(this.tapThemes);
            this.tabMain.Controls.Add(this.tapPositions);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(794, 515);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tapPropositions
            // 
            this.tapPropositions.Controls.Add(this.splPropositions);
            this.tapPropositions.Location = new System.Drawing.Point(4, 24);
            this.tapPropositions.Name = "tapPropositions";
            this.tapPropositions.Padding = new System.Windows.Forms.Padding(3);
            this.tapPropositions.Size = new System.Drawing.Size(786, 487);
            this.tapPropositions.TabIndex = 0;
            this.tapPropositions.Text = "Propositions";
            this.tapPropositions.UseVisualStyleBackColor = true;
            // 
            // tapThemes
            // 
            this.tapThemes.Controls.Add(this.paThemes);
            this.tapThemes.Location = new System.Drawing.Point(4, 24);
            this.tapThemes.Name = "tapThemes";
            this.tapThemes.Padding = new System.Windows.Forms.Padding(3);
            this.tapThemes.Size = new System.Drawing.Size(786, 487);
            this.tapThemes.TabIndex = 1;
            this.tapThemes.Text = "Linked Themes";
            this.tapThemes.UseVisualStyleBackColor = true;
            // 
            // paThemes
            // 
            this.paThemes.Controls.Add(this.laThemeCount);
            this.paThemes.Controls.Add(this.label17);
            this.paThemes.Controls.Add(this.label18);
            this.paThemes.Controls.Add(this.laFinalThesisThemePercent);
            this.paThemes.Controls.Add(this.laFinalThesisThemeCount);
            this.paThemes.Controls.Add(this.laKeyFoundationThemePercent);
            this.paThemes.Controls.Add(this.laKeyFoundationThemeCount);
            this.paThemes.Controls.Add(this.laUnsupportedThemePercent);
            this.paThemes.Controls.Add(this.laThemeAvgFoundation);
            this.paThemes.Controls.Add(this.laThemeAvgContentiousness);
            this.paThemes.Controls.Add(this.laThemeAvgAttack);
            this.paThemes.Controls.Add(this.laThemeAvgCogency);
            this.paThemes.Controls.Add(this.laThemeAvgSupport);
            this.paThemes.Controls.Add(this.label39);
            this.paThemes.Controls.Add(this.laUnsupportedThemeCount);
            this.paThemes.Controls.Add(this.label41);
            this.paThemes.Controls.Add(this.label42);
            this.paThemes.Controls.Add(this.label43);
            this.paThemes.Controls.Add(this.label44);
            this.paThemes.Controls.Add(this.label45);
            this.paThemes.Controls.Add(this.label46);
            this.paThemes.Controls.Add(this.tabThemes);
            this.paThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paThemes.Location = new System.Drawing.Point(3, 3);
            this.paThemes.Name = "paThemes";
            this.paThemes.Size = new System.Drawing.Size(780, 481);
            this.paThemes.TabIndex = 1;
            // 
            // laThemeCount
            // 
            this.laThemeCount.AutoSize = true;
            this.laThemeCount.Location = new System.Drawing.Point(86, 0);
            this.laThemeCount.Name = "laThemeCount";
            this.laThemeCount.Size = new System.Drawing.Size(31, 15);
            this.laThemeCount.TabIndex = 1;
            this.laThemeCount.Text = "2487";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(153, 40);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 15);
            this.label17.TabIndex = 8;
            this.label17.Text = "Final theses:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(153, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(96, 15);
            this.label18.TabIndex = 5;
            this.label18.Text = "Key foundations:";
            // 
            // laFinalThesisThemePercent
            // 
            this.laFinalThesisThemePercent.Location = new System.Drawing.Point(293, 40);
            this.laFinalThesisThemePercent.Name = "laFinalThesisThemePercent";
            this.laFinalThesisThemePercent.Size = new System.Drawing.Size(50, 15);
            this.laFinalThesisThemePercent.TabIndex = 10;
            this.laFinalThesisThemePercent.Text = "(57 %)";
            this.laFinalThesisThemePercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laFinalThesisThemeCount
            // 
            this.laFinalThesisThemeCount.Location = new System.Drawing.Point(255, 40);
            this.laFinalThesisThemeCount.Name = "laFinalThesisThemeCount";
            this.laFinalThesisThemeCount.Size = new System.Drawing.Size(35, 15);
            this.laFinalThesisThemeCount.TabIndex = 9;
            this.laFinalThesisThemeCount.Text = "34";
            this.laFinalThesisThemeCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laKeyFoundationThemePercent
            // 
            this.laKeyFoundationThemePercent.Location = new System.Drawing.Point(293, 20);
            this.laKeyFoundationThemePercent.Name = "laKeyFoundationThemePercent";
            this.laKeyFoundationThemePercent.Size = new System.Drawing.Size(50, 15);
            this.laKeyFoundationThemePercent.TabIndex = 7;
            this.laKeyFoundationThemePercent.Text = "(100 %)";
            this.laKeyFoundationThemePercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laKeyFoundationThemeCount
            // 
            this.laKeyFoundationThemeCount.Location = new System.Drawing.Point(255, 20);
            this.laKeyFoundationThemeCount.Name = "laKeyFoundationThemeCount";
            this.laKeyFoundationThemeCount.Size = new System.Drawing.Size(35, 15);
            this.laKeyFoundationThemeCount.TabIndex = 6;
            this.laKeyFoundationThemeCount.Text = "34";
            this.laKeyFoundationThemeCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laUnsupportedThemePercent
            // 
            this.laUnsupportedThemePercent.Location = new System.Drawing.Point(293, 0);
            this.laUnsupportedThemePercent.Name = "laUnsupportedThemePercent";
            this.laUnsupportedThemePercent.Size = new System.Drawing.Size(50, 15);
            this.laUnsupportedThemePercent.TabIndex = 4;
            this.laUnsupportedThemePercent.Text = "(57 %)";
            this.laUnsupportedThemePercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laThemeAvgFoundation
            // 
            this.laThemeAvgFoundation.Location = new System.Drawing.Point(677, 20);
            this.laThemeAvgFoundation.Name = "laThemeAvgFoundation";
            this.laThemeAvgFoundation.Size = new System.Drawing.Size(55, 15);
            this.laThemeAvgFoundation.TabIndex = 16;
            this.laThemeAvgFoundation.Text = "100.00 %";
            this.laThemeAvgFoundation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laThemeAvgContentiousness
            // 
            this.laThemeAvgContentiousness.Location = new System.Drawing.Point(677, 40);
            this.laThemeAvgContentiousness.Name = "laThemeAvgContentiousness";
            this.laThemeAvgContentiousness.Size = new System.Drawing.Size(55, 15);
            this.laThemeAvgContentiousness.TabIndex = 20;
            this.laThemeAvgContentiousness.Text = "100.00 %";
            this.laThemeAvgContentiousness.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laThemeAvgAttack
            // 
            this.laThemeAvgAttack.Location = new System.Drawing.Point(459, 20);
            this.laThemeAvgAttack.Name = "laThemeAvgAttack";
            this.laThemeAvgAttack.Size = new System.Drawing.Size(55, 15);
            this.laThemeAvgAttack.TabIndex = 14;
            this.laThemeAvgAttack.Text = "100.00 %";
            this.laThemeAvgAttack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laThemeAvgCogency
            // 
            this.laThemeAvgCogency.Location = new System.Drawing.Point(677, 0);
            this.laThemeAvgCogency.Name = "laThemeAvgCogency";
            this.laThemeAvgCogency.Size = new System.Drawing.Size(55, 15);
            this.laThemeAvgCogency.TabIndex = 18;
            this.laThemeAvgCogency.Text = "100.00 %";
            this.laThemeAvgCogency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laThemeAvgSupport
            // 
            this.laThemeAvgSupport.Location = new System.Drawing.Point(459, 0);
            this.laThemeAvgSupport.Name = "laThemeAvgSupport";
            this.laThemeAvgSupport.Size = new System.Drawing.Size(55, 15);
            this.laThemeAvgSupport.TabIndex = 12;
            this.laThemeAvgSupport.Text = "100.00 %";
            this.laThemeAvgSupport.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(551, 20);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(93, 15);
            this.label39.TabIndex = 15;
            this.label39.Text = "Avg foundation:";
            // 
            // laUnsupportedThemeCount
            // 
            this.laUnsupportedThemeCount.Location = new System.Drawing.Point(255, 0);
            this.laUnsupportedThemeCount.Name = "laUnsupportedThemeCount";
            this.laUnsupportedThemeCount.Size = new System.Drawing.Size(35, 15);
            this.laUnsupportedThemeCount.TabIndex = 3;
            this.laUnsupportedThemeCount.Text = "5578";
            this.laUnsupportedThemeCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(551, 40);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(120, 15);
            this.label41.TabIndex = 19;
            this.label41.Text = "Avg contentiousness:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(378, 20);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(66, 15);
            this.label42.TabIndex = 13;
            this.label42.Text = "Avg attack:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(551, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(79, 15);
            this.label43.TabIndex = 17;
            this.label43.Text = "Avg cogency:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(378, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(75, 15);
            this.label44.TabIndex = 11;
            this.label44.Text = "Avg support:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(153, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(79, 15);
            this.label45.TabIndex = 2;
            this.label45.Text = "Unsupported:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(52, 15);
            this.label46.TabIndex = 0;
            this.label46.Text = "Themes:";
            // 
            // tabThemes
            // 
            this.tabThemes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabThemes.Controls.Add(this.tapAllThemes);
            this.tabThemes.Controls.Add(this.tapGroupedThemes);
            this.tabThemes.Location = new System.Drawing.Point(0, 58);
            this.tabThemes.Name = "tabThemes";
            this.tabThemes.SelectedIndex = 0;
            this.tabThemes.Size = new System.Drawing.Size(780, 423);
            this.tabThemes.TabIndex = 21;
            this.tabThemes.SelectedIndexChanged += new System.EventHandler(this.tabThemes_SelectedIndexChanged);
            // 
            // tapAllThemes
            // 
            this.tapAllThemes.Controls.Add(this.tlAllThemes);
            this.tapAllThemes.Location = new System.Drawing.Point(4, 24);
            this.tapAllThemes.Name = "tapAllThemes";
            this.tapAllThemes.Padding = new System.Windows.Forms.Padding(3);
            this.tapAllThemes.Size = new System.Drawing.Size(772, 395);
            this.tapAllThemes.TabIndex = 1;
            this.tapAllThemes.Text = "All";
            this.tapAllThemes.UseVisualStyleBackColor = true;
            // 
            // tlAllThemes
            // 
            this.tlAllThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn31,
            this.treeListColumn32,
            this.treeListColumn33,
            this.treeListColumn34,
            this.treeListColumn35,
            this.treeListColumn36,
            this.treeListColumn37,
            this.treeListColumn38,
            this.treeListColumn39,
            this.treeListColumn40});
            this.tlAllThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlAllThemes.Location = new System.Drawing.Point(3, 3);
            this.tlAllThemes.MenuManager = this.bmanMain;
            this.tlAllThemes.Name = "tlAllThemes";
            this.tlAllThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlAllThemes.OptionsBehavior.Editable = false;
            this.tlAllThemes.Size = new System.Drawing.Size(766, 389);
            this.tlAllThemes.StateImageList = this.imglsMain;
            this.tlAllThemes.TabIndex = 0;
            this.tlAllThemes.SelectionChanged += new System.EventHandler(this.tlAllThemes_SelectionChanged);
            this.tlAllThemes.DoubleClick += new System.EventHandler(this.tlAllThemes_DoubleClick);
            // 
            // treeListColumn31
            // 
            this.treeListColumn31.Caption = "Position";
            this.treeListColumn31.FieldName = "Position";
            this.treeListColumn31.Name = "treeListColumn31";
            this.treeListColumn31.Visible = true;
            this.treeListColumn31.VisibleIndex = 0;
            // 
            // treeListColumn32
            // 
            this.treeListColumn32.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn32.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn32.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn32.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn32.Caption = "Support";
            this.treeListColumn32.FieldName = "Support";
            this.treeListColumn32.Format.FormatString = "N1";
            this.treeListColumn32.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn32.Name = "treeListColumn32";
            this.treeListColumn32.Visible = true;
            this.treeListColumn32.VisibleIndex = 1;
            // 
            // treeListColumn33
            // 
            this.treeListColumn33.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn33.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn33.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn33.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn33.Caption = "Support Rel";
            this.treeListColumn33.FieldName = "Relative";
            this.treeListColumn33.Format.FormatString = "P2";
            this.treeListColumn33.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn33.Name = "treeListColumn33";
            this.treeListColumn33.Visible = true;
            this.treeListColumn33.VisibleIndex = 2;
            // 
            // treeListColumn34
            // 
            this.treeListColumn34.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn34.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn34.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn34.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn34.Caption = "Attack";
            this.treeListColumn34.FieldName = "Attack";
            this.treeListColumn34.Format.FormatString = "N1";
            this.treeListColumn34.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn34.Name = "treeListColumn34";
            this.treeListColumn34.Visible = true;
            this.treeListColumn34.VisibleIndex = 3;
            // 
            // treeListColumn35
            // 
            this.treeListColumn35.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn35.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn35.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn35.Caption = "Attack Rel";
            this.treeListColumn35.FieldName = "Attack Rel";
            this.treeListColumn35.Format.FormatString = "P2";
            this.treeListColumn35.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn35.Name = "treeListColumn35";
            this.treeListColumn35.Visible = true;
            this.treeListColumn35.VisibleIndex = 4;
            // 
            // treeListColumn36
            // 
            this.treeListColumn36.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn36.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn36.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn36.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn36.Caption = "Cogency";
            this.treeListColumn36.FieldName = "Cogency";
            this.treeListColumn36.Format.FormatString = "N1";
            this.treeListColumn36.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn36.Name = "treeListColumn36";
            this.treeListColumn36.Visible = true;
            this.treeListColumn36.VisibleIndex = 5;
            // 
            // treeListColumn37
            // 
            this.treeListColumn37.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn37.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn37.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn37.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn37.Caption = "Cogency Rel";
            this.treeListColumn37.FieldName = "Cogency Rel";
            this.treeListColumn37.Format.FormatString = "P2";
            this.treeListColumn37.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn37.Name = "treeListColumn37";
            this.treeListColumn37.Visible = true;
            this.treeListColumn37.VisibleIndex = 6;
            // 
            // treeListColumn38
            // 
            this.treeListColumn38.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn38.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn38.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn38.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn38.Caption = "Foundation";
            this.treeListColumn38.FieldName = "Foundation";
            this.treeListColumn38.Format.FormatString = "N1";
            this.treeListColumn38.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn38.Name = "treeListColumn38";
            this.treeListColumn38.Visible = true;
            this.treeListColumn38.VisibleIndex = 7;
            // 
            // treeListColumn39
            // 
            this.treeListColumn39.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn39.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn39.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn39.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn39.Caption = "Foundation Rel";
            this.treeListColumn39.FieldName = "Foundation Rel";
            this.treeListColumn39.Format.FormatString = "P2";
            this.treeListColumn39.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn39.Name = "treeListColumn39";
            this.treeListColumn39.Visible = true;
            this.treeListColumn39.VisibleIndex = 8;
            // 
            // treeListColumn40
            // 
            this.treeListColumn40.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn40.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn40.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn40.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn40.Caption = "Contentiousness";
            this.treeListColumn40.FieldName = "Contentiousness";
            this.treeListColumn40.Format.FormatString = "P2";
            this.treeListColumn40.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn40.Name = "treeListColumn40";
            this.treeListColumn40.Visible = true;
            this.treeListColumn40.VisibleIndex = 9;
            // 
            // tapGroupedThemes
            // 
            this.tapGroupedThemes.Controls.Add(this.tableLayoutPanel1);
            this.tapGroupedThemes.Location = new System.Drawing.Point(4, 24);
            this.tapGroupedThemes.Name = "tapGroupedThemes";
            this.tapGroupedThemes.Padding = new System.Windows.Forms.Padding(3);
            this.tapGroupedThemes.Size = new System.Drawing.Size(772, 395);
            this.tapGroupedThemes.TabIndex = 0;
            this.tapGroupedThemes.Text = "Grouped";
            this.tapGroupedThemes.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.paFinalThesisThemes, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.paUnsupportedThemes, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.paKeyFoundationThemes, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(766, 389);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // paFinalThesisThemes
            // 
            this.paFinalThesisThemes.Controls.Add(this.tlFinalThesisThemes);
            this.paFinalThesisThemes.Controls.Add(this.label47);
            this.paFinalThesisThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paFinalThesisThemes.Location = new System.Drawing.Point(3, 261);
            this.paFinalThesisThemes.Name = "paFinalThesisThemes";
            this.paFinalThesisThemes.Size = new System.Drawing.Size(774, 125);
            this.paFinalThesisThemes.TabIndex = 2;
            // 
            // tlFinalThesisThemes
            // 
            this.tlFinalThesisThemes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlFinalThesisThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn41,
            this.treeListColumn42,
            this.treeListColumn43,
            this.treeListColumn44,
            this.treeListColumn45,
            this.treeListColumn46,
            this.treeListColumn47,
            this.treeListColumn48,
            this.treeListColumn49,
            this.treeListColumn50});
            this.tlFinalThesisThemes.Location = new System.Drawing.Point(0, 18);
            this.tlFinalThesisThemes.MenuManager = this.bmanMain;
            this.tlFinalThesisThemes.Name = "tlFinalThesisThemes";
            this.tlFinalThesisThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlFinalThesisThemes.OptionsBehavior.Editable = false;
            this.tlFinalThesisThemes.Size = new System.Drawing.Size(766, 107);
            this.tlFinalThesisThemes.StateImageList = this.imglsMain;
            this.tlFinalThesisThemes.TabIndex = 2;
            this.tlFinalThesisThemes.SelectionChanged += new System.EventHandler(this.tlFinalThesisThemes_SelectionChanged);
            this.tlFinalThesisThemes.DoubleClick += new System.EventHandler(this.tlFinalThesisThemes_DoubleClick);
            // 
            // treeListColumn41
            // 
            this.treeListColumn41.Caption = "Position";
            this.treeListColumn41.FieldName = "Position";
            this.treeListColumn41.Name = "treeListColumn41";
            this.treeListColumn41.Visible = true;
            this.treeListColumn41.VisibleIndex = 0;
            // 
            // treeListColumn42
            // 
            this.treeListColumn42.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn42.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn42.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn42.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn42.Caption = "Support";
            this.treeListColumn42.FieldName = "Support";
            this.treeListColumn42.Format.FormatString = "N1";
            this.treeListColumn42.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn42.Name = "treeListColumn42";
            this.treeListColumn42.Visible = true;
            this.treeListColumn42.VisibleIndex = 1;
            // 
            // treeListColumn43
            // 
            this.treeListColumn43.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn43.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn43.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn43.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn43.Caption = "Support Rel";
            this.treeListColumn43.FieldName = "Relative";
            this.treeListColumn43.Format.FormatString = "P2";
            this.treeListColumn43.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn43.Name = "treeListColumn43";
            this.treeListColumn43.Visible = true;
            this.treeListColumn43.VisibleIndex = 2;
            // 
            // treeListColumn44
            // 
            this.treeListColumn44.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn44.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn44.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn44.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn44.Caption = "Attack";
            this.treeListColumn44.FieldName = "Attack";
            this.treeListColumn44.Format.FormatString = "N1";
            this.treeListColumn44.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn44.Name = "treeListColumn44";
            this.treeListColumn44.Visible = true;
            this.treeListColumn44.VisibleIndex = 3;
            // 
            // treeListColumn45
            // 
            this.treeListColumn45.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn45.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn45.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn45.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn45.Caption = "Attack Rel";
            this.treeListColumn45.FieldName = "Attack Rel";
            this.treeListColumn45.Format.FormatString = "P2";
            this.treeListColumn45.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn45.Name = "treeListColumn45";
            this.treeListColumn45.Visible = true;
            this.treeListColumn45.VisibleIndex = 4;
            // 
            // treeListColumn46
            // 
            this.treeListColumn46.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn46.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn46.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn46.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn46.Caption = "Cogency";
            this.treeListColumn46.FieldName = "Cogency";
            this.treeListColumn46.Format.FormatString = "N1";
            this.treeListColumn46.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn46.Name = "treeListColumn46";
            this.treeListColumn46.Visible = true;
            this.treeListColumn46.VisibleIndex = 5;
            // 
            // treeListColumn47
            // 
            this.treeListColumn47.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn47.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn47.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn47.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn47.Caption = "Cogency Rel";
            this.treeListColumn47.FieldName = "Cogency Rel";
            this.treeListColumn47.Format.FormatString = "P2";
            this.treeListColumn47.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn47.Name = "treeListColumn47";
            this.treeListColumn47.Visible = true;
            this.treeListColumn47.VisibleIndex = 6;
            // 
            // treeListColumn48
            // 
            this.treeListColumn48.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn48.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn48.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn48.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn48.Caption = "Foundation";
            this.treeListColumn48.FieldName = "Foundation";
            this.treeListColumn48.Format.FormatString = "N1";
            this.treeListColumn48.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn48.Name = "treeListColumn48";
            this.treeListColumn48.Visible = true;
            this.treeListColumn48.VisibleIndex = 7;
            // 
            // treeListColumn49
            // 
            this.treeListColumn49.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn49.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn49.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn49.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn49.Caption = "Foundation Rel";
            this.treeListColumn49.FieldName = "Foundation Rel";
            this.treeListColumn49.Format.FormatString = "P2";
            this.treeListColumn49.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn49.Name = "treeListColumn49";
            this.treeListColumn49.Visible = true;
            this.treeListColumn49.VisibleIndex = 8;
            // 
            // treeListColumn50
            // 
            this.treeListColumn50.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn50.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn50.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn50.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn50.Caption = "Contentiousness";
            this.treeListColumn50.FieldName = "Contentiousness";
            this.treeListColumn50.Format.FormatString = "P2";
            this.treeListColumn50.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn50.Name = "treeListColumn50";
            this.treeListColumn50.Visible = true;
            this.treeListColumn50.VisibleIndex = 9;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(0, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(71, 15);
            this.label47.TabIndex = 0;
            this.label47.Text = "Final theses:";
            // 
            // paUnsupportedThemes
            // 
            this.paUnsupportedThemes.Controls.Add(this.tlUnsupportedThemes);
            this.paUnsupportedThemes.Controls.Add(this.label48);
            this.paUnsupportedThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paUnsupportedThemes.Location = new System.Drawing.Point(3, 3);
            this.paUnsupportedThemes.Name = "paUnsupportedThemes";
            this.paUnsupportedThemes.Size = new System.Drawing.Size(774, 123);
            this.paUnsupportedThemes.TabIndex = 0;
            // 
            // tlUnsupportedThemes
            // 
            this.tlUnsupportedThemes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlUnsupportedThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn51,
            this.treeListColumn52,
            this.treeListColumn53,
            this.treeListColumn54,
            this.treeListColumn55,
            this.treeListColumn56,
            this.treeListColumn57,
            this.treeListColumn58,
            this.treeListColumn59,
            this.treeListColumn60});
            this.tlUnsupportedThemes.Location = new System.Drawing.Point(0, 18);
            this.tlUnsupportedThemes.MenuManager = this.bmanMain;
            this.tlUnsupportedThemes.Name = "tlUnsupportedThemes";
            this.tlUnsupportedThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlUnsupportedThemes.OptionsBehavior.Editable = false;
            this.tlUnsupportedThemes.Size = new System.Drawing.Size(766, 105);
            this.tlUnsupportedThemes.StateImageList = this.imglsMain;
            this.tlUnsupportedThemes.TabIndex = 1;
            this.tlUnsupportedThemes.SelectionChanged += new System.EventHandler(this.tlUnsupportedThemes_SelectionChanged);
            this.tlUnsupportedThemes.DoubleClick += new System.EventHandler(this.tlUnsupportedThemes_DoubleClick);
            // 
            // treeListColumn51
            // 
            this.treeListColumn51.Caption = "Position";
            this.treeListColumn51.FieldName = "Position";
            this.treeListColumn51.Name = "treeListColumn51";
            this.treeListColumn51.Visible = true;
            this.treeListColumn51.VisibleIndex = 0;
            // 
            // treeListColumn52
            // 
            this.treeListColumn52.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn52.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn52.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn52.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn52.Caption = "Support";
            this.treeListColumn52.FieldName = "Support";
            this.treeListColumn52.Format.FormatString = "N1";
            this.treeListColumn52.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn52.Name = "treeListColumn52";
            this.treeListColumn52.Visible = true;
            this.treeListColumn52.VisibleIndex = 1;
            // 
            // treeListColumn53
            // 
            this.treeListColumn53.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn53.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn53.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn53.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn53.Caption = "Support Rel";
            this.treeListColumn53.FieldName = "Relative";
            this.treeListColumn53.Format.FormatString = "P2";
            this.treeListColumn53.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn53.Name = "treeListColumn53";
            this.treeListColumn53.Visible = true;
            this.treeListColumn53.VisibleIndex = 2;
            // 
            // treeListColumn54
            // 
            this.treeListColumn54.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn54.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn54.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn54.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn54.Caption = "Attack";
            this.treeListColumn54.FieldName = "Attack";
            this.treeListColumn54.Format.FormatString = "N1";
            this.treeListColumn54.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn54.Name = "treeListColumn54";
            this.treeListColumn54.Visible = true;
            this.treeListColumn54.VisibleIndex = 3;
            // 
            // treeListColumn55
            // 
            this.treeListColumn55.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn55.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn55.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn55.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn55.Caption = "Attack Rel";
            this.treeListColumn55.FieldName = "Attack Rel";
            this.treeListColumn55.Format.FormatString = "P2";
            this.treeListColumn55.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn55.Name = "treeListColumn55";
            this.treeListColumn55.Visible = true;
            this.treeListColumn55.VisibleIndex = 4;
            // 
            // treeListColumn56
            // 
            this.treeListColumn56.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn56.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn56.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn56.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn56.Caption = "Cogency";
            this.treeListColumn56.FieldName = "Cogency";
            this.treeListColumn56.Format.FormatString = "N1";
            this.treeListColumn56.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn56.Name = "treeListColumn56";
            this.treeListColumn56.Visible = true;
            this.treeListColumn56.VisibleIndex = 5;
            // 
            // treeListColumn57
            // 
            this.treeListColumn57.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn57.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn57.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn57.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn57.Caption = "Cogency Rel";
            this.treeListColumn57.FieldName = "Cogency Rel";
            this.treeListColumn57.Format.FormatString = "P2";
            this.treeListColumn57.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn57.Name = "treeListColumn57";
            this.treeListColumn57.Visible = true;
            this.treeListColumn57.VisibleIndex = 6;
            // 
            // treeListColumn58
            // 
            this.treeListColumn58.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn58.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn58.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn58.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn58.Caption = "Foundation";
            this.treeListColumn58.FieldName = "Foundation";
            this.treeListColumn58.Format.FormatString = "N1";
            this.treeListColumn58.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn58.Name = "treeListColumn58";
            this.treeListColumn58.Visible = true;
            this.treeListColumn58.VisibleIndex = 7;
            // 
            // treeListColumn59
            // 
            this.treeListColumn59.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn59.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn59.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn59.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn59.Caption = "Foundation Rel";
            this.treeListColumn59.FieldName = "Foundation Rel";
            this.treeListColumn59.Format.FormatString = "P2";
            this.treeListColumn59.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn59.Name = "treeListColumn59";
            this.treeListColumn59.Visible = true;
            this.treeListColumn59.VisibleIndex = 8;
            // 
            // treeListColumn60
            // 
            this.treeListColumn60.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn60.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn60.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn60.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn60.Caption = "Contentiousness";
            this.treeListColumn60.FieldName = "Contentiousness";
            this.treeListColumn60.Format.FormatString = "P2";
            this.treeListColumn60.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn60.Name = "treeListColumn60";
            this.treeListColumn60.Visible = true;
            this.treeListColumn60.VisibleIndex = 9;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(0, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(79, 15);
            this.label48.TabIndex = 0;
            this.label48.Text = "Unsupported:";
            // 
            // paKeyFoundationThemes
            // 
            this.paKeyFoundationThemes.Controls.Add(this.tlKeyFoundationThemes);
            this.paKeyFoundationThemes.Controls.Add(this.label49);
            this.paKeyFoundationThemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paKeyFoundationThemes.Location = new System.Drawing.Point(3, 132);
            this.paKeyFoundationThemes.Name = "paKeyFoundationThemes";
            this.paKeyFoundationThemes.Size = new System.Drawing.Size(774, 123);
            this.paKeyFoundationThemes.TabIndex = 1;
            // 
            // tlKeyFoundationThemes
            // 
            this.tlKeyFoundationThemes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlKeyFoundationThemes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn61,
            this.treeListColumn62,
            this.treeListColumn63,
            this.treeListColumn64,
            this.treeListColumn65,
            this.treeListColumn66,
            this.treeListColumn67,
            this.treeListColumn68,
            this.treeListColumn69,
            this.treeListColumn70});
            this.tlKeyFoundationThemes.Location = new System.Drawing.Point(0, 18);
            this.tlKeyFoundationThemes.MenuManager = this.bmanMain;
            this.tlKeyFoundationThemes.Name = "tlKeyFoundationThemes";
            this.tlKeyFoundationThemes.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlKeyFoundationThemes.OptionsBehavior.Editable = false;
            this.tlKeyFoundationThemes.Size = new System.Drawing.Size(766, 105);
            this.tlKeyFoundationThemes.StateImageList = this.imglsMain;
            this.tlKeyFoundationThemes.TabIndex = 2;
            this.tlKeyFoundationThemes.SelectionChanged += new System.EventHandler(this.tlKeyFoundationThemes_SelectionChanged);
            this.tlKeyFoundationThemes.DoubleClick += new System.EventHandler(this.tlKeyFoundationThemes_DoubleClick);
            // 
            // treeListColumn61
            // 
            this.treeListColumn61.Caption = "Position";
            this.treeListColumn61.FieldName = "Position";
            this.treeListColumn61.Name = "treeListColumn61";
            this.treeListColumn61.Visible = true;
            this.treeListColumn61.VisibleIndex = 0;
            // 
            // treeListColumn62
            // 
            this.treeListColumn62.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn62.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn62.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn62.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn62.Caption = "Support";
            this.treeListColumn62.FieldName = "Support";
            this.treeListColumn62.Format.FormatString = "N1";
            this.treeListColumn62.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn62.Name = "treeListColumn62";
            this.treeListColumn62.Visible = true;
            this.treeListColumn62.VisibleIndex = 1;
            // 
            // treeListColumn63
            // 
            this.treeListColumn63.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn63.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn63.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn63.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn63.Caption = "Support Rel";
            this.treeListColumn63.FieldName = "Relative";
            this.treeListColumn63.Format.FormatString = "P2";
            this.treeListColumn63.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn63.Name = "treeListColumn63";
            this.treeListColumn63.Visible = true;
            this.treeListColumn63.VisibleIndex = 2;
            // 
            // treeListColumn64
            // 
            this.treeListColumn64.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn64.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn64.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn64.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn64.Caption = "Attack";
            this.treeListColumn64.FieldName = "Attack";
            this.treeListColumn64.Format.FormatString = "N1";
            this.treeListColumn64.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn64.Name = "treeListColumn64";
            this.treeListColumn64.Visible = true;
            this.treeListColumn64.VisibleIndex = 3;
            // 
            // treeListColumn65
            // 
            this.treeListColumn65.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn65.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn65.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn65.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn65.Caption = "Attack Rel";
            this.treeListColumn65.FieldName = "Attack Rel";
            this.treeListColumn65.Format.FormatString = "P2";
            this.treeListColumn65.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn65.Name = "treeListColumn65";
            this.treeListColumn65.Visible = true;
            this.treeListColumn65.VisibleIndex = 4;
            // 
            // treeListColumn66
            // 
            this.treeListColumn66.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn66.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn66.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn66.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn66.Caption = "Cogency";
            this.treeListColumn66.FieldName = "Cogency";
            this.treeListColumn66.Format.FormatString = "N1";
            this.treeListColumn66.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn66.Name = "treeListColumn66";
            this.treeListColumn66.Visible = true;
            this.treeListColumn66.VisibleIndex = 5;
            // 
            // treeListColumn67
            // 
            this.treeListColumn67.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn67.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn67.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn67.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn67.Caption = "Cogency Rel";
            this.treeListColumn67.FieldName = "Cogency Rel";
            this.treeListColumn67.Format.FormatString = "P2";
            this.treeListColumn67.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn67.Name = "treeListColumn67";
            this.treeListColumn67.Visible = true;
            this.treeListColumn67.VisibleIndex = 6;
            // 
            // treeListColumn68
            // 
            this.treeListColumn68.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn68.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn68.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn68.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn68.Caption = "Foundation";
            this.treeListColumn68.FieldName = "Foundation";
            this.treeListColumn68.Format.FormatString = "N1";
            this.treeListColumn68.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn68.Name = "treeListColumn68";
            this.treeListColumn68.Visible = true;
            this.treeListColumn68.VisibleIndex = 7;
            // 
            // treeListColumn69
            // 
            this.treeListColumn69.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn69.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn69.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn69.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn69.Caption = "Foundation Rel";
            this.treeListColumn69.FieldName = "Foundation Rel";
            this.treeListColumn69.Format.FormatString = "P2";
            this.treeListColumn69.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn69.Name = "treeListColumn69";
            this.treeListColumn69.Visible = true;
            this.treeListColumn69.VisibleIndex = 8;
            // 
            // treeListColumn70
            // 
            this.treeListColumn70.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn70.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn70.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn70.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn70.Caption = "Contentiousness";
            this.treeListColumn70.FieldName = "Contentiousness";
            this.treeListColumn70.Format.FormatString = "P2";
            this.treeListColumn70.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn70.Name = "treeListColumn70";
            this.treeListColumn70.Visible = true;
            this.treeListColumn70.VisibleIndex = 9;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(0, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(96, 15);
            this.label49.TabIndex = 0;
            this.label49.Text = "Key foundations:";
            // 
            // tapPositions
            // 
            this.tapPositions.Controls.Add(this.paPositions);
            this.tapPositions.Location = new System.Drawing.Point(4, 24);
            this.tapPositions.Name = "tapPositions";
            this.tapPositions.Padding = new System.Windows.Forms.Padding(3);
            this.tapPositions.Size = new System.Drawing.Size(786, 487);
            this.tapPositions.TabIndex = 2;
            this.tapPositions.Text = "Linked Positions";
            this.tapPositions.UseVisualStyleBackColor = true;
            // 
            // paPositions
            // 
            this.paPositions.Controls.Add(this.laPositionCount);
            this.paPositions.Controls.Add(this.label15);
            this.paPositions.Controls.Add(this.label16);
            this.paPositions.Controls.Add(this.laFinalThesisPositionPercent);
            this.paPositions.Controls.Add(this.laFinalThesisPositionCount);
            this.paPositions.Controls.Add(this.laKeyFoundationPositionPercent);
            this.paPositions.Controls.Add(this.laKeyFoundationPositionCount);
            this.paPositions.Controls.Add(this.laUnsupportedPositionPercent);
            this.paPositions.Controls.Add(this.laPositionAvgFoundation);
            this.paPositions.Controls.Add(this.laPositionAvgContentiousness);
            this.paPositions.Controls.Add(this.laPositionAvgAttack);
            this.paPositions.Controls.Add(this.laPositionAvgCogency);
            this.paPositions.Controls.Add(this.laPositionAvgSupport);
            this.paPositions.Controls.Add(this.label27);
            this.paPositions.Controls.Add(this.laUnsupportedPositionCount);
            this.paPositions.Controls.Add(this.label29);
            this.paPositions.Controls.Add(this.label30);
            this.paPositions.Controls.Add(this.label31);
            this.paPositions.Controls.Add(this.label32);
            this.paPositions.Controls.Add(this.label33);
            this.paPositions.Controls.Add(this.label34);
            this.paPositions.Controls.Add(this.tabPositions);
            this.paPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paPositions.Location = new System.Drawing.Point(3, 3);
            this.paPositions.Name = "paPositions";
            this.paPositions.Size = new System.Drawing.Size(780, 481);
            this.paPositions.TabIndex = 0;
            // 
            // laPositionCount
            // 
            this.laPositionCount.AutoSize = true;
            this.laPositionCount.Location = new System.Drawing.Point(86, 0);
            this.laPositionCount.Name = "laPositionCount";
            this.laPositionCount.Size = new System.Drawing.Size(31, 15);
            this.laPositionCount.TabIndex = 1;
            this.laPositionCount.Text = "2487";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(153, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 15);
            this.label15.TabIndex = 8;
            this.label15.Text = "Final theses:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(153, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 15);
            this.label16.TabIndex = 5;
            this.label16.Text = "Key foundations:";
            // 
            // laFinalThesisPositionPercent
            // 
            this.laFinalThesisPositionPercent.Location = new System.Drawing.Point(293, 40);
            this.laFinalThesisPositionPercent.Name = "laFinalThesisPositionPercent";
            this.laFinalThesisPositionPercent.Size = new System.Drawing.Size(50, 15);
            this.laFinalThesisPositionPercent.TabIndex = 10;
            this.laFinalThesisPositionPercent.Text = "(57 %)";
            this.laFinalThesisPositionPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laFinalThesisPositionCount
            // 
            this.laFinalThesisPositionCount.Location = new System.Drawing.Point(255, 40);
            this.laFinalThesisPositionCount.Name = "laFinalThesisPositionCount";
            this.laFinalThesisPositionCount.Size = new System.Drawing.Size(35, 15);
            this.laFinalThesisPositionCount.TabIndex = 9;
            this.laFinalThesisPositionCount.Text = "34";
            this.laFinalThesisPositionCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laKeyFoundationPositionPercent
            // 
            this.laKeyFoundationPositionPercent.Location = new System.Drawing.Point(293, 20);
            this.laKeyFoundationPositionPercent.Name = "laKeyFoundationPositionPercent";
            this.laKeyFoundationPositionPercent.Size = new System.Drawing.Size(50, 15);
            this.laKeyFoundationPositionPercent.TabIndex = 7;
            this.laKeyFoundationPositionPercent.Text = "(100 %)";
            this.laKeyFoundationPositionPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laKeyFoundationPositionCount
            // 
            this.laKeyFoundationPositionCount.Location = new System.Drawing.Point(255, 20);
            this.laKeyFoundationPositionCount.Name = "laKeyFoundationPositionCount";
            this.laKeyFoundationPositionCount.Size = new System.Drawing.Size(35, 15);
            this.laKeyFoundationPositionCount.TabIndex = 6;
            this.laKeyFoundationPositionCount.Text = "34";
            this.laKeyFoundationPositionCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laUnsupportedPositionPercent
            // 
            this.laUnsupportedPositionPercent.Location = new System.Drawing.Point(293, 0);
            this.laUnsupportedPositionPercent.Name = "laUnsupportedPositionPercent";
            this.laUnsupportedPositionPercent.Size = new System.Drawing.Size(50, 15);
            this.laUnsupportedPositionPercent.TabIndex = 4;
            this.laUnsupportedPositionPercent.Text = "(57 %)";
            this.laUnsupportedPositionPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPositionAvgFoundation
            // 
            this.laPositionAvgFoundation.Location = new System.Drawing.Point(677, 20);
            this.laPositionAvgFoundation.Name = "laPositionAvgFoundation";
            this.laPositionAvgFoundation.Size = new System.Drawing.Size(55, 15);
            this.laPositionAvgFoundation.TabIndex = 16;
            this.laPositionAvgFoundation.Text = "100.00 %";
            this.laPositionAvgFoundation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPositionAvgContentiousness
            // 
            this.laPositionAvgContentiousness.Location = new System.Drawing.Point(677, 40);
            this.laPositionAvgContentiousness.Name = "laPositionAvgContentiousness";
            this.laPositionAvgContentiousness.Size = new System.Drawing.Size(55, 15);
            this.laPositionAvgContentiousness.TabIndex = 20;
            this.laPositionAvgContentiousness.Text = "100.00 %";
            this.laPositionAvgContentiousness.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPositionAvgAttack
            // 
            this.laPositionAvgAttack.Location = new System.Drawing.Point(459, 20);
            this.laPositionAvgAttack.Name = "laPositionAvgAttack";
            this.laPositionAvgAttack.Size = new System.Drawing.Size(55, 15);
            this.laPositionAvgAttack.TabIndex = 14;
            this.laPositionAvgAttack.Text = "100.00 %";
            this.laPositionAvgAttack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPositionAvgCogency
            // 
            this.laPositionAvgCogency.Location = new System.Drawing.Point(677, 0);
            this.laPositionAvgCogency.Name = "laPositionAvgCogency";
            this.laPositionAvgCogency.Size = new System.Drawing.Size(55, 15);
            this.laPositionAvgCogency.TabIndex = 18;
            this.laPositionAvgCogency.Text = "100.00 %";
            this.laPositionAvgCogency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // laPositionAvgSupport
            // 
            this.laPositionAvgSupport.Location = new System.Drawing.Point(459, 0);
            this.laPositionAvgSupport.Name = "laPositionAvgSupport";
            this.laPositionAvgSupport.Size = new System.Drawing.Size(55, 15);
            this.laPositionAvgSupport.TabIndex = 12;
            this.laPositionAvgSupport.Text = "100.00 %";
            this.laPositionAvgSupport.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(551, 20);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(93, 15);
            this.label27.TabIndex = 15;
            this.label27.Text = "Avg foundation:";
            // 
            // laUnsupportedPositionCount
            // 
            this.laUnsupportedPositionCount.Location = new System.Drawing.Point(255, 0);
            this.laUnsupportedPositionCount.Name = "laUnsupportedPositionCount";
            this.laUnsupportedPositionCount.Size = new System.Drawing.Size(35, 15);
            this.laUnsupportedPositionCount.TabIndex = 3;
            this.laUnsupportedPositionCount.Text = "5578";
            this.laUnsupportedPositionCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(551, 40);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(120, 15);
            this.label29.TabIndex = 19;
            this.label29.Text = "Avg contentiousness:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(378, 20);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(66, 15);
            this.label30.TabIndex = 13;
            this.label30.Text = "Avg attack:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(551, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(79, 15);
            this.label31.TabIndex = 17;
            this.label31.Text = "Avg cogency:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(378, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(75, 15);
            this.label32.TabIndex = 11;
            this.label32.Text = "Avg support:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(153, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(79, 15);
            this.label33.TabIndex = 2;
            this.label33.Text = "Unsupported:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(58, 15);
            this.label34.TabIndex = 0;
            this.label34.Text = "Positions:";
            // 
            // tabPositions
            // 
            this.tabPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPositions.Controls.Add(this.tapAllPositions);
            this.tabPositions.Controls.Add(this.tapGroupedPositions);
            this.tabPositions.Location = new System.Drawing.Point(0, 58);
            this.tabPositions.Name = "tabPositions";
            this.tabPositions.SelectedIndex = 0;
            this.tabPositions.Size = new System.Drawing.Size(780, 423);
            this.tabPositions.TabIndex = 21;
            this.tabPositions.SelectedIndexChanged += new System.EventHandler(this.tabPositions_SelectedIndexChanged);
            // 
            // tapAllPositions
            // 
            this.tapAllPositions.Controls.Add(this.tlAllPositions);
            this.tapAllPositions.Location = new System.Drawing.Point(4, 24);
            this.tapAllPositions.Name = "tapAllPositions";
            this.tapAllPositions.Padding = new System.Windows.Forms.Padding(3);
            this.tapAllPositions.Size = new System.Drawing.Size(772, 395);
            this.tapAllPositions.TabIndex = 1;
            this.tapAllPositions.Text = "All";
            this.tapAllPositions.UseVisualStyleBackColor = true;
            // 
            // tlAllPositions
            // 
            this.tlAllPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcAllPositionsText,
            this.tlcAllPositionsSupport,
            this.tlcAllPositionsSupportRelative,
            this.tlcAllPositionsAttack,
            this.tlcAllPositionsAttackRelative,
            this.tlcAllPositionsCogency,
            this.tlcAllPositionsCogencyRelative,
            this.tlcAllPositionsFoundation,
            this.tlcAllPositionsFoundationRelative,
            this.tlcAllPositionsContentiousness});
            this.tlAllPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlAllPositions.Location = new System.Drawing.Point(3, 3);
            this.tlAllPositions.MenuManager = this.bmanMain;
            this.tlAllPositions.Name = "tlAllPositions";
            this.tlAllPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlAllPositions.OptionsBehavior.Editable = false;
            this.tlAllPositions.Size = new System.Drawing.Size(766, 389);
            this.tlAllPositions.StateImageList = this.imglsMain;
            this.tlAllPositions.TabIndex = 0;
            this.tlAllPositions.SelectionChanged += new System.EventHandler(this.tlAllPositions_SelectionChanged);
            this.tlAllPositions.DoubleClick += new System.EventHandler(this.tlAllPositions_DoubleClick);
            // 
            // tlcAllPositionsText
            // 
            this.tlcAllPositionsText.Caption = "Position";
            this.tlcAllPositionsText.FieldName = "Position";
            this.tlcAllPositionsText.Name = "tlcAllPositionsText";
            this.tlcAllPositionsText.Visible = true;
            this.tlcAllPositionsText.VisibleIndex = 0;
            // 
            // tlcAllPositionsSupport
            // 
            this.tlcAllPositionsSupport.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsSupport.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsSupport.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsSupport.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsSupport.Caption = "Support";
            this.tlcAllPositionsSupport.FieldName = "Support";
            this.tlcAllPositionsSupport.Format.FormatString = "N1";
            this.tlcAllPositionsSupport.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsSupport.Name = "tlcAllPositionsSupport";
            this.tlcAllPositionsSupport.Visible = true;
            this.tlcAllPositionsSupport.VisibleIndex = 1;
            // 
            // tlcAllPositionsSupportRelative
            // 
            this.tlcAllPositionsSupportRelative.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsSupportRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsSupportRelative.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsSupportRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsSupportRelative.Caption = "Support Rel";
            this.tlcAllPositionsSupportRelative.FieldName = "Relative";
            this.tlcAllPositionsSupportRelative.Format.FormatString = "P2";
            this.tlcAllPositionsSupportRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsSupportRelative.Name = "tlcAllPositionsSupportRelative";
            this.tlcAllPositionsSupportRelative.Visible = true;
            this.tlcAllPositionsSupportRelative.VisibleIndex = 2;
            // 
            // tlcAllPositionsAttack
            // 
            this.tlcAllPositionsAttack.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsAttack.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsAttack.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsAttack.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsAttack.Caption = "Attack";
            this.tlcAllPositionsAttack.FieldName = "Attack";
            this.tlcAllPositionsAttack.Format.FormatString = "N1";
            this.tlcAllPositionsAttack.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsAttack.Name = "tlcAllPositionsAttack";
            this.tlcAllPositionsAttack.Visible = true;
            this.tlcAllPositionsAttack.VisibleIndex = 3;
            // 
            // tlcAllPositionsAttackRelative
            // 
            this.tlcAllPositionsAttackRelative.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsAttackRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsAttackRelative.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsAttackRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsAttackRelative.Caption = "Attack Rel";
            this.tlcAllPositionsAttackRelative.FieldName = "Attack Rel";
            this.tlcAllPositionsAttackRelative.Format.FormatString = "P2";
            this.tlcAllPositionsAttackRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsAttackRelative.Name = "tlcAllPositionsAttackRelative";
            this.tlcAllPositionsAttackRelative.Visible = true;
            this.tlcAllPositionsAttackRelative.VisibleIndex = 4;
            // 
            // tlcAllPositionsCogency
            // 
            this.tlcAllPositionsCogency.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsCogency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsCogency.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsCogency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsCogency.Caption = "Cogency";
            this.tlcAllPositionsCogency.FieldName = "Cogency";
            this.tlcAllPositionsCogency.Format.FormatString = "N1";
            this.tlcAllPositionsCogency.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsCogency.Name = "tlcAllPositionsCogency";
            this.tlcAllPositionsCogency.Visible = true;
            this.tlcAllPositionsCogency.VisibleIndex = 5;
            // 
            // tlcAllPositionsCogencyRelative
            // 
            this.tlcAllPositionsCogencyRelative.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsCogencyRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsCogencyRelative.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsCogencyRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsCogencyRelative.Caption = "Cogency Rel";
            this.tlcAllPositionsCogencyRelative.FieldName = "Cogency Rel";
            this.tlcAllPositionsCogencyRelative.Format.FormatString = "P2";
            this.tlcAllPositionsCogencyRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsCogencyRelative.Name = "tlcAllPositionsCogencyRelative";
            this.tlcAllPositionsCogencyRelative.Visible = true;
            this.tlcAllPositionsCogencyRelative.VisibleIndex = 6;
            // 
            // tlcAllPositionsFoundation
            // 
            this.tlcAllPositionsFoundation.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsFoundation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsFoundation.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsFoundation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsFoundation.Caption = "Foundation";
            this.tlcAllPositionsFoundation.FieldName = "Foundation";
            this.tlcAllPositionsFoundation.Format.FormatString = "N1";
            this.tlcAllPositionsFoundation.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsFoundation.Name = "tlcAllPositionsFoundation";
            this.tlcAllPositionsFoundation.Visible = true;
            this.tlcAllPositionsFoundation.VisibleIndex = 7;
            // 
            // tlcAllPositionsFoundationRelative
            // 
            this.tlcAllPositionsFoundationRelative.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsFoundationRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsFoundationRelative.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsFoundationRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsFoundationRelative.Caption = "Foundation Rel";
            this.tlcAllPositionsFoundationRelative.FieldName = "Foundation Rel";
            this.tlcAllPositionsFoundationRelative.Format.FormatString = "P2";
            this.tlcAllPositionsFoundationRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsFoundationRelative.Name = "tlcAllPositionsFoundationRelative";
            this.tlcAllPositionsFoundationRelative.Visible = true;
            this.tlcAllPositionsFoundationRelative.VisibleIndex = 8;
            // 
            // tlcAllPositionsContentiousness
            // 
            this.tlcAllPositionsContentiousness.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAllPositionsContentiousness.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsContentiousness.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAllPositionsContentiousness.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAllPositionsContentiousness.Caption = "Contentiousness";
            this.tlcAllPositionsContentiousness.FieldName = "Contentiousness";
            this.tlcAllPositionsContentiousness.Format.FormatString = "P2";
            this.tlcAllPositionsContentiousness.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAllPositionsContentiousness.Name = "tlcAllPositionsContentiousness";
            this.tlcAllPositionsContentiousness.Visible = true;
            this.tlcAllPositionsContentiousness.VisibleIndex = 9;
            // 
            // tapGroupedPositions
            // 
            this.tapGroupedPositions.Controls.Add(this.tlpGroupedPositions);
            this.tapGroupedPositions.Location = new System.Drawing.Point(4, 24);
            this.tapGroupedPositions.Name = "tapGroupedPositions";
            this.tapGroupedPositions.Padding = new System.Windows.Forms.Padding(3);
            this.tapGroupedPositions.Size = new System.Drawing.Size(772, 395);
            this.tapGroupedPositions.TabIndex = 0;
            this.tapGroupedPositions.Text = "Grouped";
            this.tapGroupedPositions.UseVisualStyleBackColor = true;
            // 
            // tlpGroupedPositions
            // 
            this.tlpGroupedPositions.ColumnCount = 1;
            this.tlpGroupedPositions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpGroupedPositions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGroupedPositions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGroupedPositions.Controls.Add(this.paFinalThesisPositions, 0, 2);
            this.tlpGroupedPositions.Controls.Add(this.paUnsupportedPositions, 0, 0);
            this.tlpGroupedPositions.Controls.Add(this.paKeyFoundationPositions, 0, 1);
            this.tlpGroupedPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupedPositions.Location = new System.Drawing.Point(3, 3);
            this.tlpGroupedPositions.Name = "tlpGroupedPositions";
            this.tlpGroupedPositions.RowCount = 3;
            this.tlpGroupedPositions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpGroupedPositions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpGroupedPositions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpGroupedPositions.Size = new System.Drawing.Size(766, 389);
            this.tlpGroupedPositions.TabIndex = 0;
            // 
            // paFinalThesisPositions
            // 
            this.paFinalThesisPositions.Controls.Add(this.tlFinalThesisPositions);
            this.paFinalThesisPositions.Controls.Add(this.label35);
            this.paFinalThesisPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paFinalThesisPositions.Location = new System.Drawing.Point(3, 261);
            this.paFinalThesisPositions.Name = "paFinalThesisPositions";
            this.paFinalThesisPositions.Size = new System.Drawing.Size(774, 125);
            this.paFinalThesisPositions.TabIndex = 2;
            // 
            // tlFinalThesisPositions
            // 
            this.tlFinalThesisPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlFinalThesisPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn21,
            this.treeListColumn22,
            this.treeListColumn23,
            this.treeListColumn24,
            this.treeListColumn25,
            this.treeListColumn26,
            this.treeListColumn27,
            this.treeListColumn28,
            this.treeListColumn29,
            this.treeListColumn30});
            this.tlFinalThesisPositions.Location = new System.Drawing.Point(0, 18);
            this.tlFinalThesisPositions.MenuManager = this.bmanMain;
            this.tlFinalThesisPositions.Name = "tlFinalThesisPositions";
            this.tlFinalThesisPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlFinalThesisPositions.OptionsBehavior.Editable = false;
            this.tlFinalThesisPositions.Size = new System.Drawing.Size(766, 107);
            this.tlFinalThesisPositions.StateImageList = this.imglsMain;
            this.tlFinalThesisPositions.TabIndex = 2;
            this.tlFinalThesisPositions.SelectionChanged += new System.EventHandler(this.tlFinalThesisPositions_SelectionChanged);
            this.tlFinalThesisPositions.DoubleClick += new System.EventHandler(this.tlFinalThesisPositions_DoubleClick);
            // 
            // treeListColumn21
            // 
            this.treeListColumn21.Caption = "Position";
            this.treeListColumn21.FieldName = "Position";
            this.treeListColumn21.Name = "treeListColumn21";
            this.treeListColumn21.Visible = true;
            this.treeListColumn21.VisibleIndex = 0;
            // 
            // treeListColumn22
            // 
            this.treeListColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn22.Caption = "Support";
            this.treeListColumn22.FieldName = "Support";
            this.treeListColumn22.Format.FormatString = "N1";
            this.treeListColumn22.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn22.Name = "treeListColumn22";
            this.treeListColumn22.Visible = true;
            this.treeListColumn22.VisibleIndex = 1;
            // 
            // treeListColumn23
            // 
            this.treeListColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn23.Caption = "Support Rel";
            this.treeListColumn23.FieldName = "Relative";
            this.treeListColumn23.Format.FormatString = "P2";
            this.treeListColumn23.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn23.Name = "treeListColumn23";
            this.treeListColumn23.Visible = true;
            this.treeListColumn23.VisibleIndex = 2;
            // 
            // treeListColumn24
            // 
            this.treeListColumn24.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn24.Caption = "Attack";
            this.treeListColumn24.FieldName = "Attack";
            this.treeListColumn24.Format.FormatString = "N1";
            this.treeListColumn24.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn24.Name = "treeListColumn24";
            this.treeListColumn24.Visible = true;
            this.treeListColumn24.VisibleIndex = 3;
            // 
            // treeListColumn25
            // 
            this.treeListColumn25.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn25.Caption = "Attack Rel";
            this.treeListColumn25.FieldName = "Attack Rel";
            this.treeListColumn25.Format.FormatString = "P2";
            this.treeListColumn25.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn25.Name = "treeListColumn25";
            this.treeListColumn25.Visible = true;
            this.treeListColumn25.VisibleIndex = 4;
            // 
            // treeListColumn26
            // 
            this.treeListColumn26.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn26.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn26.Caption = "Cogency";
            this.treeListColumn26.FieldName = "Cogency";
            this.treeListColumn26.Format.FormatString = "N1";
            this.treeListColumn26.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn26.Name = "treeListColumn26";
            this.treeListColumn26.Visible = true;
            this.treeListColumn26.VisibleIndex = 5;
            // 
            // treeListColumn27
            // 
            this.treeListColumn27.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn27.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn27.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn27.Caption = "Cogency Rel";
            this.treeListColumn27.FieldName = "Cogency Rel";
            this.treeListColumn27.Format.FormatString = "P2";
            this.treeListColumn27.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn27.Name = "treeListColumn27";
            this.treeListColumn27.Visible = true;
            this.treeListColumn27.VisibleIndex = 6;
            // 
            // treeListColumn28
            // 
            this.treeListColumn28.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn28.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn28.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn28.Caption = "Foundation";
            this.treeListColumn28.FieldName = "Foundation";
            this.treeListColumn28.Format.FormatString = "N1";
            this.treeListColumn28.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn28.Name = "treeListColumn28";
            this.treeListColumn28.Visible = true;
            this.treeListColumn28.VisibleIndex = 7;
            // 
            // treeListColumn29
            // 
            this.treeListColumn29.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn29.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn29.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn29.Caption = "Foundation Rel";
            this.treeListColumn29.FieldName = "Foundation Rel";
            this.treeListColumn29.Format.FormatString = "P2";
            this.treeListColumn29.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn29.Name = "treeListColumn29";
            this.treeListColumn29.Visible = true;
            this.treeListColumn29.VisibleIndex = 8;
            // 
            // treeListColumn30
            // 
            this.treeListColumn30.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn30.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn30.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn30.Caption = "Contentiousness";
            this.treeListColumn30.FieldName = "Contentiousness";
            this.treeListColumn30.Format.FormatString = "P2";
            this.treeListColumn30.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn30.Name = "treeListColumn30";
            this.treeListColumn30.Visible = true;
            this.treeListColumn30.VisibleIndex = 9;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(0, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(71, 15);
            this.label35.TabIndex = 0;
            this.label35.Text = "Final theses:";
            // 
            // paUnsupportedPositions
            // 
            this.paUnsupportedPositions.Controls.Add(this.tlUnsupportedPositions);
            this.paUnsupportedPositions.Controls.Add(this.label36);
            this.paUnsupportedPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paUnsupportedPositions.Location = new System.Drawing.Point(3, 3);
            this.paUnsupportedPositions.Name = "paUnsupportedPositions";
            this.paUnsupportedPositions.Size = new System.Drawing.Size(774, 123);
            this.paUnsupportedPositions.TabIndex = 0;
            // 
            // tlUnsupportedPositions
            // 
            this.tlUnsupportedPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlUnsupportedPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumn10});
            this.tlUnsupportedPositions.Location = new System.Drawing.Point(0, 18);
            this.tlUnsupportedPositions.MenuManager = this.bmanMain;
            this.tlUnsupportedPositions.Name = "tlUnsupportedPositions";
            this.tlUnsupportedPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlUnsupportedPositions.OptionsBehavior.Editable = false;
            this.tlUnsupportedPositions.Size = new System.Drawing.Size(766, 105);
            this.tlUnsupportedPositions.StateImageList = this.imglsMain;
            this.tlUnsupportedPositions.TabIndex = 1;
            this.tlUnsupportedPositions.SelectionChanged += new System.EventHandler(this.tlUnsupportedPositions_SelectionChanged);
            this.tlUnsupportedPositions.DoubleClick += new System.EventHandler(this.tlUnsupportedPositions_DoubleClick);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Position";
            this.treeListColumn1.FieldName = "Position";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn2.Caption = "Support";
            this.treeListColumn2.FieldName = "Support";
            this.treeListColumn2.Format.FormatString = "N1";
            this.treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn3.Caption = "Support Rel";
            this.treeListColumn3.FieldName = "Relative";
            this.treeListColumn3.Format.FormatString = "P2";
            this.treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn4.Caption = "Attack";
            this.treeListColumn4.FieldName = "Attack";
            this.treeListColumn4.Format.FormatString = "N1";
            this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn5.Caption = "Attack Rel";
            this.treeListColumn5.FieldName = "Attack Rel";
            this.treeListColumn5.Format.FormatString = "P2";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn6.Caption = "Cogency";
            this.treeListColumn6.FieldName = "Cogency";
            this.treeListColumn6.Format.FormatString = "N1";
            this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn7.Caption = "Cogency Rel";
            this.treeListColumn7.FieldName = "Cogency Rel";
            this.treeListColumn7.Format.FormatString = "P2";
            this.treeListColumn7.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 6;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn8.Caption = "Foundation";
            this.treeListColumn8.FieldName = "Foundation";
            this.treeListColumn8.Format.FormatString = "N1";
            this.treeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 7;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn9.Caption = "Foundation Rel";
            this.treeListColumn9.FieldName = "Foundation Rel";
            this.treeListColumn9.Format.FormatString = "P2";
            this.treeListColumn9.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 8;
            // 
            // treeListColumn10
            // 
            this.treeListColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn10.Caption = "Contentiousness";
            this.treeListColumn10.FieldName = "Contentiousness";
            this.treeListColumn10.Format.FormatString = "P2";
            this.treeListColumn10.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.Visible = true;
            this.treeListColumn10.VisibleIndex = 9;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(0, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(79, 15);
            this.label36.TabIndex = 0;
            this.label36.Text = "Unsupported:";
            // 
            // paKeyFoundationPositions
            // 
            this.paKeyFoundationPositions.Controls.Add(this.tlKeyFoundationPositions);
            this.paKeyFoundationPositions.Controls.Add(this.label37);
            this.paKeyFoundationPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paKeyFoundationPositions.Location = new System.Drawing.Point(3, 132);
            this.paKeyFoundationPositions.Name = "paKeyFoundationPositions";
            this.paKeyFoundationPositions.Size = new System.Drawing.Size(774, 123);
            this.paKeyFoundationPositions.TabIndex = 1;
            // 
            // tlKeyFoundationPositions
            // 
            this.tlKeyFoundationPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlKeyFoundationPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn13,
            this.treeListColumn14,
            this.treeListColumn15,
            this.treeListColumn16,
            this.treeListColumn17,
            this.treeListColumn18,
            this.treeListColumn19,
            this.treeListColumn20});
            this.tlKeyFoundationPositions.Location = new System.Drawing.Point(0, 18);
            this.tlKeyFoundationPositions.MenuManager = this.bmanMain;
            this.tlKeyFoundationPositions.Name = "tlKeyFoundationPositions";
            this.tlKeyFoundationPositions.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlKeyFoundationPositions.OptionsBehavior.Editable = false;
            this.tlKeyFoundationPositions.Size = new System.Drawing.Size(766, 105);
            this.tlKeyFoundationPositions.StateImageList = this.imglsMain;
            this.tlKeyFoundationPositions.TabIndex = 2;
            this.tlKeyFoundationPositions.SelectionChanged += new System.EventHandler(this.tlKeyFoundationPositions_SelectionChanged);
            this.tlKeyFoundationPositions.DoubleClick += new System.EventHandler(this.tlKeyFoundationPositions_DoubleClick);
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.Caption = "Position";
            this.treeListColumn11.FieldName = "Position";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.Visible = true;
            this.treeListColumn11.VisibleIndex = 0;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn12.Caption = "Support";
            this.treeListColumn12.FieldName = "Support";
            this.treeListColumn12.Format.FormatString = "N1";
            this.treeListColumn12.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.Visible = true;
            this.treeListColumn12.VisibleIndex = 1;
            // 
            // treeListColumn13
            // 
            this.treeListColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn13.Caption = "Support Rel";
            this.treeListColumn13.FieldName = "Relative";
            this.treeListColumn13.Format.FormatString = "P2";
            this.treeListColumn13.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.Visible = true;
            this.treeListColumn13.VisibleIndex = 2;
            // 
            // treeListColumn14
            // 
            this.treeListColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn14.Caption = "Attack";
            this.treeListColumn14.FieldName = "Attack";
            this.treeListColumn14.Format.FormatString = "N1";
            this.treeListColumn14.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.Visible = true;
            this.treeListColumn14.VisibleIndex = 3;
            // 
            // treeListColumn15
            // 
            this.treeListColumn15.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn15.Caption = "Attack Rel";
            this.treeListColumn15.FieldName = "Attack Rel";
            this.treeListColumn15.Format.FormatString = "P2";
            this.treeListColumn15.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn15.Name = "treeListColumn15";
            this.treeListColumn15.Visible = true;
            this.treeListColumn15.VisibleIndex = 4;
            // 
            // treeListColumn16
            // 
            this.treeListColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn16.Caption = "Cogency";
            this.treeListColumn16.FieldName = "Cogency";
            this.treeListColumn16.Format.FormatString = "N1";
            this.treeListColumn16.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn16.Visible = true;
            this.treeListColumn16.VisibleIndex = 5;
            // 
            // treeListColumn17
            // 
            this.treeListColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn17.Caption = "Cogency Rel";
            this.treeListColumn17.FieldName = "Cogency Rel";
            this.treeListColumn17.Format.FormatString = "P2";
            this.treeListColumn17.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn17.Name = "treeListColumn17";
            this.treeListColumn17.Visible = true;
            this.treeListColumn17.VisibleIndex = 6;
            // 
            // treeListColumn18
            // 
            this.treeListColumn18.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn18.Caption = "Foundation";
            this.treeListColumn18.FieldName = "Foundation";
            this.treeListColumn18.Format.FormatString = "N1";
            this.treeListColumn18.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn18.Name = "treeListColumn18";
            this.treeListColumn18.Visible = true;
            this.treeListColumn18.VisibleIndex = 7;
            // 
            // treeListColumn19
            // 
            this.treeListColumn19.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn19.Caption = "Foundation Rel";
            this.treeListColumn19.FieldName = "Foundation Rel";
            this.treeListColumn19.Format.FormatString = "P2";
            this.treeListColumn19.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn19.Name = "treeListColumn19";
            this.treeListColumn19.Visible = true;
            this.treeListColumn19.VisibleIndex = 8;
            // 
            // treeListColumn20
            // 
            this.treeListColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn20.Caption = "Contentiousness";
            this.treeListColumn20.FieldName = "Contentiousness";
            this.treeListColumn20.Format.FormatString = "P2";
            this.treeListColumn20.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn20.Name = "treeListColumn20";
            this.treeListColumn20.Visible = true;
            this.treeListColumn20.VisibleIndex = 9;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(0, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(96, 15);
            this.label37.TabIndex = 0;
            this.label37.Text = "Key foundations:";
            // 
            // chUnsupportedArgumentationRole
            // 
            this.chUnsupportedArgumentationRole.Text = "Argumentation role";
            // 
            // chKeyFoundationsArgumentationRole
            // 
            this.chKeyFoundationsArgumentationRole.Text = "Argumentation role";
            // 
            // chFinalThesesArgumentationRole
            // 
            this.chFinalThesesArgumentationRole.Text = "Argumentation role";
            // 
            // PageAnalyserArgumentationStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain3);
            this.Name = "PageAnalyserArgumentationStructure";
            this.Controls.SetChildIndex(this.tsMain3, 0);
            this.pupSecondaryParameters.EndInit();
            this.pupSecondaryParameters.ResumeLayout(false);
            this.pupSecondaryParameters.PerformLayout();
            this.bmanMain.EndInit();
            this.paResults.ResumeLayout(false);
            this.splPropositions.Panel1.ResumeLayout(false);
            this.splPropositions.Panel2.ResumeLayout(false);
            this.splPropositions.EndInit();
            this.splPropositions.ResumeLayout(false);
            this.paPropositions.ResumeLayout(false);
            this.paPropositions.PerformLayout();
            this.tabPropositions.ResumeLayout(false);
            this.tapAllPropositions.ResumeLayout(false);
            this.tapGroupedPropositions.ResumeLayout(false);
            this.tlpGroupedPropositions.ResumeLayout(false);
            this.paFinalThesisPropositions.ResumeLayout(false);
            this.paFinalThesisPropositions.PerformLayout();
            this.paUnsupportedPropositions.ResumeLayout(false);
            this.paUnsupportedPropositions.PerformLayout();
            this.paKeyFoundationPropositions.ResumeLayout(false);
            this.paKeyFoundationPropositions.PerformLayout();
            this.tsMain3.ResumeLayout(false);
            this.tsMain3.PerformLayout();
            this.nudContentiousnessExponent.EndInit();
            this.tabMain.ResumeLayout(false);
            this.tapPropositions.ResumeLayout(false);
            this.tapThemes.ResumeLayout(false);
            this.paThemes.ResumeLayout(false);
            this.paThemes.PerformLayout();
            this.tabThemes.ResumeLayout(false);
            this.tapAllThemes.ResumeLayout(false);
            this.tlAllThemes.EndInit();
            this.tapGroupedThemes.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.paFinalThesisThemes.ResumeLayout(false);
            this.paFinalThesisThemes.PerformLayout();
            this.tlFinalThesisThemes.EndInit();
            this.paUnsupportedThemes.ResumeLayout(false);
            this.paUnsupportedThemes.PerformLayout();
            this.tlUnsupportedThemes.EndInit();
            this.paKeyFoundationThemes.ResumeLayout(false);
            this.paKeyFoundationThemes.PerformLayout();
            this.tlKeyFoundationThemes.EndInit();
            this.tapPositions.ResumeLayout(false);
            this.paPositions.ResumeLayout(false);
            this.paPositions.PerformLayout();
            this.tabPositions.ResumeLayout(false);
            this.tapAllPositions.ResumeLayout(false);
            this.tlAllPositions.EndInit();
            this.tapGroupedPositions.ResumeLayout(false);
            this.tlpGroupedPositions.ResumeLayout(false);
            this.paFinalThesisPositions.ResumeLayout(false);
            this.paFinalThesisPositions.PerformLayout();
            this.tlFinalThesisPositions.EndInit();
            this.paUnsupportedPositions.ResumeLayout(false);
            this.paUnsupportedPositions.PerformLayout();
            this.tlUnsupportedPositions.EndInit();
            this.paKeyFoundationPositions.ResumeLayout(false);
            this.paKeyFoundationPositions.PerformLayout();
            this.tlKeyFoundationPositions.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
