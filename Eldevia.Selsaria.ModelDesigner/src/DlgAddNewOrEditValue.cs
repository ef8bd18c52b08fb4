using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Base of the dialogs that add a value to a value set or edit one. It holds the value set,
    /// the unknown flag and the certainty; each derived dialog adds the control for the content of
    /// its data type, placed at (124, 64), and the rows below it follow that control's height.
    /// </summary>
    internal abstract class DlgAddNewOrEditValue : Form
    {
        protected ValueSet m_vaset;
        protected Value m_va;
        protected Value m_vaTemplate;

        private Label label1;
        private TextBox txValueSet;
        private Label label2;
        private TextBox txType;
        private Label label3;
        protected CheckBox chkSetToUnknown;
        protected Label label4;
        protected ComboBox cbCertainty;
        protected Button buOk;
        protected Button buCancel;

        protected DlgAddNewOrEditValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks the dialog for the data type of the attribute: an enumerated type, or one of the
        /// simple data types.
        /// </summary>
        internal static DlgAddNewOrEditValue GetTypedDialog(Attribute att)
        {
            if (att.Type is EnumeratedType)
                return new DlgAddNewOrEditValue_Enum();
            switch (((SimpleDataType)att.Type).Base)
            {
                case BaseDataType.Boolean:
                    return new DlgAddNewOrEditValue_Boolean();
                case BaseDataType.Number:
                    return new DlgAddNewOrEditValue_Number();
                case BaseDataType.Time:
                    return new DlgAddNewOrEditValue_Time();
                case BaseDataType.Text:
                    return new DlgAddNewOrEditValue_Text();
                case BaseDataType.Data:
                    return new DlgAddNewOrEditValue_Data();
                default:
                    throw new ArgumentOutOfRangeException(nameof(att));
            }
        }

        /// <summary>
        /// A null va adds a new value to vaset; otherwise va is edited.
        /// </summary>
        public virtual void SetUp(ValueSet vaset, Value va)
        {
            m_vaset = vaset;
            m_va = va;
            Text = (va == null ? "Add New " : "Edit ") + "Value";
            txValueSet.Text = vaset.FullyQualifiedName;
            txType.Text = UIHelpers.GetAttributeTypeDeclarationAsText(vaset.Type);
            UIHelpers.LoadEnumComboBox(cbCertainty, typeof(DegreeOfCertainty), true);
            if (va != null)
            {
                chkSetToUnknown.Checked = va.IsUnknown;
                UIHelpers.SetEnumComboBoxSelection(cbCertainty, va.Certainty);
            }
        }

        public abstract void SetTemplate(Value vaTemplate);

        public abstract object Data_Content { get; }

        internal bool Data_SetToUnknown
        {
            get { return chkSetToUnknown.Checked; }
        }

        internal DegreeOfCertainty? Data_Certainty
        {
            get { return UIHelpers.GetEnumComboBoxSelection<DegreeOfCertainty>(cbCertainty); }
        }

        protected abstract Control GetContentControl();

        /// <summary>
        /// True when the value is set to unknown, so that there is no content left to check;
        /// derived dialogs check their content only when this is false.
        /// </summary>
        protected virtual bool ValidateData()
        {
            return chkSetToUnknown.Checked;
        }

        protected abstract void ShowData();

        /// <summary>
        /// Keeps the unknown box and the certainty under the content control, whatever its
        /// height, and the buttons at the bottom.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var ctlContent = GetContentControl();
            if (ctlContent == null)
                return;
            int y = ctlContent.Bottom + 6;
            chkSetToUnknown.Top = y;
            cbCertainty.Top = y + 23;
            label4.Top = y + 26;
            buOk.Top = buCancel.Top = Math.Max(y + 56, ClientSize.Height - 34);
        }

        private void chkSetToUnknown_CheckedChanged(object sender, EventArgs e)
        {
            ShowData();
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        private void DlgAddNewOrEditValue_Shown(object sender, EventArgs e)
        {
            GetContentControl()?.Focus();
        }

        #region designer

        private void InitializeComponent()
        {
            label1 = new Label() { Name = "label1", AutoSize = true, Location = new Point(12, 15), Text = "Value set:" };
            txValueSet = new TextBox() { Name = "txValueSet", ReadOnly = true, Location = new Point(124, 12), Size = new Size(288, 20) };
            label2 = new Label() { Name = "label2", AutoSize = true, Location = new Point(12, 41), Text = "Type:" };
            txType = new TextBox() { Name = "txType", ReadOnly = true, Location = new Point(124, 38), Size = new Size(288, 20) };
            label3 = new Label() { Name = "label3", AutoSize = true, Location = new Point(12, 67), Text = "&Content:" };
            chkSetToUnknown = new CheckBox() { Name = "chkSetToUnknown", AutoSize = true, Location = new Point(124, 90), Text = "&Unknown" };
            label4 = new Label() { Name = "label4", AutoSize = true, Location = new Point(12, 116), Text = "C&ertainty:" };
            cbCertainty = new ComboBox() { Name = "cbCertainty", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(124, 113), Size = new Size(161, 21) };
            buOk = new Button() { Name = "buOk", Location = new Point(259, 156), Size = new Size(75, 23), Text = "OK" };
            buCancel = new Button() { Name = "buCancel", Location = new Point(338, 156), Size = new Size(75, 23), Text = "Cancel", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            txValueSet.Anchor = txType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            buOk.Anchor = buCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkSetToUnknown.CheckedChanged += chkSetToUnknown_CheckedChanged;
            buOk.Click += buOk_Click;
            AcceptButton = buOk;
            CancelButton = buCancel;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 190);
            Controls.AddRange(new Control[] { label1, txValueSet, label2, txType, label3, chkSetToUnknown, label4, cbCertainty, buOk, buCancel });
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "DlgAddNewOrEditValue";
            Text = "Value";
            Shown += DlgAddNewOrEditValue_Shown;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
