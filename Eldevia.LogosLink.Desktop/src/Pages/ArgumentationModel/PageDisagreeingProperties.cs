/*
 * Shows a disagreeing's content conflict as a navigable field and lets its type be chosen from an
 * enum combo box, on top of the shared transition-anchored illocutionary force page. SetUp stores
 * the element, fills the combo box and then runs the base set-up. ShowData fills both fields
 * before the base fills its own. Only the type is written back, when the combo box validates. The
 * content conflict can be opened from here but not changed.
 */
using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    /// <summary>
    /// Page for displaying and editing the properties of disagreeing: its anchor transition, the
    /// conflict it contains and its type.
    /// </summary>
    internal partial class PageDisagreeingProperties : PageTransitionAnchoredIllocutionaryForceProperties
    {
        public PageDisagreeingProperties()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedArgumentationModel larm, Disagreeing dg)
        {
            // Disagreeing is assigned before the base setup, so the
            // TransitionAnchoredIllocutionaryForce override returns it from the start.
            Disagreeing = dg;
            // The combo box must be filled with the enum items before ShowData selects
            // Disagreeing.Type.
            wecbType.SetUp(BetterEnums.DisagreeingTypeEnum, Properties.Resources.DK_ar_DisagreeingType);
            base.SetUp(larm, dg);
        }

        /// <summary>
        /// default! silences the null warning. The property gets a real value only in SetUp, so
        /// members that read it need SetUp to have run first.
        /// </summary>
        internal Disagreeing Disagreeing { get; private set; } = default!;

        // PRIVATE
        protected internal override TransitionAnchoredIllocutionaryForce TransitionAnchoredIllocutionaryForce => Disagreeing;

        protected internal override void ShowData()
        {
            dnContentConflict.Text = m_larm.ArgumentationModelElementToDisplay(Disagreeing.Content);
            wecbType.SelectedEnumItem = Disagreeing.Type;
            base.ShowData();
        }

        /// <summary>
        /// Navigation opens the conflict held in Content, in this page's panel.
        /// </summary>
        private void dnContentConflict_NavRequested(object sender, EventArgs e) => RaiseNavRequested(Disagreeing.Content, Panel);

        private void wecbType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps focus in the combo box when the value is not accepted. An accepted
            // change refreshes the element's tree node.
            e.Cancel = !UiUtils.SetProperty(Disagreeing, nameof(Disagreeing.Type), wecbType.SelectedEnumItem, nameof(Disagreeing.Type), wecbType,
                m_larm, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Controls.WizardEnumComboBox wecbType;
        private System.Windows.Forms.Label label3;
        private Basics.WinForms.Controls.DisplayNav dnContentConflict;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Tab indices start at 6 and pair the Content conflict and Type labels with their fields,
        /// so each mnemonic moves focus to its field.
        /// </summary>
        private void InitializeComponent()
        {
            wecbType = new Eldevia.LogosLink.Desktop.Controls.WizardEnumComboBox();
            label3 = new System.Windows.Forms.Label();
            dnContentConflict = new Basics.WinForms.Controls.DisplayNav();
            label4 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // wecbType
            // 
            wecbType.Location = new System.Drawing.Point(121, 115);
            wecbType.Name = "wecbType";
            wecbType.Size = new System.Drawing.Size(150, 23);
            wecbType.TabIndex = 9;
            wecbType.Validating += wecbType_Validating;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 118);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(34, 15);
            label3.TabIndex = 8;
            label3.Text = "Typ&e:";
            // 
            // dnContentConflict
            // 
            dnContentConflict.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dnContentConflict.Location = new System.Drawing.Point(121, 86);
            dnContentConflict.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dnContentConflict.Name = "dnContentConflict";
            dnContentConflict.Size = new System.Drawing.Size(899, 23);
            dnContentConflict.TabIndex = 7;
            dnContentConflict.NavRequested += dnContentConflict_NavRequested;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 89);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(95, 15);
            label4.TabIndex = 6;
            label4.Text = "&Content conflict:";
            // 
            // PageDisagreeingProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dnContentConflict);
            Controls.Add(label4);
            Controls.Add(wecbType);
            Controls.Add(label3);
            Name = "PageDisagreeingProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(wecbType, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(dnContentConflict, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
