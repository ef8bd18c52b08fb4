/*
 * Adds a challenging with only the base dialog's anchor and content fields, resized to fit them.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using System.Windows.Forms;

    using Eldevia.LogosLink.ArgumentationEngine;

    /// <summary>
    /// Adds a challenging anchored on a locution; it has no fields beyond the anchor and content of the
    /// base dialog.
    /// </summary>
    internal class DlgNewChallenging : DlgNewLocutionAnchoredIllocutionaryForce
    {
        public DlgNewChallenging()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the base SetUp with new and passes through the same nullable anchor and content.
        /// </summary>
        internal new void SetUp(LoadedArgumentationModel larm, Locution? locAnchor, Proposition? propContent)
        {
            base.SetUp(larm, locAnchor, propContent);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new System.Drawing.Point(439, 78);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new System.Drawing.Point(338, 78);
            // 
            // buCreate
            // 
            this.buCreate.Location = new System.Drawing.Point(257, 78);
            // 
            // DlgNewChallenging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 113);
            this.Name = "DlgNewChallenging";
            this.Text = "Add New Challenging";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
