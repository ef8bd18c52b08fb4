/*
 * A modal dialog for the discriminant and the specialized classes of a class's specialization.
 * SetUp must run first: it builds m_cls, the candidate classes, and fills the checked list box in
 * the same order. Item i of the list therefore always stands for m_cls[i], and
 * Data_SpecializedClasses relies on that to map between classes and check marks. OK closes the
 * form only when a discriminant is given and at least one class is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the discriminant and the specialized classes of a class's specialization. Used
    /// both to specialize a class and to edit its specialization.
    /// </summary>
    internal class DlgSpecializeClass : Form
    {
        private Class m_cl;
        /// <summary>
        /// This list runs parallel to the list box items and is rebuilt by every SetUp call.
        /// </summary>
        private List<Class> m_cls;

        private TextBox txClass;
        private MultilingualTextBox mltxDiscriminant;
        private CheckedListBox clbSpecializedClasses;
        private Button buOk;
        private Button buCancel;

        public DlgSpecializeClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty strTitle keeps the title "Specialize Class". The class itself and its
        /// ancestors are not offered as specialized classes.
        /// </summary>
        internal void SetUp(Class cl, string strTitle)
        {
            m_cl = cl;
            if (!string.IsNullOrEmpty(strTitle))
                Text = strTitle;
            txClass.Text = UIHelpers.GetModelElementAsFullText(cl);
            mltxDiscriminant.SetUp(cl.OwnerModel, null);
            // The class itself and all its ancestors are left out. For Car under Vehicle, neither
            // Car nor Vehicle is offered, but Car's descendants and unrelated classes are.
            m_cls = cl.OwnerModel.Classes.Where(clEach => clEach != cl && !cl.IsDescendantOf(clEach))
                .OrderBy(clEach => clEach.FullyQualifiedName).ToList();
            // The list box is cleared first so that a repeated SetUp does not leave stale items
            // out of step with m_cls.
            clbSpecializedClasses.Items.Clear();
            foreach (var clEach in m_cls)
                clbSpecializedClasses.Items.Add(UIHelpers.GetModelElementAsFullText(clEach));
        }

        #region data

        internal MultilingualString Data_DiscriminantML
        {
            get { return mltxDiscriminant.TextML; }
        }

        /// <summary>
        /// Reading gives a new list of the checked classes; setting checks the given ones.
        /// </summary>
        internal IEnumerable<Class> Data_SpecializedClasses
        {
            // Each checked index is mapped back through m_cls. ToList takes a snapshot, so later
            // check changes do not alter a list already read.
            get { return clbSpecializedClasses.CheckedIndices.Cast<int>().Select(i => m_cls[i]).ToList(); }
            set
            {
                // Every candidate is set, so classes absent from value become unchecked. Classes
                // in value that are not candidates have no row and are ignored.
                for (int i = 0; i < m_cls.Count; i++)
                    clbSpecializedClasses.SetItemChecked(i, value.Contains(m_cls[i]));
            }
        }

        #endregion

        #region support

        private bool ValidateData()
        {
            // The discriminant must not be empty (lower bound 1). The class check shows its own
            // message and puts focus on the list.
            if (!Validator.ValidateFieldText("Discriminant", mltxDiscriminant, 1, 256))
                return false;
            if (clbSpecializedClasses.CheckedIndices.Count == 0)
            {
                UIHelpers.ShowDlgExclamation("Validation", "Please check at least one class in the 'Specialized classes' list.");
                clbSpecializedClasses.Focus();
                return false;
            }
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            txClass = new TextBox() { Name = "txClass", ReadOnly = true };
            mltxDiscriminant = new MultilingualTextBox() { Name = "mltxDiscriminant", Title = "Discriminant" };
            clbSpecializedClasses = new CheckedListBox() { Name = "clbSpecializedClasses", CheckOnClick = true };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "Class:", txClass, ref y);
            FormLayout.AddRow(this, "&Discriminant:", mltxDiscriminant, ref y);
            FormLayout.AddRow(this, "&Specialized classes:", clbSpecializedClasses, ref y, 160);
            FormLayout.FinishDialog(this, "Specialize Class", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("SpecializeClass"));
            buOk.Click += buOk_Click;
            // The caller assigns the current discriminant straight into Data_DiscriminantML.
            Load += (s, e) => mltxDiscriminant.TextML = mltxDiscriminant.TextML;
            Name = "DlgSpecializeClass";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
