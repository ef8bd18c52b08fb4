/*
 * Extends the embedded-options dialog with two radio buttons that choose how an agency model's
 * embedded dataset is created. SetUp runs the base setup with the "Create" caption and then
 * decides whether copying is offered, and Data_CreateDatasetOfAgencyModelMode maps the checked
 * button back to the enum.
 */
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;

namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel
{
    /// <summary>
    /// Gets the mode for creating a dataset embedded in an agency model: blank, or copied from the
    /// embedded question set.
    /// </summary>
    internal class DlgGetCreateDatasetOfAgencyModelModeOptions : DlgGetEmbeddedOptions
    {
        private GroupBox grpCreateMode;
        private RadioButton rbCreateBlank;
        private RadioButton rbCreateCopyFromQuestionSet;

        public DlgGetCreateDatasetOfAgencyModelModeOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copying is offered, and preselected, only when the embedded question set holds a
        /// dataset of the kind to create.
        /// </summary>
        internal void SetUp(LoadedAgencyModel laym, string strMessage, DatasetKind dskEmbedded)
        {
            SetUp(laym, strMessage, dskEmbedded, "Create");
            // Only the Context kind can be copied; a missing question set reads as null through
            // the ?. chain, which disables the option.
            rbCreateCopyFromQuestionSet.Enabled = dskEmbedded == DatasetKind.Context && laym.AgencyModel.EmbeddedQuestionSet?.EmbeddedContext != null;
            // Both buttons share the group box, so checking copy unchecks blank; when copy is
            // disabled, blank stays checked as the designer left it.
            rbCreateCopyFromQuestionSet.Checked = rbCreateCopyFromQuestionSet.Enabled;
        }

        internal CreateDatasetOfAgencyModelMode Data_CreateDatasetOfAgencyModelMode
        {
            get
            {
                if (rbCreateBlank.Checked) return CreateDatasetOfAgencyModelMode.Blank;
                if (rbCreateCopyFromQuestionSet.Checked) return CreateDatasetOfAgencyModelMode.CopyFromQuestionSet;
                throw ExceptionUtils.NewInvalidOperationException("No create mode option was checked.");
            }
        }

        private void InitializeComponent()
        {
            this.grpCreateMode = new GroupBox();
            this.rbCreateBlank = new RadioButton();
            this.rbCreateCopyFromQuestionSet = new RadioButton();
            this.grpCreateMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // DlgGetCreateDatasetOfAgencyModelModeOptions
            // 
            this.ClientSize = new Size(384, 168);
            // 
            // grpCreateMode
            // 
            this.grpCreateMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpCreateMode.Controls.Add(this.rbCreateCopyFromQuestionSet);
            this.grpCreateMode.Controls.Add(this.rbCreateBlank);
            this.grpCreateMode.Location = new Point(12, 52);
            this.grpCreateMode.Name = "grpCreateMode";
            this.grpCreateMode.Size = new Size(360, 75);
            this.grpCreateMode.TabIndex = 1;
            this.grpCreateMode.TabStop = false;
            this.grpCreateMode.Text = "Create mode";
            // 
            // rbCreateBlank
            // 
            this.rbCreateBlank.AutoSize = true;
            this.rbCreateBlank.Checked = true;
            this.rbCreateBlank.Location = new Point(6, 22);
            this.rbCreateBlank.Name = "rbCreateBlank";
            this.rbCreateBlank.Size = new Size(91, 19);
            this.rbCreateBlank.TabIndex = 0;
            this.rbCreateBlank.TabStop = true;
            this.rbCreateBlank.Text = "Create &blank";
            this.rbCreateBlank.UseVisualStyleBackColor = true;
            // 
            // rbCreateCopyFromQuestionSet
            // 
            this.rbCreateCopyFromQuestionSet.AutoSize = true;
            this.rbCreateCopyFromQuestionSet.Location = new Point(6, 47);
            this.rbCreateCopyFromQuestionSet.Name = "rbCreateCopyFromQuestionSet";
            this.rbCreateCopyFromQuestionSet.Size = new Size(160, 19);
            this.rbCreateCopyFromQuestionSet.TabIndex = 1;
            this.rbCreateCopyFromQuestionSet.Text = "Copy from &question set";
            this.rbCreateCopyFromQuestionSet.UseVisualStyleBackColor = true;
            // 
            // DlgGetCreateDatasetOfAgencyModelModeOptions
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpCreateMode);
            this.Name = "DlgGetCreateDatasetOfAgencyModelModeOptions";
            this.grpCreateMode.ResumeLayout(false);
            this.grpCreateMode.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
