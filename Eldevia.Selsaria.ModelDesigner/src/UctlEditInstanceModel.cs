/*
 * A property page of an instance model, built directly from controls rather than from the row
 * helpers. SetUp stores the model and calls ShowData, which refills every box and makes the name,
 * version and description read-only for a sealed model. Edits are committed from the boxes'
 * Validating handlers. When a save is refused, Validating is cancelled, so focus stays in the box.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of an instance model: name, version and description, which can be edited,
    /// and its identity and the type model it conforms to.
    /// </summary>
    internal class UctlEditInstanceModel : UctlPageBase
    {
        private InstanceModel m_imo;

        private TextBox txGuid;
        private MultilingualTextBox mltxName;
        private TextBox txVersion;
        private MultilingualTextBox mltxDescription;
        private TextBox txIsSealed;
        private TextBox txTypeModel;

        internal UctlEditInstanceModel()
        {
            InitializeComponent();
            // A model is deleted by closing its window, not from this page.
            tstsepOne.Visible = false;
            tstbuDelete.Visible = false;
        }

        internal void SetUp(InstanceModel imo)
        {
            m_imo = imo;
            base.SetUp(imo);
            ShowData();
        }

        protected internal override object EditedEntity => m_imo;

        protected override string HelpTag => "InstanceModel";

        /// <summary>
        /// Reloading reruns SetUp with the same model, so the boxes are repainted from its current
        /// values.
        /// </summary>
        protected internal override void ReloadData()
        {
            SetUp(m_imo);
        }

        protected internal override void ShowData()
        {
            base.ShowData();
            txGuid.Text = m_imo.Guid;
            mltxName.SetUp(m_imo, m_imo.NameML);
            txVersion.Text = m_imo.Version.AsText;
            mltxDescription.SetUp(m_imo, m_imo.DescriptionML);
            txIsSealed.Text = UIHelpers.GetBoolAsText(m_imo.IsSealed);
            txTypeModel.Text = m_imo.TypeModel.AsText;
            mltxName.ReadOnly = mltxDescription.ReadOnly = txVersion.ReadOnly = m_imo.IsSealed;
        }

        /// <summary>
        /// Rows start at y = 33 and advance by ref. For the version, the format check runs first
        /// and the save is tried only if that check passes, because &amp;&amp; short-circuits.
        /// </summary>
        private void InitializeComponent()
        {
            txGuid = new TextBox() { Name = "txGuid", ReadOnly = true };
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            txVersion = new TextBox() { Name = "txVersion" };
            mltxDescription = new MultilingualTextBox() { Name = "mltxDescription", Title = "Description", Multiline = true };
            txIsSealed = new TextBox() { Name = "txIsSealed", ReadOnly = true };
            txTypeModel = new TextBox() { Name = "txTypeModel", ReadOnly = true };
            SuspendLayout();
            int y = 33;
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.AddRow(this, "&Version:", txVersion, ref y);
            FormLayout.AddRow(this, "&Description:", mltxDescription, ref y, 60);
            FormLayout.AddRow(this, "GUID:", txGuid, ref y);
            FormLayout.AddRow(this, "Sealed:", txIsSealed, ref y);
            FormLayout.AddRow(this, "Conforms to:", txTypeModel, ref y);
            mltxName.Validating += (s, e) => e.Cancel = !MaySaveProperty_MultiText(mltxName, m_imo, m_imo.GetType().GetProperty("NameML"));
            mltxDescription.Validating += (s, e) => e.Cancel = !MaySaveProperty_MultiText(mltxDescription, m_imo, m_imo.GetType().GetProperty("DescriptionML"));
            txVersion.Validating += (s, e) => e.Cancel = !(Validator.ValidateFieldVersion("Version", txVersion)
                && MaySaveProperty_VersionInfo(txVersion, m_imo, m_imo.GetType().GetProperty("Version")));
            Name = "UctlEditInstanceModel";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
