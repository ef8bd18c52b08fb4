/*
 * Extends the common new-question dialog with one checkbox, which the caller reads through
 * Data_AllowMultiple. The inherited buttons are moved down to make room for it.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    /// <summary>
    /// Adds an agent question, answered with agents of the context; it may allow several agents.
    /// </summary>
    internal class DlgNewAgentQuestion : DlgNewQuestion
    {
        private CheckBox chkAllowMultiple;

        public DlgNewAgentQuestion()
        {
            InitializeComponent();
        }

        internal bool Data_AllowMultiple => chkAllowMultiple.Checked;

        private void InitializeComponent()
        {
            this.chkAllowMultiple = new CheckBox();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(439, 174);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(338, 174);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(257, 174);
            // 
            // chkAllowMultiple
            // 
            this.chkAllowMultiple.AutoSize = true;
            this.chkAllowMultiple.Location = new Point(100, 142);
            this.chkAllowMultiple.Name = "chkAllowMultiple";
            this.chkAllowMultiple.Size = new Size(159, 19);
            this.chkAllowMultiple.TabIndex = 6;
            this.chkAllowMultiple.Text = "Allow &multiple agents";
            this.chkAllowMultiple.UseVisualStyleBackColor = true;
            // 
            // DlgNewAgentQuestion
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 209);
            this.Controls.Add(this.chkAllowMultiple);
            this.Name = "DlgNewAgentQuestion";
            this.Text = "Add New Agent Question";
            this.Controls.SetChildIndex(this.chkAllowMultiple, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
