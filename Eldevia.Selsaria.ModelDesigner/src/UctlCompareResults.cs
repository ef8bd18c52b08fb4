/*
 * Displays the outcome of comparing two models. SetUp stores the compare results and calls
 * ShowData, which fills the header fields and adds one list row per results entry. ShowDetails
 * then fills the detail fields from the selected row. Each row's Tag holds its entry, which the
 * selection and link handlers read back. The link handlers ask Facade to activate a model, or a
 * model together with a related part.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    partial class UctlCompareResults : UctlPageBase
    {
        #region Construction

        public UctlCompareResults()
            : base()
        {
            InitializeComponent();

            tstsepOne.Visible = false;
            tstbuDelete.Visible = false;
            tstbuClose.Visible = false;
        }
        #endregion Construction


        #region Setup
        internal void SetUp(CompareResults cr)
        {
            // The page is tied to the first model, and m_cr must be set before ShowData, which
            // reads it.
            base.SetUp(cr.Model1);

            m_cr = cr;

            ShowData();
        }
        #endregion Setup


        #region Model access

        protected internal CompareResults CompareResults => m_cr;

        protected internal override object EditedEntity => CompareResults;

        protected override string HelpTag => "CompareResults";

        protected CompareResults m_cr = null;
        #endregion Model access


        #region Control access
        protected internal override void ReloadData()
        {
            // Rebuilds every row from the stored results; the current selection is lost because
            // the list is cleared.
            SetUp(m_cr);
        }

        protected internal override void ShowData()
        {
            lktxModel1.TextBox.Text = m_cr.Model1.AsText;
            lktxModel1.CanUseLinkButton = true;
            lktxModel2.TextBox.Text = m_cr.Model2.AsText;
            lktxModel2.CanUseLinkButton = true;
            // {0:F} formats the compare time with the current culture's full date and long time
            // pattern.
            laCompareInfo.Text = string.Format("Compare performed on {0:F}.", m_cr.CompareTime) ;
            lvMessages.Columns[0].Text = "Model part in " + m_cr.Model1.AsText;
            lvMessages.Columns[1].Text = "Model part in " + m_cr.Model2.AsText;

            // Clearing first keeps repeated calls from duplicating rows.
            lvMessages.Items.Clear();

            foreach (CompareResultsEntry cre in m_cr.ResultsEntries)
            {
                string strModelPart1 = UIHelpers.GetModelPartAsFullText(cre.RelatedModelPart1);
                // Empty text is shown as n/a, so the column is never blank.
                if (strModelPart1 == string.Empty)
                {
                    strModelPart1 = "n/a";
                }
                string strModelPart2 = UIHelpers.GetModelPartAsFullText(cre.RelatedModelPart2);
                if (strModelPart2 == string.Empty)
                {
                    strModelPart2 = "n/a";
                }

                ListViewItem lvitem = lvMessages.Items.Add(strModelPart1);
                lvitem.SubItems.Add(strModelPart2);

                // The row icon comes from part 1 when present, otherwise from part 2; with neither
                // part set, the row has no image key.
                if (cre.RelatedModelPart1 != null)
                {
                    // The image is loaded into imglsModelParts before the row refers to its key.
                    UIHelpers.LoadModelPartImage(imglsModelParts, cre.RelatedModelPart1);
                    lvitem.ImageKey = UIHelpers.GetImageKeyForModelPart(cre.RelatedModelPart1);
                }
                else if (cre.RelatedModelPart2 != null)
                {
                    UIHelpers.LoadModelPartImage(imglsModelParts, cre.RelatedModelPart2);
                    lvitem.ImageKey = UIHelpers.GetImageKeyForModelPart(cre.RelatedModelPart2);
                }

                // Columns end up as part 1 text, part 2 text, result text, and the Tag keeps the
                // entry for GetSelectedCompareResultsEntry.
                lvitem.SubItems.Add(cre.Text);
                lvitem.Tag = cre;
            }

            laMessageCount.Text = UIHelpers.GetCountAsText(lvMessages.Items.Count, "message", "messages");

            // After the list is rebuilt no row is selected, so this call empties the detail
            // fields.
            ShowDetails();
        }


        private void ShowDetails()
        {
            CompareResultsEntry cre = GetSelectedCompareResultsEntry();

            if (cre == null)
            {
                lktxModelPart1.TextBox.Text = string.Empty;
                lktxModelPart1.CanUseLinkButton = false;
                lktxModelPart2.TextBox.Text = string.Empty;
                lktxModelPart2.CanUseLinkButton = false;
                txCompareResult.Text = string.Empty;
            }
            else
            {
                // A missing part gives null text, and its link button is enabled only when the
                // part exists.
                lktxModelPart1.TextBox.Text = cre.RelatedModelPart1?.AsText;
                lktxModelPart1.CanUseLinkButton = cre.RelatedModelPart1 != null;
                lktxModelPart2.TextBox.Text = cre.RelatedModelPart2?.AsText;
                lktxModelPart2.CanUseLinkButton = cre.RelatedModelPart2 != null;
                txCompareResult.Text = cre.Text;
            }
        }

        private CompareResultsEntry GetSelectedCompareResultsEntry()
        {
            if (lvMessages.SelectedItems.Count == 0)
            {
                return null;
            }
            else
            {
                // Only the first selected row counts; a Tag that is not an entry yields null.
                return lvMessages.SelectedItems[0].Tag as CompareResultsEntry;
            }
        }
        #endregion Control access


        #region Control events
        private void lktxModel1_LinkClick(object sender, EventArgs e)
        {
            // Passing null as the part activates the model without pointing at any element in it.
            Facade.ActivateModel(m_cr.Model1, null);
        }

        private void lktxModel2_LinkClick(object sender, EventArgs e)
        {
            Facade.ActivateModel(m_cr.Model2, null);
        }

        private void lvMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDetails();
        }

        private void lktxModelPart1_LinkClick(object sender, EventArgs e)
        {
            // ShowDetails enables this link only while the selected entry has a part 1.
            CompareResultsEntry cre = GetSelectedCompareResultsEntry();
            Facade.ActivateModel(m_cr.Model1, cre.RelatedModelPart1);
        }

        private void lktxModelPart2_LinkClick(object sender, EventArgs e)
        {
            // ShowDetails enables this link only while the selected entry has a part 2.
            CompareResultsEntry cre = GetSelectedCompareResultsEntry();
            Facade.ActivateModel(m_cr.Model2, cre.RelatedModelPart2);
        }
        #endregion Control events
    }
}
