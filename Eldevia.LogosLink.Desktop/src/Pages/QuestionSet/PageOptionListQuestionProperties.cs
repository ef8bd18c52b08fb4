/*
 * Edits an OptionListQuestion: which option list it uses and whether it allows multiple answers,
 * on top of the shared question fields. SetUp stores the question, fills the picker with the set's
 * option lists and then runs the base setup. ShowData locks both controls once the question has a
 * Response, then shows the current values. Each Validating handler writes its value back through
 * UiUtils.SetProperty and cancels validation on failure.
 */
using System.ComponentModel;

using DevExpress.XtraSplashScreen;

using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet
{
    internal class PageOptionListQuestionProperties: PageQuestionProperties
    {
        public PageOptionListQuestionProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OptionListQuestion is assigned before base.SetUp, which makes the Question override
        /// non-null during the base setup.
        /// </summary>
        internal void SetUp(LoadedQuestionSet lqst, OptionListQuestion olqu)
        {
            OptionListQuestion = olqu;

            // The picker offers every option list in the loaded question set.
            itpkOptionList.SetUp(lqst, false, lqst.QuestionSet.OptionLists, null);

            // Runs after the picker is filled, so the picker already has its items during the base
            // setup.
            base.SetUp(lqst, olqu);
        }

        /// <summary>
        /// Null until SetUp runs. ShowData and the handlers dereference it with !, so SetUp must
        /// come first.
        /// </summary>
        internal OptionListQuestion? OptionListQuestion { get; private set; }

        protected internal override Question? Question => OptionListQuestion;

        protected internal override void ShowData()
        {
            // Once the question has a Response, both the option list and the allows-multiple flag
            // are locked. The picker becomes read-only and the check box is disabled.
            itpkOptionList.ReadOnly = Question!.Response != null;
            // The selection is still set when the picker is read-only, so the locked value is
            // shown.
            itpkOptionList.SelectedItem = OptionListQuestion!.OptionList;

            // This uses the same Response test as the picker, so the two controls always lock
            // together.
            chkAllowsMultiple.Enabled = Question.Response == null;

            chkAllowsMultiple.Checked = OptionListQuestion.AllowsMultiple;

            base.ShowData();
        }

        /// <summary>
        /// If SetProperty fails, validation is cancelled. Focus stays on the picker, and the
        /// question keeps its previous option list.
        /// </summary>
        private void itpkOptionList_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(OptionListQuestion!,
                "OptionList", itpkOptionList.SelectedItem, "Option List",
                itpkOptionList, m_lqst);
        }

        /// <summary>
        /// Same pattern as the picker: on failure the check box keeps focus and AllowsMultiple
        /// keeps its old value.
        /// </summary>
        private void chkAllowsMultiple_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(OptionListQuestion!,
                "AllowsMultiple", chkAllowsMultiple.Checked, "Allows Multiple",
                chkAllowsMultiple, m_lqst);
        }

        /// <summary>
        /// Disposes the designer container before the base page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.itpkOptionList = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.label10 = new System.Windows.Forms.Label();
            this.chkAllowsMultiple = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkOptionList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splMain
            // 
            this.splMain.Location = new System.Drawing.Point(3, 219);
            this.splMain.Size = new System.Drawing.Size(1017, 546);
            this.splMain.TabIndex = 15;
            // 
            // itpkOptionList
            // 
            this.itpkOptionList.Location = new System.Drawing.Point(101, 183);
            this.itpkOptionList.Name = "itpkOptionList";
            this.itpkOptionList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkOptionList.Properties.NullText = "(none)";
            this.itpkOptionList.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkOptionList.Size = new System.Drawing.Size(278, 20);
            this.itpkOptionList.TabIndex = 13;
            this.itpkOptionList.Validating += new System.ComponentModel.CancelEventHandler(this.itpkOptionList_Validating);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 185);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 15);
            this.label10.TabIndex = 12;
            this.label10.Text = "&Option list:";
            // 
            // chkAllowsMultiple
            // 
            this.chkAllowsMultiple.AutoSize = true;
            this.chkAllowsMultiple.Location = new System.Drawing.Point(390, 185);
            this.chkAllowsMultiple.Name = "chkAllowsMultiple";
            this.chkAllowsMultiple.Size = new System.Drawing.Size(103, 19);
            this.chkAllowsMultiple.TabIndex = 14;
            this.chkAllowsMultiple.Text = "Allow &multiple";
            this.chkAllowsMultiple.UseVisualStyleBackColor = true;
            this.chkAllowsMultiple.Validating += new System.ComponentModel.CancelEventHandler(this.chkAllowsMultiple_Validating);
            // 
            // PageOptionListQuestionProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkAllowsMultiple);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.itpkOptionList);
            this.Name = "PageOptionListQuestionProperties";
            // 
            // (reordered)
            //
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.splMain, 0);
            this.Controls.SetChildIndex(this.itpkOptionList, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.chkAllowsMultiple, 0);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itpkOptionList.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Offers only the option lists that SetUp passes in from the loaded question set.
        /// </summary>
        private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkOptionList;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkAllowsMultiple;
    }
}
