/*
 * Property page for an AgentQuestion that adds an "Allow multiple" checkbox to the shared question
 * page. SetUp records the typed question and then passes it to the base setup. ShowData fills the
 * checkbox before the base display, and leaving the checkbox writes its value back to the question
 * through UiUtils.SetProperty with the loaded question set.
 */
using System.ComponentModel;

using DevExpress.XtraSplashScreen;

using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet
{
    internal class PageAgentQuestionProperties: PageQuestionProperties
    {
        public PageAgentQuestionProperties()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedQuestionSet lqst, AgentQuestion aqu)
        {
            // Assigned before base.SetUp so the overridden Question property already returns this
            // question while the base setup runs.
            AgentQuestion = aqu;
            base.SetUp(lqst, aqu);
        }

        internal AgentQuestion? AgentQuestion { get; private set; }

        /// <summary>
        /// Stays null until SetUp has been called.
        /// </summary>
        protected internal override Question? Question => AgentQuestion;

        protected internal override void ShowData()
        {
            // Once the question has a Response, the checkbox is locked so AllowsMultiple can no
            // longer be changed.
            chkAllowsMultiple.Enabled = Question!.Response == null;

            chkAllowsMultiple.Checked = AgentQuestion!.AllowsMultiple;

            base.ShowData();
        }

        private void chkAllowsMultiple_Validating(object sender, CancelEventArgs e)
        {
            // Setting e.Cancel when SetProperty returns false keeps focus on the checkbox until a
            // value is accepted.
            e.Cancel = !UiUtils.SetProperty(AgentQuestion!,
                "AllowsMultiple", chkAllowsMultiple.Checked, "Allows Multiple",
                chkAllowsMultiple, m_lqst);
        }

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
            this.chkAllowsMultiple = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splMain
            // 
            this.splMain.Location = new System.Drawing.Point(3, 219);
            this.splMain.Size = new System.Drawing.Size(1017, 546);
            this.splMain.TabIndex = 15;
            // 
            // chkAllowsMultiple
            // 
            this.chkAllowsMultiple.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAllowsMultiple.Location = new System.Drawing.Point(3, 185);
            this.chkAllowsMultiple.Name = "chkAllowsMultiple";
            this.chkAllowsMultiple.Size = new System.Drawing.Size(112, 19);
            this.chkAllowsMultiple.TabIndex = 14;
            this.chkAllowsMultiple.Text = "Allow &multiple:";
            this.chkAllowsMultiple.UseVisualStyleBackColor = true;
            this.chkAllowsMultiple.Validating += new System.ComponentModel.CancelEventHandler(this.chkAllowsMultiple_Validating);
            // 
            // PageAgentQuestionProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkAllowsMultiple);
            this.Name = "PageAgentQuestionProperties";
            // 
            // (reordered)
            // 
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.splMain, 0);
            this.Controls.SetChildIndex(this.chkAllowsMultiple, 0);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkAllowsMultiple;
    }
}
