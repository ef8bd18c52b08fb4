/*
 * Collects the data for a new item of an enumerated type in a modal dialog. SetUp must run first
 * with the owning type and an optional preselected super-item. OK closes the dialog only when the
 * name passes validation, and the caller then reads the Data_ properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks for the super-item (if any), name, definition and comments of a new item of an
    /// enumerated type.
    /// </summary>
    internal class DlgAddNewEnumeratedItem : Form
    {
        /// <summary>
        /// The owning type; SetUp uses it to show the owner, list the candidate super-items and set
        /// up the text boxes with its model.
        /// </summary>
        private EnumeratedType m_etyOwner;

        private TextBox txOwner;
        private ModelElementComboBox mecbSuperItem;
        private MultilingualTextBox mltxName;
        private MultilingualTextBox mltxDefinition;
        private MultilingualTextBox mltxComments;
        private Button buOk;
        private Button buCancel;

        public DlgAddNewEnumeratedItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// eitSuper may be null, for an item at the root of the type.
        /// </summary>
        internal void SetUp(EnumeratedType etyOwner, EnumeratedItem eitSuper)
        {
            m_etyOwner = etyOwner;
            // Shown in a read-only box, because the owner is fixed by the caller.
            txOwner.Text = UIHelpers.GetModelElementAsFullText(etyOwner);
            mecbSuperItem.UseNone = true;
            // Candidates are all items of the owning type, ordered and shown by absolute name.
            mecbSuperItem.SetUp(m_etyOwner.AllItems.OrderBy(eit => eit.AbsoluteName), me => UIHelpers.GetEnumeratedItemAsAbsoluteName((EnumeratedItem)me));
            mecbSuperItem.SelectedModelElement = eitSuper;
            // The text boxes work against the model that owns the type.
            mltxName.SetUp(m_etyOwner.OwnerModel, null);
            mltxDefinition.SetUp(m_etyOwner.OwnerModel, null);
            mltxComments.SetUp(m_etyOwner.OwnerModel, null);
        }

        #region data

        internal EnumeratedItem Data_SuperItem
        {
            // Null means the new item goes at the root of the type.
            get { return mecbSuperItem.SelectedModelElement as EnumeratedItem; }
        }

        internal MultilingualString Data_NameML
        {
            get { return mltxName.TextML; }
        }

        internal MultilingualString Data_DefinitionML
        {
            get { return mltxDefinition.TextML; }
        }

        internal MultilingualString Data_CommentsML
        {
            get { return mltxComments.TextML; }
        }

        #endregion

        private bool ValidateData()
        {
            // Only the name is validated, with the bounds 1 and 256.
            return Validator.ValidateFieldText("Name", mltxName, 1, 256);
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // On a failed check the dialog stays open for correction.
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #region designer

        private void InitializeComponent()
        {
            txOwner = new TextBox() { Name = "txOwner", ReadOnly = true };
            mecbSuperItem = new ModelElementComboBox() { Name = "mecbSuperItem" };
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            mltxDefinition = new MultilingualTextBox() { Name = "mltxDefinition", Title = "Definition" };
            mltxComments = new MultilingualTextBox() { Name = "mltxComments", Title = "Comments" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "Enumerated type:", txOwner, ref y);
            FormLayout.AddRow(this, "&Super-item:", mecbSuperItem, ref y);
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.AddRow(this, "&Definition:", mltxDefinition, ref y);
            FormLayout.AddRow(this, "&Comments:", mltxComments, ref y);
            FormLayout.FinishDialog(this, "Add New Enumerated Item", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("AddNewEnumeratedItem"));
            buOk.Click += buOk_Click;
            Shown += (s, e) => mltxName.Focus();
            Name = "DlgAddNewEnumeratedItem";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
