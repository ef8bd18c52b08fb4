/*
 * Property page for an ItemisedQuestion that adds no controls of its own. It only stores the typed
 * question and exposes it through the Question override, so the shared base page can display it.
 */
using DevExpress.XtraSplashScreen;

using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet
{
    internal class PageItemisedQuestionProperties: PageQuestionProperties
    {
        public PageItemisedQuestionProperties()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedQuestionSet lqst, ItemisedQuestion iqu)
        {
            // Set before base.SetUp so the Question override returns this question during the base
            // setup.
            ItemisedQuestion = iqu;
            base.SetUp(lqst, iqu);
        }

        internal ItemisedQuestion? ItemisedQuestion { get; private set; }

        /// <summary>
        /// Returns null until SetUp has been called.
        /// </summary>
        protected internal override Question? Question => ItemisedQuestion;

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
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PageItemisedQuestionProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PageItemisedQuestionProperties";
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
    }
}
