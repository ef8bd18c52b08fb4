/*
 * A dialog, built on the base embedded-options dialog, that asks how a dataset of a given kind
 * should be created for a topic. SetUp must run after construction and before the dialog is shown.
 * It prepares the base dialog, then enables each creation option through the caller's
 * applicability functions, writes counts into the option texts, and checks a default option and a
 * default context propagation mode. After the dialog closes, the Data_ properties read back what
 * the user chose.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	/// <summary>
	/// For dialog that creates embedded data of topic.
	/// </summary>
	internal class DlgGetCreateDatasetOfTopicModeOptions : DlgGetEmbeddedOptions
	{
		#region Constructors

		/// <summary/>
		public DlgGetCreateDatasetOfTopicModeOptions()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Establishes basic data for presenting.
		/// </summary>
		/// <param name="lcor">The loaded corpus to be handled.</param>
		/// <param name="strMessage">Initial message.</param>
		/// <param name="to">The topic to create dataset for.</param>
		/// <param name="dskEmbedded">The kind of dataset.</param>
		/// <param name="funcIsCorpusApplicable">The function providing information whether referenced corpus to copy is applicable.</param>
		/// <param name="funcIsTopicApplicable">The function providing information whether referenced topic to copy is applicable.</param>
		/// <param name="funcIsDocumentApplicable">The function providing information whether referenced document to copy from is applicable.</param>
		internal void SetUp(LoadedCorpus lcor, string strMessage, Topic to, DatasetKind dskEmbedded,
			Func<CorpusEngine.Corpus, bool> funcIsCorpusApplicable, Func<Topic, bool> funcIsTopicApplicable,
			Func<Document, bool> funcIsDocumentApplicable)
		{
			// The base overload runs first. The texts below read m_beiEmbeddedKind, a field of the
			// base dialog.
			SetUp(lcor, strMessage, dskEmbedded, "Create");

			rbCreateCopyCorpus.Enabled = funcIsCorpusApplicable(lcor.Corpus);

			rbCreateCopyParentTopic.Text = "Copy from &parent topic " + lcor.CorpusElementToDisplay(to.ParentTopic!);
			rbCreateCopyParentTopic.Enabled = to.ParentTopic != null && funcIsTopicApplicable(to.ParentTopic);

			// Only active sub-topics that pass funcIsTopicApplicable are counted. A count of zero
			// disables the merge option.
			int cSubTopics = to.ActiveSubTopics.Where(st => funcIsTopicApplicable(st)).Count();
			rbCreateMergeFromSubTopics.Text = "Merge from "
				+ DataConversion.Int32ToTextCount(cSubTopics, "&sub-topic", "&sub-topics") + " "
				+ "having " + m_beiEmbeddedKind.TextPlural.ToLower();
			rbCreateMergeFromSubTopics.Enabled = cSubTopics > 0;

			// Active documents are filtered and counted the same way, through
			// funcIsDocumentApplicable.
			int cDocuments = to.ActiveDocuments.Where(doc => funcIsDocumentApplicable(doc)).Count();
			rbCreateMergeFromDocuments.Text = "Merge from "
				+ DataConversion.Int32ToTextCount(cDocuments, "&document", "&documents") + " "
				+ "having " + m_beiEmbeddedKind.TextPlural.ToLower();
			rbCreateMergeFromDocuments.Enabled = cDocuments > 0;
			// Checking a radio button unchecks its siblings in grpCreateMode, so among the enabled
			// options the one assigned last wins. The priority is parent topic, then corpus, then
			// sub-topics, then documents. For example, with sub-topics and the parent topic both
			// enabled, the parent topic ends up checked. If none is enabled, the designer default
			// Create blank stays checked.
			rbCreateMergeFromDocuments.Checked = rbCreateMergeFromDocuments.Enabled;
			rbCreateMergeFromSubTopics.Checked = rbCreateMergeFromSubTopics.Enabled;

			rbCreateCopyCorpus.Checked = rbCreateCopyCorpus.Enabled;
			rbCreateCopyParentTopic.Checked = rbCreateCopyParentTopic.Enabled;

			// Copying text content is offered only for the kinds holding a text: ontologies,
			// argumentation models and agency models.
			chkCopyTextContentFromDocuments.Enabled = dskEmbedded == DatasetKind.Ontology
				|| dskEmbedded == DatasetKind.ArgumentationModel
				|| dskEmbedded == DatasetKind.AgencyModel;

			// Context propagation applies only to ontologies and question sets. For other kinds the
			// combo is neither set up nor given a selection.
			ecbPropagateModeContext.Enabled = dskEmbedded == DatasetKind.Ontology
				|| dskEmbedded == DatasetKind.QuestionSet;
			// The default picks the nearest level that has an embedded context: the topic, then
			// its parent, then the corpus. For example, with no context on the topic but one on
			// its parent, the result is PropagateFromParentTopic. With no context at any level, it
			// is DoNotPropagate.
			if (ecbPropagateModeContext.Enabled)
			{
				ecbPropagateModeContext.SetUp(CorpusEngine.BetterEnums.PropagateDatasetOnCreationForTopicModeEnum);
				if (to.EmbeddedContext != null)
				{
					ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForTopicMode.PropagateFromTopic;
				}
				else if (to.ParentTopic?.EmbeddedContext != null)
				{
					ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForTopicMode.PropagateFromParentTopic;
				}
				else if (lcor.Corpus.EmbeddedContext != null)
				{
					ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForTopicMode.PropagateFromCorpus;
				}
				else
				{
					ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
				}
			}
		}

		#endregion Methods

		#region Properties

		/// <summary>
		/// Gets (the user-selected) creation mode.
		/// </summary>
		internal CreateDatasetOfTopicMode Data_CreateMode
		{
			// Checks the options in a fixed order and returns the first one that is checked.
			// Grouped radio buttons leave at most one checked.
			get
			{
				if (rbCreateBlank.Checked)
				{
					return CreateDatasetOfTopicMode.Blank;
				}

				if (rbCreateCopyCorpus.Checked)
				{
					return CreateDatasetOfTopicMode.CopyFromCorpus;
				}

				if (rbCreateCopyParentTopic.Checked)
				{
					return CreateDatasetOfTopicMode.CopyFromParentTopic;
				}

				if (rbCreateMergeFromSubTopics.Checked)
				{
					return CreateDatasetOfTopicMode.MergeFromSubTopics;
				}

				if (rbCreateMergeFromDocuments.Checked)
				{
					return CreateDatasetOfTopicMode.MergeFromDocuments;
				}

				// Reached only if no option is checked.
				throw ExceptionUtils.NewInvalidOperationException("No option was checked.");
			}
		}

		/// <summary>
		/// Gets (the user's) setting of whether text content shall be copied from documents instead of declared sources.
		/// </summary>
		internal bool Data_CopyTextContentFromDocuments
		{
			// Returns the box's state even when SetUp left it disabled. Its designer default is
			// unchecked.
			get { return chkCopyTextContentFromDocuments.Checked; }
		}

		/// <summary>
		/// Gets whether context shall be set for temporally created passages within topics - if any - and in which mode.
		/// </summary>
		internal PropagateDatasetOnCreationForTopicMode Data_PropagateModeContext
		{
			// Read this only for ontologies or question sets. For other kinds SetUp leaves
			// SelectedEnumItem at null, and the cast cannot unbox it.
			get { return (PropagateDatasetOnCreationForTopicMode)ecbPropagateModeContext.SelectedEnumItem!; }
		}

		#endregion Properties

		#region Overridden methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only when called from Dispose rather than from a
			// finalizer, then lets the base dialog release its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Overridden methods

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpCreateMode = new System.Windows.Forms.GroupBox();
			this.rbCreateCopyParentTopic = new System.Windows.Forms.RadioButton();
			this.rbCreateCopyCorpus = new System.Windows.Forms.RadioButton();
			this.rbCreateMergeFromDocuments = new System.Windows.Forms.RadioButton();
			this.rbCreateMergeFromSubTopics = new System.Windows.Forms.RadioButton();
			this.rbCreateBlank = new System.Windows.Forms.RadioButton();
			this.chkCopyTextContentFromDocuments = new System.Windows.Forms.CheckBox();
			this.grpPropagateMode = new System.Windows.Forms.GroupBox();
			this.ecbPropagateModeContext = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grpCreateMode.SuspendLayout();
			this.grpPropagateMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// buCancel
			// 
			this.buCancel.Location = new System.Drawing.Point(297, 322);
			// 
			// buOk
			// 
			this.buOk.Location = new System.Drawing.Point(216, 322);
			// 
			// grpCreateMode
			// 
			this.grpCreateMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpCreateMode.Controls.Add(this.rbCreateCopyParentTopic);
			this.grpCreateMode.Controls.Add(this.rbCreateCopyCorpus);
			this.grpCreateMode.Controls.Add(this.rbCreateMergeFromDocuments);
			this.grpCreateMode.Controls.Add(this.rbCreateMergeFromSubTopics);
			this.grpCreateMode.Controls.Add(this.rbCreateBlank);
			this.grpCreateMode.Location = new System.Drawing.Point(12, 52);
			this.grpCreateMode.Name = "grpCreateMode";
			this.grpCreateMode.Size = new System.Drawing.Size(360, 150);
			this.grpCreateMode.TabIndex = 1;
			this.grpCreateMode.TabStop = false;
			this.grpCreateMode.Text = "Create mode";
			// 
			// rbCreateCopyParentTopic
			// 
			this.rbCreateCopyParentTopic.AutoSize = true;
			this.rbCreateCopyParentTopic.Location = new System.Drawing.Point(6, 72);
			this.rbCreateCopyParentTopic.Name = "rbCreateCopyParentTopic";
			this.rbCreateCopyParentTopic.Size = new System.Drawing.Size(135, 19);
			this.rbCreateCopyParentTopic.TabIndex = 2;
			this.rbCreateCopyParentTopic.Text = "(rbCopyParentTopic)";
			this.rbCreateCopyParentTopic.UseVisualStyleBackColor = true;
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
			// rbCreateMergeFromDocuments
			// 
			this.rbCreateMergeFromDocuments.AutoSize = true;
			this.rbCreateMergeFromDocuments.Location = new System.Drawing.Point(6, 122);
			this.rbCreateMergeFromDocuments.Name = "rbCreateMergeFromDocuments";
			this.rbCreateMergeFromDocuments.Size = new System.Drawing.Size(167, 19);
			this.rbCreateMergeFromDocuments.TabIndex = 4;
			this.rbCreateMergeFromDocuments.Text = "(rbMergeFromDocuments)";
			this.rbCreateMergeFromDocuments.UseVisualStyleBackColor = true;
			// 
			// rbCreateMergeFromSubTopics
			// 
			this.rbCreateMergeFromSubTopics.AutoSize = true;
			this.rbCreateMergeFromSubTopics.Location = new System.Drawing.Point(6, 97);
			this.rbCreateMergeFromSubTopics.Name = "rbCreateMergeFromSubTopics";
			this.rbCreateMergeFromSubTopics.Size = new System.Drawing.Size(160, 19);
			this.rbCreateMergeFromSubTopics.TabIndex = 3;
			this.rbCreateMergeFromSubTopics.Text = "(rbMergeFromSubTopics)";
			this.rbCreateMergeFromSubTopics.UseVisualStyleBackColor = true;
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
			// chkCopyTextContentFromDocuments
			// 
			this.chkCopyTextContentFromDocuments.AutoSize = true;
			this.chkCopyTextContentFromDocuments.Location = new System.Drawing.Point(12, 218);
			this.chkCopyTextContentFromDocuments.Name = "chkCopyTextContentFromDocuments";
			this.chkCopyTextContentFromDocuments.Size = new System.Drawing.Size(212, 19);
			this.chkCopyTextContentFromDocuments.TabIndex = 2;
			this.chkCopyTextContentFromDocuments.Text = "Copy &text content from documents";
			this.chkCopyTextContentFromDocuments.UseVisualStyleBackColor = true;
			// 
			// grpPropagateMode
			// 
			this.grpPropagateMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpPropagateMode.Controls.Add(this.ecbPropagateModeContext);
			this.grpPropagateMode.Controls.Add(this.label1);
			this.grpPropagateMode.Location = new System.Drawing.Point(12, 253);
			this.grpPropagateMode.Name = "grpPropagateMode";
			this.grpPropagateMode.Size = new System.Drawing.Size(360, 53);
			this.grpPropagateMode.TabIndex = 3;
			this.grpPropagateMode.TabStop = false;
			this.grpPropagateMode.Text = "Propagate mode";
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Context:";
			// 
			// DlgGetCreateDatasetOfTopicModeOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 357);
			this.Controls.Add(this.grpPropagateMode);
			this.Controls.Add(this.chkCopyTextContentFromDocuments);
			this.Controls.Add(this.grpCreateMode);
			this.Name = "DlgGetCreateDatasetOfTopicModeOptions";
			this.Text = "(DlgGetCreateDatasetOfTopicModeOptions)";
			this.Controls.SetChildIndex(this.laMessage, 0);
			this.Controls.SetChildIndex(this.buOk, 0);
			this.Controls.SetChildIndex(this.buCancel, 0);
			this.Controls.SetChildIndex(this.grpCreateMode, 0);
			this.Controls.SetChildIndex(this.chkCopyTextContentFromDocuments, 0);
			this.Controls.SetChildIndex(this.grpPropagateMode, 0);
			this.grpCreateMode.ResumeLayout(false);
			this.grpCreateMode.PerformLayout();
			this.grpPropagateMode.ResumeLayout(false);
			this.grpPropagateMode.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Designer generated code

		private IContainer components;
		private GroupBox grpCreateMode;
		private RadioButton rbCreateCopyCorpus;
		private RadioButton rbCreateMergeFromSubTopics;
		private RadioButton rbCreateBlank;
		private RadioButton rbCreateCopyParentTopic;
		private RadioButton rbCreateMergeFromDocuments;
		private CheckBox chkCopyTextContentFromDocuments;
		private GroupBox grpPropagateMode;
		/// <summary>
		/// Given items and a selection only by SetUp, and only for ontologies and question sets.
		/// </summary>
		private EnumComboBox ecbPropagateModeContext;
		private Label label1;
	}
}
