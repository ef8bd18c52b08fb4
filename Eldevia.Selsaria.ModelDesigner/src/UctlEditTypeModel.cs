/*
 * Shows a type model on a page built by hand rather than from field declarations.
 * InitializeComponent creates and lays out the controls and hooks saving for the name, description
 * and version. ShowData copies the model's values into them each time. The two aspect links raise
 * NavigateToClass for the subjective and temporal aspect classes. SetUp must be called before the
 * page is shown, since ShowData and every handler read m_tmo.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of a type model: name, version and description, which can be edited, and
    /// its identity, base model and aspect classes.
    /// </summary>
    internal class UctlEditTypeModel : UctlPageBase
    {
        private TypeModel m_tmo;

        private TextBox txGuid;
        private MultilingualTextBox mltxName;
        private TextBox txVersion;
        private MultilingualTextBox mltxDescription;
        private TextBox txIsSealed;
        private TextBox txBaseModel;
        private LinkTextBox lktxSubjectiveAspect;
        private LinkTextBox lktxTemporalAspect;

        internal UctlEditTypeModel()
        {
            InitializeComponent();
            // A model is deleted by closing its window, not from this page.
            tstsepOne.Visible = false;
            tstbuDelete.Visible = false;
        }

        internal void SetUp(TypeModel tmo)
        {
            // Stored first, because ShowData below reads it.
            m_tmo = tmo;
            base.SetUp(tmo);
            ShowData();
        }

        internal event ModelPartEventHandler NavigateToClass;

        protected internal override object EditedEntity => m_tmo;

        protected override string HelpTag => "TypeModel";

        protected internal override void ReloadData()
        {
            // Reloading repeats SetUp with the same model, refreshing every control.
            SetUp(m_tmo);
        }

        protected internal override void ShowData()
        {
            base.ShowData();
            txGuid.Text = m_tmo.Guid;
            mltxName.SetUp(m_tmo, m_tmo.NameML);
            txVersion.Text = m_tmo.Version.AsText;
            mltxDescription.SetUp(m_tmo, m_tmo.DescriptionML);
            txIsSealed.Text = UIHelpers.GetBoolAsText(m_tmo.IsSealed);
            // A model without a base shows "(none)".
            txBaseModel.Text = m_tmo.BaseTypeModel == null ? "(none)" : m_tmo.BaseTypeModel.AsText;
            ShowLink(lktxSubjectiveAspect, m_tmo.SubjectiveAspect);
            ShowLink(lktxTemporalAspect, m_tmo.TemporalAspect);
            // Only these three can be edited, and only while the model is not sealed; the other
            // text boxes are created read-only.
            mltxName.ReadOnly = mltxDescription.ReadOnly = txVersion.ReadOnly = m_tmo.IsSealed;
        }

        private static void ShowLink(LinkTextBox lktx, Class cl)
        {
            lktx.TextBox.Text = cl == null ? "(none)" : UIHelpers.GetModelElementAsFullText(cl);
            // With no class, the link button cannot be used.
            lktx.CanUseLinkButton = cl != null;
        }

        private void RaiseNavigateToClass(Class cl)
        {
            // An aspect that is not set raises nothing.
            if (cl != null)
                NavigateToClass?.Invoke(this, new ModelPartEventArgs(cl));
        }

        private void InitializeComponent()
        {
            txGuid = new TextBox() { Name = "txGuid", ReadOnly = true };
            mltxName = new MultilingualTextBox() { Name = "mltxName", Title = "Name" };
            txVersion = new TextBox() { Name = "txVersion" };
            mltxDescription = new MultilingualTextBox() { Name = "mltxDescription", Title = "Description", Multiline = true };
            txIsSealed = new TextBox() { Name = "txIsSealed", ReadOnly = true };
            txBaseModel = new TextBox() { Name = "txBaseModel", ReadOnly = true };
            lktxSubjectiveAspect = new LinkTextBox() { Name = "lktxSubjectiveAspect" };
            lktxTemporalAspect = new LinkTextBox() { Name = "lktxTemporalAspect" };
            SuspendLayout();
            int y = 33;
            FormLayout.AddRow(this, "&Name:", mltxName, ref y);
            FormLayout.AddRow(this, "&Version:", txVersion, ref y);
            FormLayout.AddRow(this, "&Description:", mltxDescription, ref y, 60);
            FormLayout.AddRow(this, "GUID:", txGuid, ref y);
            FormLayout.AddRow(this, "Sealed:", txIsSealed, ref y);
            FormLayout.AddRow(this, "Base model:", txBaseModel, ref y);
            FormLayout.AddRow(this, "Subjective aspect:", lktxSubjectiveAspect, ref y);
            FormLayout.AddRow(this, "Temporal aspect:", lktxTemporalAspect, ref y);
            lktxSubjectiveAspect.TextBox.ReadOnly = lktxTemporalAspect.TextBox.ReadOnly = true;
            mltxName.Validating += (s, e) => e.Cancel = !MaySaveProperty_MultiText(mltxName, m_tmo, m_tmo.GetType().GetProperty("NameML"));
            mltxDescription.Validating += (s, e) => e.Cancel = !MaySaveProperty_MultiText(mltxDescription, m_tmo, m_tmo.GetType().GetProperty("DescriptionML"));
            txVersion.Validating += (s, e) => e.Cancel = !(Validator.ValidateFieldVersion("Version", txVersion)
                && MaySaveProperty_VersionInfo(txVersion, m_tmo, m_tmo.GetType().GetProperty("Version")));
            lktxSubjectiveAspect.LinkClick += (s, e) => RaiseNavigateToClass(m_tmo.SubjectiveAspect);
            lktxTemporalAspect.LinkClick += (s, e) => RaiseNavigateToClass(m_tmo.TemporalAspect);
            Name = "UctlEditTypeModel";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
