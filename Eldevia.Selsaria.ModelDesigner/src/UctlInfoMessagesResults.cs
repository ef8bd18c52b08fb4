/*
 * Lists the messages of an operation's results under a heading that names the operation, its time
 * and the message count. SetUp stores the results and the operation name, then ShowData rebuilds
 * the heading and the list. A double-click on a message that has a related element asks Facade to
 * activate the model at that element. The results are only shown, so the delete command is hidden.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Results page listing the messages of an operation, such as a validation or a merge. A
    /// double-click shows the element that a message is about.
    /// </summary>
    internal class UctlInfoMessagesResults : UctlPageBase
    {
        protected InfoMessagesResults m_imr;
        protected string m_strOperation;

        private Label laInfo;
        private ListView lvMessages;

        internal UctlInfoMessagesResults()
        {
            InitializeComponent();
            // Results cannot be edited or deleted.
            tstsepOne.Visible = false;
            tstbuDelete.Visible = false;
        }

        /// <summary>
        /// strOperation names the operation in the page's heading, e.g. "Validation".
        /// </summary>
        internal void SetUp(InfoMessagesResults imr, string strOperation)
        {
            // The base page is set up with the model that the results belong to; the results
            // themselves are kept in m_imr.
            base.SetUp(imr.Model);
            m_imr = imr;
            m_strOperation = strOperation;
            ShowData();
        }

        protected internal override object EditedEntity => m_imr;

        protected override string HelpTag => "InfoMessagesResults";

        protected internal override void ReloadData()
        {
            // Reloading shows the same results again under the same operation name.
            SetUp(m_imr, m_strOperation);
        }

        protected internal override void ShowData()
        {
            // For the operation "Validation", the heading reads "Validation on " followed by the
            // operation time in full date and time format ("F"), then a colon and the count text
            // from GetCountAsText.
            laInfo.Text = string.Format("{0} on {1:F}: {2}.", m_strOperation, m_imr.OperationTime,
                UIHelpers.GetCountAsText(m_imr.InfoMessages.Count, "message", "messages"));
            lvMessages.Items.Clear();
            foreach (InfoMessage imsg in m_imr.InfoMessages)
            {
                var lvi = lvMessages.Items.Add(imsg.Text);
                // A message about no element leaves the Element column empty.
                lvi.SubItems.Add(imsg.RelatedModelElement == null ? string.Empty : UIHelpers.GetModelElementAsFullText(imsg.RelatedModelElement));
                lvi.Tag = imsg;
            }
        }

        private void lvMessages_DoubleClick(object sender, EventArgs e)
        {
            var imsg = FormLayout.GetSelectedTag<InfoMessage>(lvMessages);
            // Messages without a related element do nothing on a double-click.
            if (imsg?.RelatedModelElement != null)
                Facade.ActivateModel(Model, imsg.RelatedModelElement);
        }

        private void InitializeComponent()
        {
            laInfo = new Label() { Name = "laInfo", AutoSize = true, Location = new System.Drawing.Point(3, 36) };
            SuspendLayout();
            int y = 58;
            lvMessages = FormLayout.AddListView(this, ref y, 120, "Message", "Element");
            lvMessages.Columns[0].Width = 400;
            lvMessages.Columns[1].Width = 250;
            lvMessages.Name = "lvMessages";
            lvMessages.DoubleClick += lvMessages_DoubleClick;
            Controls.Add(laInfo);
            Name = "UctlInfoMessagesResults";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
