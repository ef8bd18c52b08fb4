/*
 * Asks how a new dataset of a corpus should be created (blank, merged from root topics or merged
 * from documents) and, for some dataset kinds, how it should be propagated. The caller runs SetUp
 * before showing the dialog; it counts the active topics and documents that pass the caller's
 * predicates to label, enable and preselect the merge options. After the dialog closes, the caller
 * reads the choices through Data_CreateMode and Data_PropagateModeContext.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Common;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.DataProcessing;



namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    internal partial class DlgGetCreateDatasetOfCorpusModeOptions : DlgGetEmbeddedOptions
    {
        public DlgGetCreateDatasetOfCorpusModeOptions()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedCorpus lcor, string strMessage, DatasetKind dskEmbedded,
                                        Func<Topic, bool> funcIsTopicApplicable, Func<Document, bool> funcIsDocumentApplicable)
        {
            // The base SetUp runs first, because the steps below read LoadedCorpus and
            // m_beiEmbeddedKind.
            SetUp(lcor, strMessage, dskEmbedded, "Create");

            // Only active topics that pass the caller's predicate are counted; a count of zero
            // disables the option.
            Int32 intTopicsApplicable = this.LoadedCorpus.Corpus.ActiveTopics.Where(funcIsTopicApplicable).Count();
            rbCreateMergeFromRootTopics.Text = "Merge from " + DataConversion.Int32ToTextCount(intTopicsApplicable, "root &topic", "root &topics")
                                                    + " having " + m_beiEmbeddedKind.TextPlural.ToLower();
            rbCreateMergeFromRootTopics.Enabled = intTopicsApplicable > 0;

            Int32 intDocumentsApplicable = this.LoadedCorpus.Corpus.ActiveDocuments.Where(funcIsDocumentApplicable).Count();
            rbCreateMergeFromDocuments.Text = "Merge from " + DataConversion.Int32ToTextCount(intDocumentsApplicable, "&document", "&documents")
                                                                + " having " + m_beiEmbeddedKind.TextPlural.ToLower();
            rbCreateMergeFromDocuments.Enabled = intDocumentsApplicable > 0;

            // All three buttons share one group box, so checking one unchecks the others. Root
            // topics is assigned last and wins when both merge options are enabled. When neither
            // is enabled, the designer's default of Blank stays checked.
            rbCreateMergeFromDocuments.Checked = rbCreateMergeFromDocuments.Enabled;
            rbCreateMergeFromRootTopics.Checked = rbCreateMergeFromRootTopics.Enabled;

            // Propagation is offered only for Context, Ontology and QuestionSet datasets; for
            // other kinds the combo box stays disabled with no selection.
            ecbPropagateModeContext.Enabled = dskEmbedded == DatasetKind.Context || dskEmbedded == DatasetKind.Ontology || dskEmbedded == DatasetKind.QuestionSet;
            if (ecbPropagateModeContext.Enabled)
            {
                ecbPropagateModeContext.SetUp<PropagateDatasetOnCreationForCorpusMode>(CorpusEngine.BetterEnums.PropagateDatasetOnCreationForCorpusModeEnum);
                // An existing embedded context makes propagating it the default; otherwise the
                // default is not to propagate.
                if (lcor.Corpus.EmbeddedContext != null)
                    ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForCorpusMode.PropagateFromCorpus;
                else ecbPropagateModeContext.SelectedEnumItem = PropagateDatasetOnCreationForCorpusMode.DoNotPropagate;
            }
        } // end of method SetUp

        internal CreateDatasetOfCorpusMode Data_CreateMode
        {
            get
            {
                // Options are tested in order, and the first checked one decides the mode.
                if (rbCreateBlank.Checked) return CreateDatasetOfCorpusMode.Blank;
                if (rbCreateMergeFromRootTopics.Checked) return CreateDatasetOfCorpusMode.MergeFromRootTopics;
                if (rbCreateMergeFromDocuments.Checked) return CreateDatasetOfCorpusMode.MergeFromDocuments;
                throw ExceptionUtils.NewInvalidOperationException("No create mode option was checked.");
            }
        } // end of property Data_CreateMode

        internal PropagateDatasetOnCreationForCorpusMode Data_PropagateModeContext => (PropagateDatasetOnCreationForCorpusMode) ecbPropagateModeContext.SelectedEnumItem;


        /// <summary>
        /// Casts the inherited m_lds to the corpus type this dialog works with.
        /// </summary>
        private LoadedCorpus LoadedCorpus => (LoadedCorpus) m_lds;
    } // end of class DlgGetCreateDatasetOfCorpusModeOptions
} // end of namespace
