/*
 * Collects the multilingual name of a new tag, or a new name for an existing one. SetUp seeds the
 * name box from the tag, if any, and switches the title and help topic to edit mode. OK requires a
 * valid name.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the name of a new tag, or for a new name of an existing one.
    /// </summary>
    internal class DlgAddNewOrEditTag : Form
    {
        private Tag m_ta;

        private MultilingualTextBox mltxName;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewOrEditTag()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null ta asks for a new tag.
        /// </summary>
        internal void SetUp(Model mo, Tag ta)
        {
            m_ta = ta;
            // For a new tag ta?.NameML yields null, so the box starts with no text.
            mltxName.SetUp(mo, ta?.NameML);
            if (ta != null)
                Text = "Edit Tag";
        }

        internal MultilingualString Data_NameML
        {
            get { return mltxName.TextML; }
        }

        private bool ValidateData()
        {
            return Validator.ValidateFieldText("Name", mltxName, 1, 256);
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #region designer

        /// <summary>
        /// The help topic is chosen on each request from m_ta, which SetUp sets after construction.
        /// </summary>
        private void InitializeComponent()
        {
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.FinishDialog(this, "Add New Tag", buOk, buCancel, y, () => Facade.ShowContextHelpDialog(m_ta == null ? "AddNewTag" : "EditTag"));
            buOk.Click += buOk_Click;
            Shown += (s, e) => mltxName.Focus();
            Name = "DlgAddNewOrEditTag";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
