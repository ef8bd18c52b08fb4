using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal
    partial class UctlFullTextSearchResults : UctlPageBase
    {
        /// <summary>
        /// Shows a stored full-text search result: SetUp hands the result's model to the base page,
        /// keeps the result in m_ftsr and calls ShowData. ShowData writes a summary line and
        /// rebuilds the match list, one row per match with the element's text, icon and search
        /// target, keeping the match in the row's Tag. ShowDetails fills the fields under the list
        /// from the selected row; it runs after each rebuild and on each selection change.
        /// Double-clicking a row or clicking the element link activates the selected match's
        /// element through Facade.
        /// </summary>
        protected FullTextSearchResults m_ftsr;

        public UctlFullTextSearchResults()
        {
            InitializeComponent();

            tstsepOne.Visible = false; // End of CTOR (don't support editing).
            tstbuDelete.Visible = false; // End of CTOR (don't support editing).
        }

        internal
        void SetUp(FullTextSearchResults ftsr)
        {
            base.SetUp(ftsr.Model);

            this.m_ftsr = (FullTextSearchResults) ftsr;

            ShowData();
        }

        protected internal
        FullTextSearchResults FullTextSearchResults
        {
            get
            {
                return (m_ftsr);
            }
        }

        protected internal override
        object EditedEntity
        {
            get
            {
                return (FullTextSearchResults);
            }
        } // EditedEntity

        protected override
        string HelpTag
        {
            get
            {
                return ("FullTextSearchResults");
            } // Get
        } // HelpTag

        protected internal override
        void ReloadData()
        {
            SetUp(m_ftsr);
        } // ReloadData

        protected internal override
        void ShowData()
        {
            // "not " is inserted only when CaseSensitive is false, so the text reads "case
            // sensitive" or "not case sensitive"; :F formats the search time with the culture's
            // full date and time pattern.
            laSearchInfo.Text = $"Searching '{m_ftsr.SearchText}', language {m_ftsr.SearchLanguage.AsText}, match mode {m_ftsr.TextMatchMode}, {(m_ftsr.CaseSensitive ? "" : "not ")}case sensitive, on {m_ftsr.SearchTime:F}.";

            lvMatches.Items.Clear();

            foreach (FullTextSearchResultsMatch m in m_ftsr.Matches)
            {
                ListViewItem lvi = lvMatches.Items.Add(UIHelpers.GetModelElementAsFullText(m.RelatedModelElement));
                // The element's image is loaded into imglsModelElements before the row's ImageKey
                // is set, so the key can name an entry there.
                UIHelpers.LoadModelPartImage(imglsModelElements, m.RelatedModelElement);
                lvi.ImageKey = UIHelpers.GetImageKeyForModelPart(m.RelatedModelElement);
                lvi.SubItems.Add(m.SearchTarget.ToString());
                lvi.Tag = m;
            }

            laMatchCount.Text = UIHelpers.GetCountAsText(lvMatches.Items.Count, "match", "matches");

            // Clear has just removed every row, so nothing is selected and ShowDetails empties the
            // detail fields.
            ShowDetails();
        } // ShowData

        void ShowDetails()
        {
            FullTextSearchResultsMatch m = GetSelectedFullTextSearchResultsMatch();
            // With no selection the fields are emptied and the link button disabled.
            if (m == null)
            {
                lktxModelElement.TextBox.Text = String.Empty;
                lktxModelElement.CanUseLinkButton = false;
                txSearchTarget.Text = String.Empty;
                return;
            }

            // A match may have no related element; the text then becomes empty and the link stays
            // disabled.
            lktxModelElement.TextBox.Text = m.RelatedModelElement?.AsText;
            lktxModelElement.CanUseLinkButton = (m.RelatedModelElement != null);

            txSearchTarget.Text = m.SearchTarget.ToString();
        } // ShowDetails

        FullTextSearchResultsMatch GetSelectedFullTextSearchResultsMatch()
        {
            // Only the first selected row counts when several are selected.
            if (lvMatches.SelectedItems.Count == 0) return (null);
            FullTextSearchResultsMatch m = (lvMatches.SelectedItems[0].Tag as FullTextSearchResultsMatch);
            return (m);
        } // GetSelectedFullTextSearchResultsMatch

        void lvMatches_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDetails();
        } // lvMatches_SelectedIndexChanged

        void lvMatches_DoubleClick(object sender, EventArgs e)
        {
            FullTextSearchResultsMatch m = GetSelectedFullTextSearchResultsMatch();
            // Double-click and the element link lead to the same activation of the selected
            // match's element.
            Facade.ActivateModel(Model, m.RelatedModelElement);
        } // lvMatches_DoubleClick

        void lktxModelElement_LinkClick(object sender, EventArgs e)
        {
            FullTextSearchResultsMatch m = GetSelectedFullTextSearchResultsMatch();
            Facade.ActivateModel(Model, m.RelatedModelElement);
        } // lktxModelElement_LinkClick
    }
}
