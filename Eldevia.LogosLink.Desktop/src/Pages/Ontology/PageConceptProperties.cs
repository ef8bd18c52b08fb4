/*
 * Property page for a concept: it edits the identifier and the anchor term and lists the concept's
 * denotations in a tab. The constructor builds the controls and forwards events from the
 * denotation list. A derived page supplies Concept and calls SetUp, which configures each editor
 * before the base set-up runs. ShowData copies the concept's values into the controls. The
 * Validating handlers write edits back through UiUtils.SetProperty.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TermListKind = Eldevia.LogosLink.OntologyEngine.TermListKind;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
    /// <summary>
    /// Base page for concepts. A derived page must override Concept and call SetUp, which ends with
    /// the base set-up.
    /// </summary>
    internal class PageConceptProperties : PageOntologyElementProperties
    {
        /// <summary>
        /// Wraps imglsMain. The constructor fills it with the ontology icons, and ProcessDpiScaling
        /// rescales it.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.TabControl tabRelated;
        protected System.Windows.Forms.TabPage tapDenotations;
        private Controls.TermPicker tepkAnchor;
        private System.Windows.Forms.Label label3;
        private Controls.OwnedElementListEditorAND eledDenotations;
        private System.Windows.Forms.ImageList imglsMain;
        private LogosLink.Desktop.Controls.IdentifierEditor idtxIdentifier;
        private Label label4;


        public PageConceptProperties()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because imglsMain does not exist until that call
            // creates it.
            m_bimglsMain = new BetterImageList(imglsMain);
            UiUtils.LoadImageList_Ontology(m_bimglsMain);

            // Denotation list events are forwarded so that navigation requests and change levels
            // reach this page's listeners.
            eledDenotations.NavRequested += (_, e) => this.RaiseNavRequested(e.Element, Panel);
            eledDenotations.ElementChanged += (_, e) => this.RaiseElementChanged(e.Level);
        }


        protected void SetUp(LoadedOntology lon, IEnumerable<TermListKind> telksSuggested, Concept con)
        {
            // The picker is given the suggested term list kinds and starts on the concept's
            // current anchor.
            tepkAnchor.SetUp(lon, true, true, telksSuggested, con.Anchor);

            // Removing and re-adding the tab moves Denotations to the end, after any tabs a
            // derived page has placed.
            tabRelated.TabPages.Remove(tapDenotations);
            tabRelated.TabPages.Add(tapDenotations);
            idtxIdentifier.SetUp(lon);

            // The list reads the current Concept's denotations on each call. Adding and deleting
            // both refresh the page afterwards.
            eledDenotations.SetUp(lon,
                () => lon.Ontology.GetDenotationsOf(this.Concept),
                () => { var den = AddNewDenotation(); RefreshUI(); return den; },
                dens => { this.RaiseDeleteElementsRequested(dens); RefreshUI(); }, null);
            // Each column takes a header, a width, a display selector, a second selector and a
            // flag. For Range, the display text comes from TextRangeToDisplay while the second
            // selector yields Range.Start. Only the Content column passes true.
            eledDenotations.AddColumn<Denotation>("Key", UiUtils.ColumnWidth_Key, den => den.Key, den => den.Id, false);
            eledDenotations.AddColumn<Denotation>("Range", 90, den => UiUtils.TextRangeToDisplay(den.Range), den => den.Range.Start, false);
            eledDenotations.AddColumn<Denotation>("Content", 150, den => den.Content, null, true);

            // The base set-up runs only after the concept-specific controls are configured.
            this.SetUp(lon, con);
        }

        /// <summary>
        /// Throws unless a derived page overrides it.
        /// </summary>
        protected internal virtual Concept Concept => throw ExceptionUtils.NewNotImplementedException_Derived();
        /// <summary>
        /// The base page and the identifier handler both reach the concept through this property. A
        /// derived page that does not override Concept makes this property throw as well.
        /// </summary>
        protected internal override OntologyElement OntologyElement => this.Concept;

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);
            // The base scaling does not cover the wrapped list, so it is scaled here to keep the
            // denotation icons matched to the DPI.
            dpisc.ScaleImageList(m_bimglsMain);
        }

        protected internal override void ShowData()
        {
            base.ShowData();
            this.idtxIdentifier.Text = this.OntologyElement.Identifier;
            this.tepkAnchor.SelectedTerm = this.Concept.Anchor;
            // The list re-reads the denotations through the getter given in SetUp, so SetUp must
            // have run before this call.
            this.eledDenotations.ShowData();
        }


        /// <summary>
        /// The new denotation covers the text selected in the ontology window and targets this
        /// concept.
        /// </summary>
        private Denotation AddNewDenotation()
        {
            // m_lon is inherited from the base page. This method runs only from the add callback
            // in SetUp, which calls RefreshUI after the insertion.
            var tr = m_lon.OntologyWindow.GetSelectedTextContentRange(true);
            return m_lon.OntologyWindow.DoInsertNewDenotation(tr, this.Concept);
        }

        private void idtxIdentifier_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A failed store cancels validation, so focus stays on the editor until the identifier
            // is accepted.
            e.Cancel = !UiUtils.SetProperty(this.OntologyElement, nameof(OntologyElement.Identifier), idtxIdentifier.Text, nameof(LogosLink.Desktop.Controls.IdentifierEditor.Identifier),
                idtxIdentifier, m_lon, this.RaiseElementChanged);
        }

        private void tepkAnchor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Like the identifier, an anchor change passes the element-changed callback.
            e.Cancel = !UiUtils.SetProperty(this.Concept, nameof(Concept.Anchor), tepkAnchor.SelectedTerm, nameof(Concept.Anchor), tepkAnchor, m_lon, this.RaiseElementChanged);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // imglsMain was created with this container, so disposing the container also releases
            // that image list.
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
            this.components = new System.ComponentModel.Container();
            this.tabRelated = new System.Windows.Forms.TabControl();
            this.tapDenotations = new System.Windows.Forms.TabPage();
            this.eledDenotations = new LogosLink.Desktop.Controls.OwnedElementListEditorAND();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tepkAnchor = new LogosLink.Desktop.Controls.TermPicker();
            this.label3 = new System.Windows.Forms.Label();
            this.idtxIdentifier = new LogosLink.Desktop.Controls.IdentifierEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.tabRelated.SuspendLayout();
            this.tapDenotations.SuspendLayout();
            this.SuspendLayout();
            // 
            // txKey
            // 
            this.txKey.Location = new System.Drawing.Point(119, 28);
            // 
            // tabRelated
            // 
            this.tabRelated.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabRelated.Controls.Add(this.tapDenotations);
            this.tabRelated.Location = new System.Drawing.Point(3, 125);
            this.tabRelated.MinimumSize = new System.Drawing.Size(0, 150);
            this.tabRelated.Name = "tabRelated";
            this.tabRelated.SelectedIndex = 0;
            this.tabRelated.Size = new System.Drawing.Size(1018, 640);
            this.tabRelated.TabIndex = 999;
            // 
            // tapDenotations
            // 
            this.tapDenotations.Controls.Add(this.eledDenotations);
            this.tapDenotations.Location = new System.Drawing.Point(4, 24);
            this.tapDenotations.Name = "tapDenotations";
            this.tapDenotations.Padding = new System.Windows.Forms.Padding(3);
            this.tapDenotations.Size = new System.Drawing.Size(1010, 612);
            this.tapDenotations.TabIndex = 0;
            this.tapDenotations.Text = "Denotations";
            this.tapDenotations.UseVisualStyleBackColor = true;
            // 
            // eledDenotations
            // 
            this.eledDenotations.AutoWidthColumn = null;
            this.eledDenotations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eledDenotations.ImageList = this.imglsMain;
            this.eledDenotations.Location = new System.Drawing.Point(3, 3);
            this.eledDenotations.Name = "eledDenotations";
            this.eledDenotations.Size = new System.Drawing.Size(1004, 606);
            this.eledDenotations.TabIndex = 0;
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tepkAnchor
            // 
            this.tepkAnchor.Location = new System.Drawing.Point(119, 86);
            this.tepkAnchor.Name = "tepkAnchor";
            this.tepkAnchor.Size = new System.Drawing.Size(279, 23);
            this.tepkAnchor.TabIndex = 7;
            this.tepkAnchor.Validating += new System.ComponentModel.CancelEventHandler(this.tepkAnchor_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "&Anchor:";
            // 
            // idtxIdentifier
            // 
            this.idtxIdentifier.Location = new System.Drawing.Point(119, 57);
            this.idtxIdentifier.Name = "idtxIdentifier";
            this.idtxIdentifier.Size = new System.Drawing.Size(279, 23);
            this.idtxIdentifier.TabIndex = 5;
            this.idtxIdentifier.Validating += new System.ComponentModel.CancelEventHandler(this.idtxIdentifier_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "&Identifier:";
            // 
            // PageConceptProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.idtxIdentifier);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tabRelated);
            this.Controls.Add(this.tepkAnchor);
            this.Controls.Add(this.label3);
            this.Name = "PageConceptProperties";
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tepkAnchor, 0);
            this.Controls.SetChildIndex(this.tabRelated, 0);
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.idtxIdentifier, 0);
            this.tabRelated.ResumeLayout(false);
            this.tapDenotations.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
