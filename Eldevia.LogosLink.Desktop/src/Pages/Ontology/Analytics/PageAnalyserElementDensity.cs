/*
 * Presents element density figures from an ElementDensityAnalyser as a fixed tree of element kinds
 * in one tree list. SetUp creates the analyser over the loaded ontology once the base setup has
 * provided m_lon. ShowData later rebuilds the tree from the analyser's density records, one row
 * per kind. Each row's cells come from one DensityRecord, placed in the column order that
 * InitializeComponent defines. The export command writes the analyser's own densities table as
 * text.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.LogosLink.OntologyEngine.Analytics.ElementDensity;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    internal class PageAnalyserElementDensity : PageAnalyserOntology
    {
        #region Attributes

        /// <summary>
        /// Null until SetUp runs. The Analyser property and ShowData both read it, so ShowData must
        /// not run before SetUp.
        /// </summary>
        private ElementDensityAnalyser m_ana;
        #endregion
        #region Components

        private IContainer components;
        private DevExpress.XtraTreeList.TreeList tlMain;
        private TreeListColumn tlcElementKind;
        private TreeListColumn tlcPerSentence;
        private TreeListColumn tlcPerWord;
        private TreeListColumn tlcPerNSWord;
        private TreeListColumn tlcPerCharacter;
        private TreeListColumn tlcPerWFCharacter;
        private TreeListColumn tlcCount;
        #endregion
        #region Construction

        public PageAnalyserElementDensity()
        {
            InitializeComponent();

            FocusOnShown = tlMain;
        }

        internal override void SetUp(LoadedOntology lon)
        {
            SetUp(lon, "Element Density Analytics", false, false);
            // The command has no image. The table is composed only when the user invokes the
            // command, so it reflects the analyser's figures at that moment.
            AddExportCommand("Element Density Data", null, ExportElementDensityData);

            // m_lon is read only after the base SetUp call above.
            m_ana = new ElementDensityAnalyser(m_lon.Ontology);
        }
        #endregion
        #region Properties

        /// <summary>
        /// Hands the base page this page's analyser, and returns null before SetUp.
        /// </summary>
        protected override Common.Analyser Analyser
        {
            get { return m_ana; }
        }
        #endregion
        #region Implementation

        /// <summary>
        /// Rebuilds the whole tree on each call. Clearing first keeps repeated calls from stacking
        /// duplicate rows, and the Begin/EndUpdate pair holds back redrawing until every node is in
        /// place.
        /// </summary>
        protected internal override void ShowData()
        {
            tlMain.BeginUpdate();
            tlMain.ClearNodes();
            TreeListNode tlnoOntologyElement = AppendElementKindNode("Ontology Element", m_ana.OntologyElementDensity, null);

            // Each node hangs under the node passed as its parent, so the parent variables set the
            // tree's nesting; Category and Atom sit under Entity, for example.
            TreeListNode tlnoConcept = AppendElementKindNode("Concept", m_ana.ConceptDensity, tlnoOntologyElement);
            TreeListNode tlnoEntity = AppendElementKindNode("Entity", m_ana.EntityDensity, tlnoConcept);
            AppendElementKindNode("Category", m_ana.CategoryDensity, tlnoEntity);
            AppendElementKindNode("Atom", m_ana.AtomDensity, tlnoEntity);
            TreeListNode tlnoFeature = AppendElementKindNode("Feature", m_ana.FeatureDensity, tlnoConcept);
            AppendElementKindNode("Property", m_ana.PropertyDensity, tlnoFeature);
            AppendElementKindNode("Connection", m_ana.ConnectionDensity, tlnoFeature);
            AppendElementKindNode("Association", m_ana.AssociationDensity, tlnoConcept);
            TreeListNode tlnoFacet = AppendElementKindNode("Facet", m_ana.FacetDensity, tlnoConcept);
            AppendElementKindNode("Value", m_ana.ValueDensity, tlnoFacet);
            AppendElementKindNode("Reference", m_ana.ReferenceDensity, tlnoFacet);
            AppendElementKindNode("Link", m_ana.LinkDensity, tlnoConcept);
            AppendElementKindNode("Denotation", m_ana.DenotationDensity, tlnoOntologyElement);

            // Linked context figures appear only when the dataset carries an embedded context, and
            // then as a second root beside Ontology Element.
            if (m_ana.Dataset.EmbeddedContext != null)
            {
                TreeListNode tlnoLinkedContextElement = AppendElementKindNode("Linked Context Element", m_ana.LinkedContextElementDensity, null);

                AppendElementKindNode("Theme", m_ana.LinkedThemeDensity, tlnoLinkedContextElement);
                AppendElementKindNode("Position", m_ana.LinkedPositionDensity, tlnoLinkedContextElement);
                AppendElementKindNode("Agent", m_ana.LinkedAgentDensity, tlnoLinkedContextElement);
            }

            // Expanding before fitting lets column widths account for the nested rows.
            tlMain.ExpandAll();

            tlMain.BestFitColumns();
            tlMain.EndUpdate();
        }

        private TreeListNode AppendElementKindNode(string strCaption,
            DensityRecord dr, TreeListNode tlnoParent)
        {
            // Values are placed by column position, so this array must follow the AddRange order
            // in InitializeComponent, with Count second even though its field is declared last. A
            // null parent makes the node a root.
            return tlMain.AppendNode(new object[] { strCaption, dr.Count, dr.ElementsPerSentence,
                dr.ElementsPerWord, dr.ElementsPerNSWord, dr.ElementsPerCharacter,
                dr.ElementsPerWFCharacter }, tlnoParent);
        }

        private void ExportElementDensityData()
        {
            // The table comes from the analyser, not from the tree rows, so the number formats set
            // on the tree columns do not shape the exported text.
            string strTable = m_ana.ComposeDensitiesTable(2);
            ServiceFacade.ExportSaveText(m_lon, "Element Density", strTable);
        }
        #endregion
        #region IDisposable members

        /// <summary>
        /// The designer container is released only on an explicit dispose, and then the base class
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Builds the tree list and its seven columns, each with the same caption and field name.
        /// Count uses the N0 format and every ratio uses N4, so 1234 shows as "1,234" and 0.123456
        /// as "0.1235", with separators following the current culture. The numeric columns centre
        /// both cells and headers. The tree is read-only, and a double-click does not expand nodes.
        /// The BeginInit and EndInit calls on the inherited controls bracket the changes so they
        /// take effect together.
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
            this.tlMain.TabIndex = 1;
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
            this.tlcCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcCount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.tlcPerSentence.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPerSentence.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerSentence.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.tlcPerWord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPerWord.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerWord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.tlcPerNSWord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPerNSWord.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerNSWord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.tlcPerCharacter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPerCharacter.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerCharacter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.tlcPerWFCharacter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPerWFCharacter.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPerWFCharacter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
        #endregion
    }
}
