using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet
{
    /// <summary>
    /// Adds no controls of its own. It only types the question page to a TextQuestion.
    /// </summary>
    internal class PageTextQuestionProperties: PageQuestionProperties
    {
        public PageTextQuestionProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// TextQuestion is assigned before base.SetUp so that the Question override already
        /// returns it while the base setup runs.
        /// </summary>
        internal void SetUp(LoadedQuestionSet lqst, TextQuestion tqu)
        {
            TextQuestion = tqu;
            base.SetUp(lqst, tqu);
        }

        internal TextQuestion? TextQuestion { get; private set; }

        protected internal override Question? Question => TextQuestion;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PageTextQuestionProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PageTextQuestionProperties";
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
    }
}
