/*
 * Shows the objects of an instance model, optionally limited to one class, in a drop-down list and
 * returns the chosen object. SetUp sets the title, the class text, the list contents and whether
 * an empty choice is allowed. ValidateData enforces that choice when OK is pressed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Lets the user pick one object of a class (or of any class when none is given) from an
    /// instance model.
    /// </summary>
    internal class DlgObjectPicker : Form
    {
        /// <summary>
        /// Set by SetUp; when false, OK needs an object to be selected.
        /// </summary>
        private bool m_bAllowNone;

        private TextBox txClass;
        private ModelElementComboBox mecbObject;
        private Button buOk;
        private Button buCancel;

        public DlgObjectPicker()
        {
            InitializeComponent();
        }

        internal void SetUp(string strTitle, InstanceModel imo, Class cl, bool bAllowNone)
        {
            Text = strTitle;
            m_bAllowNone = bAllowNone;
            txClass.Text = cl == null ? "(any)" : UIHelpers.GetModelElementAsFullText(cl);
            // With no class, every object of the model is offered; otherwise only the objects
            // GetObjectsOfClass returns are offered, sorted by fully qualified name when shown.
            var obs = cl == null ? imo.Objects.AsEnumerable() : imo.GetObjectsOfClass(cl).AsEnumerable();
            mecbObject.UseNone = bAllowNone;
            // The cast to Object holds because only objects are put into the list.
            mecbObject.SetUp(obs.OrderBy(ob => ob.FullyQualifiedName), me => UIHelpers.GetObjectAsText((Object)me));
        }

        internal Object Data_Object
        {
            get { return mecbObject.SelectedModelElement as Object; }
        }

        private bool ValidateData()
        {
            if (!m_bAllowNone && Data_Object == null)
            {
                UIHelpers.ShowDlgExclamation("Validation", "Please select an item from the 'Object' dropdown list.");
                mecbObject.Focus();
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

        private void InitializeComponent()
        {
            txClass = new TextBox() { Name = "txClass", ReadOnly = true };
            mecbObject = new ModelElementComboBox() { Name = "mecbObject" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, "Class:", txClass, ref y);
            FormLayout.AddRow(this, "&Object:", mecbObject, ref y);
            FormLayout.FinishDialog(this, "Pick Object", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("ObjectPicker"));
            buOk.Click += buOk_Click;
            Name = "DlgObjectPicker";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
