/*
 * Builds a new rephrase from user choices: a source proposition, a target proposition, a rephrase
 * type, a force kind limited to Agreeing or Restating, and an anchor transition. SetUp fills the
 * pickers in a fixed order and then runs the inference methods. These change a selection only when
 * a rule matches, so other choices survive. After that, three handlers keep the fields in step: a
 * new source rebuilds the target list and re-infers the anchor, a new target re-infers the type
 * and anchor, and a type change re-derives the force kind. Callers read the Data_ properties once
 * ValidateData has passed.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using DevExpress.XtraEditors;
    using Eldevia.Basics.DataProcessing;
    using Eldevia.Basics.WinForms.Controls;
    using Eldevia.LogosLink.ArgumentationEngine;
    using Eldevia.LogosLink.Common;
    using Eldevia.LogosLink.Desktop.Controls;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Creates a rephrase from a source proposition to a different target. It guesses the type, the
    /// illocutionary force kind and the anchor transition from the model, and the user can still
    /// change them.
    /// </summary>
    internal class DlgNewRephrase : DlgNewArgumentationModelElement
    {
        //---------------------------------------------------------------

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Target picker; a change to it reruns type and anchor inference through its
        /// EditValueChanged handler.
        /// </summary>
        private ItemPicker itpkTargetProposition;
        private ItemPicker itpkSourceProposition;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Type combo; its SelectedIndexChanged handler is attached in the constructor rather than
        /// in InitializeComponent.
        /// </summary>
        private WizardEnumComboBox wecbType;
        private Label label3;
        private EnumComboBox ecbIllocutionaryForceKind;
        private Label label4;
        /// <summary>
        /// Anchor picker; it is filled with every transition of the model, starts empty and is not
        /// validated, so it may be left as (none).
        /// </summary>
        private ItemPicker itpkAnchorTransition;
        private Label label5;

        //---------------------------------------------------------------

        public DlgNewRephrase()
        {
            // InitializeComponent must run first so that wecbType exists before the handler is
            // attached.
            InitializeComponent();
            // A type change, whether made by the user or by inference, re-derives the force kind.
            wecbType.SelectedIndexChanged += new System.EventHandler(wecbType_SelectedIndexChanged);
        }

        //---------------------------------------------------------------

        internal void SetUp(LoadedArgumentationModel larm, Proposition propSource, Proposition propTarget)
        {
            // Later steps read m_larm rather than the larm argument, so this set-up call comes
            // before them.
            SetUp(larm);

            // Fill the source picker before building the target list, because the target filter
            // excludes the selected source.
            itpkSourceProposition.SetUp(larm, false, larm.ArgumentationModel.Propositions, propSource);

            // If filling the type combo raises its change event, the handler runs while the
            // force-kind combo is still empty, and the item-count check in
            // InferIllocutionaryForceKind absorbs that.
            wecbType.SetUp<RephraseType>(ArgumentationEngine.BetterEnums.RephraseTypeEnum, Properties.Resources.DK_ar_RephraseType);

            // The filter here is the same as in LoadTargetPropositions; the null initial selection
            // is replaced right after by the requested target.
            itpkTargetProposition.SetUp(m_larm, false, m_larm.ArgumentationModel.Propositions.Where(prop => prop != Data_SourceProposition), null);
            // Setting the target here can raise the target picker's change event, and so
            // InferType, before the force-kind combo below is filled. That is why InferType and
            // InferIllocutionaryForceKind check its item count.
            LoadTargetPropositions(propTarget);

            // Only Agreeing and Restating are offered, and Restating is the default.
            ecbIllocutionaryForceKind.SetUp<AddIllocutionaryForceKind>(UiUtils.AddIllocutionaryForceKindEnum, e => (e.Value == AddIllocutionaryForceKind.Agreeing) || (e.Value == AddIllocutionaryForceKind.Restating));
            ecbIllocutionaryForceKind.SelectedEnumItem = AddIllocutionaryForceKind.Restating;

            // Every transition in the model is offered with no initial choice, so the anchor stays
            // empty unless InferAnchorTransition finds one.
            itpkAnchorTransition.SetUp(larm, true, larm.ArgumentationModel.Transitions, null);

            // The anchor is taken from the source. The type is inferred after it, and a type
            // change then re-derives the force kind through the handler.
            InferAnchorTransition();
            InferType();
        }

        //---------------------------------------------------------------

        internal Proposition Data_SourceProposition
        {
            // Null when nothing is picked, which InferType and InferAnchorTransition test before
            // using it.
            get { return (Proposition)itpkSourceProposition.SelectedItem; }
        }

        //---------------------------------------------------------------

        internal Proposition Data_TargetProposition
        {
            get { return (Proposition)itpkTargetProposition.SelectedItem; }
        }

        //---------------------------------------------------------------

        internal RephraseType Data_Type
        {
            // Unboxes the selection, so reading it with nothing selected throws;
            // InferIllocutionaryForceKind reads it whenever the type selection changes.
            get { return (RephraseType)wecbType.SelectedEnumItem; }
        }

        //---------------------------------------------------------------

        internal AddIllocutionaryForceKind Data_IllocutionaryForceKind
        {
            // Also unboxes; SetUp preselects Restating so a value is there, though ValidateData
            // does not check this combo.
            get { return (AddIllocutionaryForceKind)ecbIllocutionaryForceKind.SelectedEnumItem; }
        }

        //---------------------------------------------------------------

        internal Transition Data_AnchorTransition
        {
            // May be null; ValidateData does not require an anchor.
            get { return (Transition)itpkAnchorTransition.SelectedItem; }
        }

        //---------------------------------------------------------------

        private void LoadTargetPropositions(Proposition propTarget)
        {
            // The target filter reads Data_SourceProposition, so the source is never offered as
            // its own target. Callers pass the current target back so it is reselected after the
            // list is rebuilt.
            itpkTargetProposition.Items = m_larm.ArgumentationModel.Propositions.Where(prop => prop != Data_SourceProposition);
            itpkTargetProposition.SelectedItem = propTarget;
        }

        //---------------------------------------------------------------

        private void InferType()
        {
            // With no target, or a target with no incoming force, the current type is kept. If no
            // rule below matches, the type is also left as it was.
            if (Data_TargetProposition?.IncomingIllocutionaryForce == null)
            {
                return;
            }

            // The cases test the runtime type of the incoming force; any other force falls through
            // to the speaker and content rules.
            switch (Data_TargetProposition.IncomingIllocutionaryForce)
            {
                // A questioned or challenged target makes the rephrase an answer, whatever the
                // source is.
                case Questioning:
                case Challenging:
                    wecbType.SelectedEnumItem = RephraseType.Answer;
                    return;
            }

            // A missing source stops only the remaining rules; the Answer rule above needs just
            // the target.
            if (Data_SourceProposition == null)
            {
                return;
            }

            // Different speakers with equal content means agreement. The force kind is set here
            // too, not only through the type-change handler.
            if (Data_SourceProposition.Speaker != Data_TargetProposition.Speaker && Data_SourceProposition.Content == Data_TargetProposition.Content)
            {
                wecbType.SelectedEnumItem = RephraseType.Agreement;
                if (ecbIllocutionaryForceKind.Items.Count > 0)
                {
                    ecbIllocutionaryForceKind.SelectedEnumItem = AddIllocutionaryForceKind.Agreeing;
                }
                return;
            }

            // Rules run in priority order, Answer, then Agreement, then Repetition, and the first
            // match returns. Repetition needs both propositions to have locutions, because it
            // compares their texts.
            if (Data_SourceProposition.AssociatedLocution is not null && Data_TargetProposition.AssociatedLocution is not null)
            {
                // Near-identical locution texts count as repetition. This uses Jaro-Winkler with
                // prefix scale 0.1 and a 0.9 cutoff. For example, "MARTHA" against "MARHTA" scores
                // about 0.961 and qualifies, and identical texts score 1.0.
                if (StringProcessor.CalculateJaroWinklerSimilarity(Data_SourceProposition.AssociatedLocution.Content, Data_TargetProposition.AssociatedLocution.Content, 0.1) >= 0.9)
                {
                    wecbType.SelectedEnumItem = RephraseType.Repetition;
                    return;
                }
            }
        }

        //---------------------------------------------------------------

        private void InferAnchorTransition()
        {
            // With no source there is nothing to derive the anchor from, so the current one is
            // kept.
            if (Data_SourceProposition == null)
            {
                return;
            }

            // Use the transition into the source's locution. If there is none, the current anchor
            // selection is left unchanged.
            Transition traIncoming = Data_SourceProposition.AssociatedLocution?.IncomingTransition;
            if (traIncoming != null)
            {
                itpkAnchorTransition.SelectedItem = traIncoming;
            }
        }

        //---------------------------------------------------------------

        private void InferIllocutionaryForceKind()
        {
            if (ecbIllocutionaryForceKind.Items.Count == 0)
            {
                return;
            }

            // An Agreement type pairs with the Agreeing force, and every other type pairs with
            // Restating.
            if (Data_Type == RephraseType.Agreement)
            {
                ecbIllocutionaryForceKind.SelectedEnumItem = AddIllocutionaryForceKind.Agreeing;
            }
            else
            {
                ecbIllocutionaryForceKind.SelectedEnumItem = AddIllocutionaryForceKind.Restating;
            }
        }

        //---------------------------------------------------------------

        protected override bool ValidateData()
        {
            // Checks run in the order base, source, target, type, and stop at the first failure,
            // so the user sees one problem at a time.
            if (!base.ValidateData())
            {
                return false;
            }
            // The force kind and the anchor transition are not checked here.
            if (!itpkSourceProposition.ValidatePicker("Source Proposition", false))
            {
                return false;
            }
            if (!itpkTargetProposition.ValidatePicker("Target Proposition", false))
            {
                return false;
            }
            // Once this passes, Data_Type can be read without throwing.
            if (!wecbType.ValidateListControl("Type", false))
            {
                return false;
            }
            return true;
        }

        //---------------------------------------------------------------

        private void itpkSourceProposition_EditValueChanged(object sender, System.EventArgs e)
        {
            // The target list is rebuilt first so that the new source disappears from it.
            LoadTargetPropositions(Data_TargetProposition);
            // If the new source's locution has no incoming transition, the anchor chosen for the
            // previous source stays selected.
            InferAnchorTransition();
        }

        //---------------------------------------------------------------

        private void itpkTargetProposition_EditValueChanged(object sender, System.EventArgs e)
        {
            // Inferring a new type can fire the type handler, which then re-derives the force
            // kind.
            InferType();
            // Only the source feeds this, so it reapplies the source's incoming transition and
            // replaces a hand-picked anchor whenever that transition exists.
            InferAnchorTransition();
        }

        //---------------------------------------------------------------

        private void wecbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            InferIllocutionaryForceKind();
        }

        //---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: components is released only on an explicit Dispose, and
            // only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------

        private void InitializeComponent()
        {
            this.itpkTargetProposition = new ItemPicker();
            this.itpkSourceProposition = new ItemPicker();
            this.label2 = new Label();
            this.label1 = new Label();
            this.wecbType = new WizardEnumComboBox();
            this.label3 = new Label();
            this.ecbIllocutionaryForceKind = new EnumComboBox();
            this.label4 = new Label();
            this.itpkAnchorTransition = new ItemPicker();
            this.label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTargetProposition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSourceProposition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkAnchorTransition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 172);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 172);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 172);
            // 
            // itpkTargetProposition
            // 
            this.itpkTargetProposition.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.itpkTargetProposition.Location = new System.Drawing.Point(124, 38);
            this.itpkTargetProposition.Name = "itpkTargetProposition";
            this.itpkTargetProposition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkTargetProposition.Properties.NullText = "(none)";
            this.itpkTargetProposition.Properties.PopupFilterMode = PopupFilterMode.Contains;
            this.itpkTargetProposition.Size = new System.Drawing.Size(390, 20);
            this.itpkTargetProposition.TabIndex = 3;
            this.itpkTargetProposition.EditValueChanged += new System.EventHandler(this.itpkTargetProposition_EditValueChanged);
            // 
            // itpkSourceProposition
            // 
            this.itpkSourceProposition.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.itpkSourceProposition.Location = new System.Drawing.Point(124, 12);
            this.itpkSourceProposition.Name = "itpkSourceProposition";
            this.itpkSourceProposition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkSourceProposition.Properties.NullText = "(none)";
            this.itpkSourceProposition.Properties.PopupFilterMode = PopupFilterMode.Contains;
            this.itpkSourceProposition.Size = new System.Drawing.Size(390, 20);
            this.itpkSourceProposition.TabIndex = 1;
            this.itpkSourceProposition.EditValueChanged += new System.EventHandler(this.itpkSourceProposition_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Target proposition:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Source proposition:";
            // 
            // wecbType
            // 
            this.wecbType.Location = new System.Drawing.Point(124, 64);
            this.wecbType.Name = "wecbType";
            this.wecbType.Size = new System.Drawing.Size(150, 23);
            this.wecbType.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Typ&e:";
            // 
            // ecbIllocutionaryForceKind
            // 
            this.ecbIllocutionaryForceKind.BackColor = System.Drawing.SystemColors.Window;
            this.ecbIllocutionaryForceKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbIllocutionaryForceKind.FormattingEnabled = true;
            this.ecbIllocutionaryForceKind.Location = new System.Drawing.Point(124, 103);
            this.ecbIllocutionaryForceKind.Name = "ecbIllocutionaryForceKind";
            this.ecbIllocutionaryForceKind.SelectedEnumItem = null;
            this.ecbIllocutionaryForceKind.Size = new System.Drawing.Size(121, 23);
            this.ecbIllocutionaryForceKind.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "&Add:";
            // 
            // itpkAnchorTransition
            // 
            this.itpkAnchorTransition.Location = new System.Drawing.Point(124, 132);
            this.itpkAnchorTransition.Name = "itpkAnchorTransition";
            this.itpkAnchorTransition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkAnchorTransition.Properties.NullText = "(none)";
            this.itpkAnchorTransition.Properties.PopupFilterMode = PopupFilterMode.Contains;
            this.itpkAnchorTransition.Size = new System.Drawing.Size(390, 20);
            this.itpkAnchorTransition.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "...&from:";
            // 
            // DlgNewRephrase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 207);
            this.Controls.Add(this.itpkAnchorTransition);
            this.Controls.Add(this.ecbIllocutionaryForceKind);
            this.Controls.Add(this.wecbType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.itpkTargetProposition);
            this.Controls.Add(this.itpkSourceProposition);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DlgNewRephrase";
            this.Text = "Add New Rephrase";
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.itpkSourceProposition, 0);
            this.Controls.SetChildIndex(this.itpkTargetProposition, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.wecbType, 0);
            this.Controls.SetChildIndex(this.ecbIllocutionaryForceKind, 0);
            this.Controls.SetChildIndex(this.itpkAnchorTransition, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itpkTargetProposition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSourceProposition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkAnchorTransition.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------------------------------------
    }
}
