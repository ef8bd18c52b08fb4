/*
 * Asks how to create an embedded dataset for a document: blank, copied from the corpus, or merged
 * from topics. For some dataset kinds it also asks where each related context, ontology,
 * argumentation model or question set is taken from. A caller runs one of the two SetUp overloads
 * first. That overload enables the create options through the caller's applicability callbacks,
 * then calls SetUpPropagationOptions. SetUpPropagationOptions turns those enabled states into the
 * checked radio button and enables and preselects the combos for the given DatasetKind. The Data_
 * properties then read the user's final choices back from the controls.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{

    //====================================================================================

    internal class DlgGetCreateDatasetOfDocumentModeOptions : DlgGetEmbeddedOptions
    {
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent here does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holding all three create radio buttons in one group box makes them mutually exclusive,
        /// which both the setup defaults and Data_CreateMode depend on.
        /// </summary>
        private GroupBox grpCreateMode;
        private RadioButton rbCreateMergeFromTopics;
        private RadioButton rbCreateBlank;
        private RadioButton rbCreateCopyCorpus;
        /// <summary>
        /// Holds the four propagation combos and their caption labels; SetUpPropagationOptions
        /// enables each combo separately.
        /// </summary>
        private GroupBox grpPropagateMode;
        /// <summary>
        /// Caption "&amp;Ontology:" for ecbPropagateModeOntology.
        /// </summary>
        private Label label2;
        /// <summary>
        /// Caption "&amp;Context:" for ecbPropagateModeContext.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Each EnumComboBox selects one PropagateDatasetOnCreationForDocumentMode value for one
        /// related dataset; its SelectedEnumItem is cast back in the matching Data_ property.
        /// </summary>
        private Basics.WinForms.Controls.EnumComboBox ecbPropagateModeOntology;
        private Basics.WinForms.Controls.EnumComboBox ecbPropagateModeContext;
        private Basics.WinForms.Controls.EnumComboBox ecbPropagateModeArgumentationModel;
        /// <summary>
        /// Caption "&amp;Question set:" for ecbPropagateModeQuestionSet.
        /// </summary>
        private Label label4;
        /// <summary>
        /// Caption "&amp;Argumentation model:" for ecbPropagateModeArgumentationModel.
        /// </summary>
        private Label label3;
        private Basics.WinForms.Controls.EnumComboBox ecbPropagateModeQuestionSet;

        //------------------------------------------------------------------------

        public DlgGetCreateDatasetOfDocumentModeOptions() : base()
        {
            // Builds the controls with rbCreateBlank checked and every combo's SelectedEnumItem
            // null; the SetUp overloads start from this state.
            InitializeComponent();
        }

        //------------------------------------------------------------------------

        internal void SetUp(LoadedCorpus lcor, String strMessage, Document doc, DatasetKind dskEmbedded,
            Func<CorpusEngine.Corpus, bool> funcIsCorpusApplicable, Func<Topic, bool> funcIsTopicApplicable)
        {
            // The base dialog's SetUp runs first with the message and kind; this class's own
            // controls are set afterwards.
            SetUp(lcor, strMessage, dskEmbedded, "Create");
            // The caller decides whether the loaded corpus can serve as a copy source; a false
            // result leaves copying unavailable and unchecked.
            rbCreateCopyCorpus.Enabled = funcIsCorpusApplicable(lcor.Corpus);
            // Only active topics passing funcIsTopicApplicable count. Zero disables merging below,
            // which also keeps it from being preselected.
            int iTopic = doc.ActiveTopics.Where(funcIsTopicApplicable).Count();
            // The "&" in "&topic"/"&topics" keeps T as the access key, as in the document-less
            // label.
            rbCreateMergeFromTopics.Text = $"Merge from { DataConversion.Int32ToTextCount(iTopic, "&topic", "&topics") } having { m_beiEmbeddedKind.TextPlural.ToLower() }";
            // Example: two applicable active topics give iTopic 2 and an enabled button, while
            // none gives 0 and a disabled button.
            rbCreateMergeFromTopics.Enabled = iTopic > 0;
            // Must run after both Enabled assignments, because it derives the checked radio button
            // from them.
            SetUpPropagationOptions(lcor, doc, dskEmbedded);
        }

        //------------------------------------------------------------------------

        internal void SetUp(LoadedCorpus lcor, String strMessage, DatasetKind dskEmbedded,
            Func<CorpusEngine.Corpus, bool> funcIsCorpusApplicable)
        {
            // Without a document, rbCreateMergeFromTopics.Enabled is not set here and keeps its
            // current state. If it is still enabled, SetUpPropagationOptions preselects it.
            SetUp(lcor, strMessage, dskEmbedded, "Create");
            // Same corpus check as the document overload, so copy-from-corpus behaves the same
            // with or without a document.
            rbCreateCopyCorpus.Enabled = funcIsCorpusApplicable(lcor.Corpus);
            // No document means no topics to count, so the label carries no number.
            rbCreateMergeFromTopics.Text = "Merge from &topics";
            // A null doc makes every propagation default fall back to the corpus or no propagation.
            SetUpPropagationOptions(lcor, null, dskEmbedded);
        }

        //------------------------------------------------------------------------

        private void SetUpPropagationOptions(LoadedCorpus lcor, Document doc, DatasetKind dskEmbedded)
        {
            // Radio buttons in one group box uncheck each other, so merge-from-topics wins when
            // enabled, then copy-from-corpus. Blank stays checked (from InitializeComponent) only
            // if neither is enabled. Assigning false here never checks another button.
            rbCreateCopyCorpus.Checked = rbCreateCopyCorpus.Enabled;
            rbCreateMergeFromTopics.Checked = rbCreateMergeFromTopics.Enabled;
            // Context applies to ontologies, argumentation models and agency models; ontology only
            // to the latter two; argumentation model and question set only to agency models. A disabled combo is
            // never SetUp and keeps the null SelectedEnumItem from InitializeComponent, so callers
            // should read a Data_PropagateMode property only for kinds enabled here.
            ecbPropagateModeContext.Enabled = dskEmbedded == DatasetKind.Ontology || dskEmbedded == DatasetKind.ArgumentationModel || dskEmbedded == DatasetKind.AgencyModel;
            // Only enabled combos are filled and preselected; a disabled one keeps its initial
            // null selection.
            if (ecbPropagateModeContext.Enabled)
            {
                // No filter is given, so every value of the enum is offered for the context.
                ecbPropagateModeContext.SetUp(CorpusEngine.BetterEnums.PropagateDatasetOnCreationForDocumentModeEnum);
                // Default precedence is the document's own file, then any active topic holding
                // one, then the corpus, then no propagation. With a null doc only the corpus check can
                // match.
                if (doc?.ContextFile != null)
                {
                    ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument;
                }
                else if (doc != null && doc.ActiveTopics.Any(to => to.EmbeddedContext != null))
                {
                    // Example: creating an agency model for a document with no ContextFile, but
                    // with one active topic holding an EmbeddedContext, selects this value even if
                    // the corpus has a context too.
                    ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics;
                }
                else if (lcor.Corpus.EmbeddedContext != null)
                {
                    // Only the corpus's own context is checked here; this is the first test a null
                    // doc can pass.
                    ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus;
                }
                else
                {
                    // Nothing at any level holds a context, so the default is not to propagate
                    // one.
                    ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.DoNotPropagate;
                }
            }
            // Example: for DatasetKind.Ontology this is false, so only the context combo is
            // enabled; for ArgumentationModel both context and ontology are enabled.
            ecbPropagateModeOntology.Enabled = dskEmbedded == DatasetKind.ArgumentationModel || dskEmbedded == DatasetKind.AgencyModel;
            if (ecbPropagateModeOntology.Enabled)
            {
                // Like the context combo, the ontology combo offers every enum value.
                ecbPropagateModeOntology.SetUp(CorpusEngine.BetterEnums.PropagateDatasetOnCreationForDocumentModeEnum);
                // The ontology default uses the same precedence as the context one: document file,
                // active topics, corpus, then none.
                if (doc?.OntologyFile != null)
                {
                    ecbPropagateModeOntology.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument;
                }
                else if (doc != null && doc.ActiveTopics.Any(to => to.EmbeddedOntology != null))
                {
                    // Any single active topic with an embedded ontology is enough; topics are not
                    // counted.
                    ecbPropagateModeOntology.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics;
                }
                else if (lcor.Corpus.EmbeddedOntology != null)
                {
                    // Reached when there is no document or when neither the document nor its
                    // active topics hold an ontology.
                    ecbPropagateModeOntology.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus;
                }
                else
                {
                    // No ontology anywhere in reach, so propagation is off by default.
                    ecbPropagateModeOntology.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.DoNotPropagate;
                }
            }
            // Only agency models take an argumentation model, so every other kind leaves this
            // combo disabled with a null selection.
            ecbPropagateModeArgumentationModel.Enabled = dskEmbedded == DatasetKind.AgencyModel;
            if (ecbPropagateModeArgumentationModel.Enabled)
            {
                // The argumentation model offers only DoNotPropagate and PropagateFromDocument, so its default
                // checks just the document's file.
                ecbPropagateModeArgumentationModel.SetUp(CorpusEngine.BetterEnums.PropagateDatasetOnCreationForDocumentModeEnum, bei => bei.Value == PropagateDatasetOnCreationForDocumentMode.DoNotPropagate 
                || bei.Value == PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument);
                // Topics and the corpus are never consulted for the argumentation model, matching
                // the two values the filter keeps.
                if (doc?.ArgumentationModelFile != null)
                {
                    ecbPropagateModeArgumentationModel.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument;
                }
                else
                {
                    // Also the result whenever doc is null.
                    ecbPropagateModeArgumentationModel.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.DoNotPropagate;
                }
            }
            // Question sets, like argumentation models, apply only when an agency model is being
            // created.
            ecbPropagateModeQuestionSet.Enabled = dskEmbedded == DatasetKind.AgencyModel;
            if (ecbPropagateModeQuestionSet.Enabled)
            {
                // The question set offers no PropagateFromDocument, so its default skips the document
                // file and starts with the active topics.
                ecbPropagateModeQuestionSet.SetUp(CorpusEngine.BetterEnums.PropagateDatasetOnCreationForDocumentModeEnum, bei => bei.Value == PropagateDatasetOnCreationForDocumentMode.DoNotPropagate
                || bei.Value == PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics || bei.Value == PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus);
                // The null check short-circuits, so without a document the topics are skipped and
                // the corpus decides.
                if (doc != null && doc.ActiveTopics.Any(to => to.EmbeddedQuestionSet != null))
                {
                    ecbPropagateModeQuestionSet.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics;
                }
                else if (lcor.Corpus.EmbeddedQuestionSet != null)
                {
                    // Chosen only when no active topic holds a question set and the corpus has
                    // one.
                    ecbPropagateModeQuestionSet.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus;
                }
                else
                {
                    // Nothing in reach holds a question set, so propagation defaults to off.
                    ecbPropagateModeQuestionSet.SelectedEnumItem = PropagateDatasetOnCreationForDocumentMode.DoNotPropagate;
                }
            }
        }

        //------------------------------------------------------------------------

        internal CreateDatasetOfDocumentMode Data_CreateMode
        {
            // Turns the checked radio button into its CreateDatasetOfDocumentMode value. The group
            // box keeps at most one button checked, so the order of the tests does not change the
            // result.
            get
            {
                // Blank is the default left by InitializeComponent when neither the copy button
                // nor the merge button was enabled.
                if (rbCreateBlank.Checked)
                    return CreateDatasetOfDocumentMode.Blank;
                // Checked by default when the corpus was applicable and the merge button was
                // disabled.
                if (rbCreateCopyCorpus.Checked)
                    return CreateDatasetOfDocumentMode.CopyFromCorpus;
                // Preselected whenever the merge button was enabled, because
                // SetUpPropagationOptions checks it last.
                if (rbCreateMergeFromTopics.Checked)
                    return CreateDatasetOfDocumentMode.MergeFromTopics;
                // Reached only if all three buttons end up unchecked; InitializeComponent checks
                // rbCreateBlank, and the setups only check the others.
                throw ExceptionUtils.NewInvalidOperationException("No option was checked.");
            }
        }

        //------------------------------------------------------------------------

        internal PropagateDatasetOnCreationForDocumentMode Data_PropagateModeContext 
            => (PropagateDatasetOnCreationForDocumentMode)ecbPropagateModeContext.SelectedEnumItem;

        //------------------------------------------------------------------------

        internal PropagateDatasetOnCreationForDocumentMode Data_PropagateModeOntology 
            => (PropagateDatasetOnCreationForDocumentMode)ecbPropagateModeOntology.SelectedEnumItem;

        //------------------------------------------------------------------------

        internal PropagateDatasetOnCreationForDocumentMode Data_PropagateModeArgumentationModel
            => (PropagateDatasetOnCreationForDocumentMode)ecbPropagateModeArgumentationModel.SelectedEnumItem;

        //------------------------------------------------------------------------

        internal PropagateDatasetOnCreationForDocumentMode Data_PropagateModeQuestionSet
            => (PropagateDatasetOnCreationForDocumentMode)ecbPropagateModeQuestionSet.SelectedEnumItem;

        //------------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Only a call with disposing true releases the container; with disposing false only
            // the base call runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base dialog releases its own resources after this class's
            // container.
            base.Dispose(disposing);
        }

        //------------------------------------------------------------------------

        private void InitializeComponent()
        {
            this.grpCreateMode = new System.Windows.Forms.GroupBox();
            this.rbCreateCopyCorpus = new System.Windows.Forms.RadioButton();
            this.rbCreateMergeFromTopics = new System.Windows.Forms.RadioButton();
            this.rbCreateBlank = new System.Windows.Forms.RadioButton();
            this.grpPropagateMode = new System.Windows.Forms.GroupBox();
            this.ecbPropagateModeQuestionSet = new Basics.WinForms.Controls.EnumComboBox();
            this.ecbPropagateModeArgumentationModel = new Basics.WinForms.Controls.EnumComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ecbPropagateModeOntology = new Basics.WinForms.Controls.EnumComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ecbPropagateModeContext = new Basics.WinForms.Controls.EnumComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpCreateMode.SuspendLayout();
            this.grpPropagateMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(297, 312);
            // 
            // buOk
            // 
            this.buOk.Location = new System.Drawing.Point(216, 312);
            // 
            // grpCreateMode
            // 
            this.grpCreateMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCreateMode.Controls.Add(this.rbCreateCopyCorpus);
            this.grpCreateMode.Controls.Add(this.rbCreateMergeFromTopics);
            this.grpCreateMode.Controls.Add(this.rbCreateBlank);
            this.grpCreateMode.Location = new System.Drawing.Point(12, 52);
            this.grpCreateMode.Name = "grpCreateMode";
            this.grpCreateMode.Size = new System.Drawing.Size(360, 100);
            this.grpCreateMode.TabIndex = 1;
            this.grpCreateMode.TabStop = false;
            this.grpCreateMode.Text = "Create mode";
            // 
            // rbCreateCopyCorpus
            // 
            this.rbCreateCopyCorpus.AutoSize = true;
            this.rbCreateCopyCorpus.Location = new System.Drawing.Point(6, 47);
            this.rbCreateCopyCorpus.Name = "rbCreateCopyCorpus";
            this.rbCreateCopyCorpus.Size = new System.Drawing.Size(121, 19);
            this.rbCreateCopyCorpus.TabIndex = 1;
            this.rbCreateCopyCorpus.Text = "Copy from &corpus";
            this.rbCreateCopyCorpus.UseVisualStyleBackColor = true;
            // 
            // rbCreateMergeFromTopics
            // 
            this.rbCreateMergeFromTopics.AutoSize = true;
            this.rbCreateMergeFromTopics.Location = new System.Drawing.Point(6, 72);
            this.rbCreateMergeFromTopics.Name = "rbCreateMergeFromTopics";
            this.rbCreateMergeFromTopics.Size = new System.Drawing.Size(140, 19);
            this.rbCreateMergeFromTopics.TabIndex = 2;
            this.rbCreateMergeFromTopics.Text = "(rbMergeFromTopics)";
            this.rbCreateMergeFromTopics.UseVisualStyleBackColor = true;
            // 
            // rbCreateBlank
            // 
            this.rbCreateBlank.AutoSize = true;
            this.rbCreateBlank.Checked = true;
            this.rbCreateBlank.Location = new System.Drawing.Point(6, 22);
            this.rbCreateBlank.Name = "rbCreateBlank";
            this.rbCreateBlank.Size = new System.Drawing.Size(91, 19);
            this.rbCreateBlank.TabIndex = 0;
            this.rbCreateBlank.TabStop = true;
            this.rbCreateBlank.Text = "Create &blank";
            this.rbCreateBlank.UseVisualStyleBackColor = true;
            // 
            // grpPropagateMode
            // 
            this.grpPropagateMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPropagateMode.Controls.Add(this.ecbPropagateModeQuestionSet);
            this.grpPropagateMode.Controls.Add(this.ecbPropagateModeArgumentationModel);
            this.grpPropagateMode.Controls.Add(this.label4);
            this.grpPropagateMode.Controls.Add(this.ecbPropagateModeOntology);
            this.grpPropagateMode.Controls.Add(this.label3);
            this.grpPropagateMode.Controls.Add(this.ecbPropagateModeContext);
            this.grpPropagateMode.Controls.Add(this.label2);
            this.grpPropagateMode.Controls.Add(this.label1);
            this.grpPropagateMode.Location = new System.Drawing.Point(12, 158);
            this.grpPropagateMode.Name = "grpPropagateMode";
            this.grpPropagateMode.Size = new System.Drawing.Size(360, 140);
            this.grpPropagateMode.TabIndex = 3;
            this.grpPropagateMode.TabStop = false;
            this.grpPropagateMode.Text = "Propagate mode";
            // 
            // ecbPropagateModeQuestionSet
            // 
            this.ecbPropagateModeQuestionSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ecbPropagateModeQuestionSet.BackColor = System.Drawing.SystemColors.Window;
            this.ecbPropagateModeQuestionSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecbPropagateModeQuestionSet.FormattingEnabled = true;
            this.ecbPropagateModeQuestionSet.Location = new System.Drawing.Point(140, 109);
            this.ecbPropagateModeQuestionSet.Name = "ecbPropagateModeQuestionSet";
            this.ecbPropagateModeQuestionSet.SelectedEnumItem = null;
            this.ecbPropagateModeQuestionSet.Size = new System.Drawing.Size(214, 23);
            this.ecbPropagateModeQuestionSet.TabIndex = 7;
            // 
            // ecbPropagateModeArgumentationModel
            // 
            this.ecbPropagateModeArgumentationModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ecbPropagateModeArgumentationModel.BackColor = System.Drawing.SystemColors.Window;
            this.ecbPropagateModeArgumentationModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecbPropagateModeArgumentationModel.FormattingEnabled = true;
            this.ecbPropagateModeArgumentationModel.Location = new System.Drawing.Point(140, 80);
            this.ecbPropagateModeArgumentationModel.Name = "ecbPropagateModeArgumentationModel";
            this.ecbPropagateModeArgumentationModel.SelectedEnumItem = null;
            this.ecbPropagateModeArgumentationModel.Size = new System.Drawing.Size(214, 23);
            this.ecbPropagateModeArgumentationModel.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "&Question set:";
            // 
            // ecbPropagateModeOntology
            // 
            this.ecbPropagateModeOntology.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ecbPropagateModeOntology.BackColor = System.Drawing.SystemColors.Window;
            this.ecbPropagateModeOntology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecbPropagateModeOntology.FormattingEnabled = true;
            this.ecbPropagateModeOntology.Location = new System.Drawing.Point(140, 51);
            this.ecbPropagateModeOntology.Name = "ecbPropagateModeOntology";
            this.ecbPropagateModeOntology.SelectedEnumItem = null;
            this.ecbPropagateModeOntology.Size = new System.Drawing.Size(214, 23);
            this.ecbPropagateModeOntology.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Argumentation model:";
            // 
            // ecbPropagateModeContext
            // 
            this.ecbPropagateModeContext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ecbPropagateModeContext.BackColor = System.Drawing.SystemColors.Window;
            this.ecbPropagateModeContext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecbPropagateModeContext.FormattingEnabled = true;
            this.ecbPropagateModeContext.Location = new System.Drawing.Point(140, 22);
            this.ecbPropagateModeContext.Name = "ecbPropagateModeContext";
            this.ecbPropagateModeContext.SelectedEnumItem = null;
            this.ecbPropagateModeContext.Size = new System.Drawing.Size(214, 23);
            this.ecbPropagateModeContext.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Ontology:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Context:";
            // 
            // DlgGetCreateDatasetOfDocumentModeOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 347);
            this.Controls.Add(this.grpPropagateMode);
            this.Controls.Add(this.grpCreateMode);
            this.Name = "DlgGetCreateDatasetOfDocumentModeOptions";
            this.Text = "(DlgGetCreateDatasetOfDocumentModeOptions)";
            this.Controls.SetChildIndex(this.laMessage, 0);
            this.Controls.SetChildIndex(this.buOk, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.grpCreateMode, 0);
            this.Controls.SetChildIndex(this.grpPropagateMode, 0);
            this.grpCreateMode.ResumeLayout(false);
            this.grpCreateMode.PerformLayout();
            this.grpPropagateMode.ResumeLayout(false);
            this.grpPropagateMode.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
