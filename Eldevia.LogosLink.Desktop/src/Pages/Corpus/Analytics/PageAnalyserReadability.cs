/*
 * Holds the controls and constructor of a corpus readability page that shows results on one tab
 * for universal measures and one tab per language: Asturian, Catalan, English, Galician and
 * Spanish. Each tab pairs a list view with one or two charts inside split containers. The
 * constructor runs designer setup, then fixes column widths, fills the shared image list with
 * corpus images and merges the page's tool strip into the host. The constructor's steps rely on
 * the controls existing, so they must stay after InitializeComponent.
 */
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.Readability;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
    internal partial class PageAnalyserReadability : PageAnalyserCorpus
    {
        #region Private fields 

        /// <summary>
        /// Readonly, so it is set only in the constructor, where it wraps imglsMain; it cannot be
        /// built before imglsMain has been assigned.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        private const string km_strOverallLabel = "(overall)";
        private const int km_iMaxLabelLength = 50;
        /// <summary>
        /// The constructor does not assign this analyser, so it starts as null.
        /// </summary>
        private ReadabilityAnalyser m_ana;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the universal tab and one tab per language. Every tab follows the same layout:
        /// document key, source id, title, word count and the count excluding some words, plus
        /// extra metric columns.
        /// </summary>
        private TabControl tabMain;
        private TabPage tapUniversal;
        private TabPage tapCatalan;
        private TabPage tapEnglish;
        private TabPage tapGalician;
        private TabPage tapSpanish;
        private BetterSplitContainer splUniversal;
        private BetterListView lvUniversal;
        private ImageList imglsMain;
        private ColumnHeader chUniversalDocumentKey;
        private ColumnHeader chUniversalDocumentSourceId;
        private ColumnHeader chUniversalDocumentTitle;
        private ColumnHeader chUniversalWordCount;
        private ColumnHeader chUniversalNSWordCount;
        private ColumnHeader chUniversalTTR;
        private ColumnHeader chUniversalNSTTR;
        private ToolStrip tsMain4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbuNav;
        private ChartControl chaUniversalByDocument;
        private BetterSplitContainer splUniversalCharts;
        private ChartControl chaUniversalHistogram;
        private BetterSplitContainer splEnglish;
        private BetterListView lvEnglish;
        private ColumnHeader chEnglishDocumentKey;
        private ColumnHeader chEnglishDocumentSourceId;
        private ColumnHeader chEnglishDocumentTitle;
        private ColumnHeader chEnglishWordCount;
        private ColumnHeader chEnglishNSWordCount;
        /// <summary>
        /// The English tab shows two metrics, ARI and CLI, each with a value column and a column
        /// for its interpretation.
        /// </summary>
        private ColumnHeader chEnglishARI;
        private ColumnHeader chEnglishARIInterpretation;
        private BetterSplitContainer splEnglishCharts;
        private ChartControl chaEnglishByDocument;
        private ChartControl chaEnglishHistogram;
        private ColumnHeader chEnglishCLI;
        private ColumnHeader chEnglishCLIInterpretation;
        private BetterSplitContainer splSpanish;
        private BetterListView lvSpanish;
        private ColumnHeader chSpanishDocumentKey;
        private ColumnHeader chSpanishDocumentSourceId;
        private ColumnHeader chSpanishDocumentTitle;
        private ColumnHeader chSpanishWordCount;
        private ColumnHeader chSpanishNSWordCount;
        /// <summary>
        /// The Spanish tab has Mu with an interpretation column, and Polini with a value column
        /// only.
        /// </summary>
        private ColumnHeader chSpanishMu;
        private ColumnHeader chSpanishMuInterpretation;
        private ColumnHeader chSpanishPolini;
        private BetterSplitContainer splSpanishCharts;
        private ChartControl chaSpanishByDocument;
        private ChartControl chaSpanishHistogram;
        private BetterSplitContainer splCatalan;
        private BetterListView lvCatalan;
        private ColumnHeader chCatalanDocumentKey;
        private ColumnHeader chCatalanDocumentSourceId;
        private ColumnHeader chCatalanDocumentTitle;
        private ColumnHeader chCatalanWordCount;
        private ColumnHeader chCatalanNSWordCount;
        private BetterSplitContainer splGalician;
        private BetterListView lvGalician;
        private ColumnHeader chGalicianDocumentKey;
        private ColumnHeader chGalicianDocumentSourceId;
        private ColumnHeader chGalicianDocumentTitle;
        private ColumnHeader chGalicianWordCount;
        private ColumnHeader chGalicianNSWordCount;
        private Label label2;
        private Label label1;
        private TabPage tapAsturian;
        private BetterSplitContainer splAsturian;
        private BetterListView lvAsturian;
        private ColumnHeader chAsturianDocumentKey;
        private ColumnHeader chAsturianDocumentSourceId;
        private ColumnHeader chAsturianDocumentTitle;
        private ColumnHeader chAsturianWordCount;
        private ColumnHeader chAsturianNSWordCount;
        private Label label3;

        #endregion

        #region Constructors 

        public PageAnalyserReadability()
        {
            // The header, image list and tool strip fields have no initializers, so every step
            // below would dereference null if it ran before this call.
            InitializeComponent();

            // Widths follow one scheme on every tab: key 90, source id 105, both word counts 75,
            // metric values 90 and interpretation text 150. Title columns are not set here, so
            // they keep the width they already have and absorb the remaining space.
            chUniversalDocumentKey.Width = 90;
            chUniversalDocumentSourceId.Width = 105;
            chUniversalWordCount.Width = 75;
            chUniversalNSWordCount.Width = 75;
            chUniversalTTR.Width = 90;
            chUniversalNSTTR.Width = 90;

            // The Asturian, Catalan and Galician tabs get only the common columns, because their
            // lists define no metric columns.
            chAsturianDocumentKey.Width = 90;
            chAsturianDocumentSourceId.Width = 105;
            chAsturianWordCount.Width = 75;
            chAsturianNSWordCount.Width = 75;

            chCatalanDocumentKey.Width = 90;
            chCatalanDocumentSourceId.Width = 105;
            chCatalanWordCount.Width = 75;
            chCatalanNSWordCount.Width = 75;

            chEnglishDocumentKey.Width = 90;
            chEnglishDocumentSourceId.Width = 105;
            chEnglishWordCount.Width = 75;
            chEnglishNSWordCount.Width = 75;
            chEnglishARI.Width = 90;
            chEnglishARIInterpretation.Width = 150;
            chEnglishCLI.Width = 90;
            chEnglishCLIInterpretation.Width = 150;

            chGalicianDocumentKey.Width = 90;
            chGalicianDocumentSourceId.Width = 105;
            chGalicianWordCount.Width = 75;
            chGalicianNSWordCount.Width = 75;

            chSpanishDocumentKey.Width = 90;
            chSpanishDocumentSourceId.Width = 105;
            chSpanishWordCount.Width = 75;
            chSpanishNSWordCount.Width = 75;
            chSpanishMu.Width = 90;
            chSpanishMuInterpretation.Width = 150;
            chSpanishPolini.Width = 90;

            // The wrapper is created from the designer image list and then filled with the corpus
            // icon set, so anything that uses imglsMain sees those images.
            m_bimglsMain = new BetterImageList(imglsMain);
            UiUtils.LoadImageList_Corpus(m_bimglsMain);

            // Runs last, after InitializeComponent has set up tsMain4, so that the page's
            // navigation button appears in the host's tool strip.
            MergeToolStrip(tsMain4);
        }

        #endregion
    }
}
