/*
 * Shows, as an indented tree table, the element density figures an analyser provides for a loaded
 * argumentation model. Each row gives an element kind with its count and its values per sentence,
 * word, NS word, character and WF character. SetUp runs the base setup, adds one export command
 * and creates the analyser from the model. ShowData then rebuilds the whole tree from the
 * analyser's density records, turning each record into one row through AppendElementKindNode. The
 * export does not read the tree; it saves the text table the analyser composes. Both ShowData and
 * the export depend on m_ana, which only SetUp fills.
 */
using DevExpress.XtraTreeList.Nodes;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ElementDensity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using static Eldevia.LogosLink.Desktop.ServiceFacade;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    /// <summary>
    /// This class contains the code that launches the argumentation model analyser that computes element densities.
    /// </summary>
    internal class PageAnalyserElementDensity : PageAnalyserArgumentationModel
    {
        /// <summary>
        /// The element density analyser.
        /// </summary>
        private ElementDensityAnalyser m_ana;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Docked to fill the results panel. InitializeComponent turns off editing and
        /// expand-on-double-click, so rows change only when ShowData rebuilds them.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlMain;
        /// <summary>
        /// Column order here must match the value order in AppendElementKindNode, since the tree
        /// assigns the array items to columns by position.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcElementKind;
        /// <summary>
        /// Count is formatted N0 and the five ratio columns N4. The header and cells of all six are
        /// right-aligned.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerSentence;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerWord;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerNSWord;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerCharacter;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerWFCharacter;

        /// <summary>
        /// Produces a page.
        /// </summary>
        public PageAnalyserElementDensity()
        {
            // Creates the tree and its columns and adds the tree to the base page's results panel.
            InitializeComponent();
            // This runs after InitializeComponent because tlMain is null until then.
            this.FocusOnShown = this.tlMain;
        }

        /// <summary>
        /// Sets up the user interface.
        /// </summary>
        /// <param name="larm">The loaded argumentation model.</param>
        internal override void SetUp(LoadedArgumentationModel larm)
        {
            // The base setup sets m_larm, which the analyser creation below reads, so this call
            // must come first.
            base.SetUp(larm, "Element Density Analytics", false, false);
            // The callback reads m_ana only when it is invoked, so it can be registered before the
            // analyser exists.
            this.AddExportCommand("Element Density Data", null, this.ExportElementDensityData, null);
            // ShowData and the export both read m_ana, so SetUp must run before either of them.
            m_ana = new ElementDensityAnalyser(m_larm.ArgumentationModel);
        }

        /// <summary>
        /// Hands the base class this page's analyser, which stays null until SetUp has run.
        /// </summary>
        protected override Common.Analyser Analyser => m_ana;

        /// <summary>
        /// Show results.
        /// </summary>
        protected internal override void ShowData()
        {
            // Clearing first keeps repeated calls from stacking duplicate rows. The update bracket
            // makes the tree repaint once, after all rows are added.
            tlMain.BeginUpdate();
            tlMain.ClearNodes();
            // Each later call passes the node its row nests under. A null parent makes a root row.
            TreeListNode amNode = this.AppendElementKindNode(
                "Argumentation Model Element",
                m_ana.ArgumentationModelElementDensity,
                null);
            // Five rows nest directly under the model row: speaker, discourse element,
            // argumentation element, denotation and illocutionary force.
            this.AppendElementKindNode("Speaker", m_ana.SpeakerDensity, amNode);
            TreeListNode tlcParent = AppendElementKindNode(
                "Discourse Element",
                m_ana.DiscourseElementDensity, amNode);
            // Locution and transition rows sit under the discourse element row.
            this.AppendElementKindNode("Locution", m_ana.LocutionDensity, tlcParent);
            this.AppendElementKindNode("Transition", m_ana.TransitionDensity, tlcParent);
            TreeListNode argNode = AppendElementKindNode(
                "Argumentation Element",
                m_ana.ArgumentationElementDensity,
                amNode);
            this.AppendElementKindNode("Proposition", m_ana.PropositionDensity, argNode);
            // Argumentation relation hangs under argumentation element rather than under the model
            // row. Its inference, conflict and rephrase rows therefore sit four levels deep:
            // model, argumentation element, relation, kind.
            TreeListNode relNode = AppendElementKindNode(
                "Argumentation Relation",
                m_ana.ArgumentationRelationDensity,
                argNode);
            this.AppendElementKindNode("Inference", m_ana.InferenceDensity, relNode);
            this.AppendElementKindNode("Conflict", m_ana.ConflictDensity, relNode);
            this.AppendElementKindNode("Rephrase", m_ana.RephraseDensity, relNode);
            // This call comes after the argumentation branch, yet it makes a sibling of that
            // branch under the model row. Siblings appear in the order of the calls.
            this.AppendElementKindNode("Denotation", m_ana.DenotationDensity, amNode);
            TreeListNode ifnode = AppendElementKindNode(
                "Illocutionary Force",
                m_ana.IllocutionaryForceDensity,
                amNode);
            // Illocutionary force splits into locution-anchored and transition-anchored branches,
            // and each branch lists its own force kinds.
            TreeListNode lipnode = AppendElementKindNode(
                "Locution-Anchored Illocutionary Force",
                m_ana.LocutionAnchoredIllocutionaryForceDensity,
                ifnode);
            // There are six locution-anchored kinds, listed in the order of these calls.
            this.AppendElementKindNode("Asserting", m_ana.AssertingDensity, lipnode);
            this.AppendElementKindNode("Questioning", m_ana.QuestioningDensity, lipnode);
            this.AppendElementKindNode("Challenging", m_ana.ChallengingDensity, lipnode);
            this.AppendElementKindNode("Popular Conceding", m_ana.PopularConcedingDensity, lipnode);
            this.AppendElementKindNode("Directing", m_ana.DirectingDensity, lipnode);
            this.AppendElementKindNode("Declaring", m_ana.DeclaringDensity, lipnode);
            TreeListNode tipnode = AppendElementKindNode(
                "Transition-Anchored Illocutionary Force",
                m_ana.TransitionAnchoredIllocutionaryForceDensity,
                ifnode);
            // There are four transition-anchored kinds.
            this.AppendElementKindNode("Arguing", m_ana.ArguingDensity, tipnode);
            this.AppendElementKindNode("Agreeing", m_ana.AgreeingDensity, tipnode);
            this.AppendElementKindNode("Disagreeing", m_ana.DisagreeingDensity, tipnode);
            this.AppendElementKindNode("Restating", m_ana.RestatingDensity, tipnode);

            // Linked context rows appear only when the dataset embeds a context. They form a
            // second root beside the argumentation model tree rather than a child of it.
            if (m_ana.Dataset.EmbeddedContext != null)
            {
                // A null parent makes this a top-level row.
                TreeListNode lceNode = AppendElementKindNode(
                    "Linked Context Element",
                    m_ana.LinkedContextElementDensity,
                    null);
                this.AppendElementKindNode("Theme", m_ana.LinkedThemeDensity, lceNode);
                this.AppendElementKindNode("Position", m_ana.LinkedPositionDensity, lceNode);
                this.AppendElementKindNode("Agent", m_ana.LinkedAgentDensity, lceNode);
            }

            // Expanding and fitting run after every node exists, so the widths cover the most
            // deeply indented captions. Both stay inside the update bracket.
            tlMain.ExpandAll();
            tlMain.BestFitColumns();
            // Closes the bracket opened at the top. ShowData has no early return, so every call
            // reaches it.
            tlMain.EndUpdate();
        }

        /// <summary>
        /// Append element kind.
        /// </summary>
        /// <param name="strCaption">The caption.</param>
        /// <param name="dr">The density record.</param>
        /// <param name="tlnoParent">The parent tree list node.</param>
        private TreeListNode AppendElementKindNode(
            string strCaption,
            DensityRecord dr,
            TreeListNode tlnoParent) => tlMain.AppendNode(
            new object[] { strCaption, dr.Count, dr.ElementsPerSentence, dr.ElementsPerWord,
                         dr.ElementsPerNSWord, dr.ElementsPerCharacter, dr.ElementsPerWFCharacter },
            tlnoParent);

        /// <summary>
        /// Exports the element density data.
        /// </summary>
        private void ExportElementDensityData()
        {
            // The export takes its text from the analyser rather than from the tree, so collapsing
            // or resizing the tree does not change the exported table.
            var strData = m_ana.ComposeDensitiesTable(2);
            // Saves the composed text through the service facade, passing the loaded model and the
            // title Element Density.
            ExportSaveText(m_larm, "Element Density", strData);
        }

        #region Component Designer generated code
        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // The owned container is disposed only on an explicit dispose when it is not null. The
            // base cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree and its seven columns and places the tree in the base page's results
        /// panel. It sets each column's caption, field name, format and alignment. The
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout pairs hold back initialisation and
        /// layout until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlMain = new DevExpress.XtraTreeList.TreeList();
            this.tlcElementKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPerSentence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPerWord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPerNSWord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPerCharacter = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPerWFCharacter = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).BeginInit();
            this.SuspendLayout();
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.tlMain);
            this.paResults.Controls.SetChildIndex(this.tlMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // tlMain
            // 
            this.tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcElementKind,
            this.tlcCount,
            this.tlcPerSentence,
            this.tlcPerWord,
            this.tlcPerNSWord,
            this.tlcPerCharacter,
            this.tlcPerWFCharacter});
            this.tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlMain.Location = new System.Drawing.Point(0, 0);
            this.tlMain.MenuManager = this.bmanMain;
            this.tlMain.Name = "tlMain";
            this.tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMain.OptionsBehavior.Editable = false;
            this.tlMain.Size = new System.Drawing.Size(794, 515);
            this.tlMain.TabIndex = 2;
            // 
            // tlcElementKind
            // 
            this.tlcElementKind.Caption = "Element kind";
            this.tlcElementKind.FieldName = "Element kind";
            this.tlcElementKind.Name = "tlcElementKind";
            this.tlcElementKind.Visible = true;
            this.tlcElementKind.VisibleIndex = 0;
            // 
            // tlcCount
            // 
            this.tlcCount.AppearanceCell.Options.UseTextOptions = true;
            this.tlcCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcCount.Caption = "Count";
            this.tlcCount.FieldName = "Count";
            this.tlcCount.Format.FormatString = "N0";
            this.tlcCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcCount.Name = "tlcCount";
            this.tlcCount.Visible = true;
            this.tlcCount.VisibleIndex = 1;
            // 
            // tlcPerSentence
            // 
            this.tlcPerSentence.AppearanceCell.Options.UseTextOptions = true;
            this.tlcPerSentence.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerSentence.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerSentence.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerSentence.Caption = "Per sentence";
            this.tlcPerSentence.FieldName = "Per sentence";
            this.tlcPerSentence.Format.FormatString = "N4";
            this.tlcPerSentence.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcPerSentence.Name = "tlcPerSentence";
            this.tlcPerSentence.Visible = true;
            this.tlcPerSentence.VisibleIndex = 2;
            // 
            // tlcPerWord
            // 
            this.tlcPerWord.AppearanceCell.Options.UseTextOptions = true;
            this.tlcPerWord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerWord.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerWord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerWord.Caption = "Per word";
            this.tlcPerWord.FieldName = "Per word";
            this.tlcPerWord.Format.FormatString = "N4";
            this.tlcPerWord.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcPerWord.Name = "tlcPerWord";
            this.tlcPerWord.Visible = true;
            this.tlcPerWord.VisibleIndex = 3;
            // 
            // tlcPerNSWord
            // 
            this.tlcPerNSWord.AppearanceCell.Options.UseTextOptions = true;
            this.tlcPerNSWord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerNSWord.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerNSWord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerNSWord.Caption = "Per NS word";
            this.tlcPerNSWord.FieldName = "Per NS word";
            this.tlcPerNSWord.Format.FormatString = "N4";
            this.tlcPerNSWord.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcPerNSWord.Name = "tlcPerNSWord";
            this.tlcPerNSWord.Visible = true;
            this.tlcPerNSWord.VisibleIndex = 4;
            // 
            // tlcPerCharacter
            // 
            this.tlcPerCharacter.AppearanceCell.Options.UseTextOptions = true;
            this.tlcPerCharacter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerCharacter.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerCharacter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerCharacter.Caption = "Per char";
            this.tlcPerCharacter.FieldName = "Per char";
            this.tlcPerCharacter.Format.FormatString = "N4";
            this.tlcPerCharacter.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcPerCharacter.Name = "tlcPerCharacter";
            this.tlcPerCharacter.Visible = true;
            this.tlcPerCharacter.VisibleIndex = 5;
            // 
            // tlcPerWFCharacter
            // 
            this.tlcPerWFCharacter.AppearanceCell.Options.UseTextOptions = true;
            this.tlcPerWFCharacter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerWFCharacter.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerWFCharacter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPerWFCharacter.Caption = "Per WF char";
            this.tlcPerWFCharacter.FieldName = "Per WF char";
            this.tlcPerWFCharacter.Format.FormatString = "N4";
            this.tlcPerWFCharacter.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcPerWFCharacter.Name = "tlcPerWFCharacter";
            this.tlcPerWFCharacter.Visible = true;
            this.tlcPerWFCharacter.VisibleIndex = 6;
            // 
            // PageAnalyserElementDensity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PageAnalyserElementDensity";
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer generated code
    }
}
