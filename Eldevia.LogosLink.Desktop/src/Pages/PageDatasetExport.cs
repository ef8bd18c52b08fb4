/*
 * Shows a WinForms page whose bold label names the dataset kind being exported. Derived pages must
 * override DatasetKind and LoadedDataset, because the base getters throw. Call SetUp after
 * construction to replace the placeholder title.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages
{
    internal class PageDatasetExport : PageDatasetOperation
    {
        private IContainer components;
        private Label laTitle;

        public PageDatasetExport()
        {
            InitializeComponent();
        }



        internal virtual void SetUp()
        {
            // Reads DatasetKind, so calling this on an instance that does not override it throws.
            this.laTitle.Text = "Export Data from " + Common.BetterEnums.DatasetKindEnum.AllItems[this.DatasetKind].Text;
        }



        internal virtual Common.DatasetKind DatasetKind
        {
            get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
        }

        protected virtual LoadedDataset LoadedDataset
        {
            get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
        }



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
            this.laTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // laTitle
            this.laTitle.AutoSize = true;
            this.laTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.laTitle.Location = new System.Drawing.Point(33, 6);
            this.laTitle.Name = "laTitle";
            this.laTitle.Size = new System.Drawing.Size(49, 15);
            this.laTitle.TabIndex = 0;
            this.laTitle.Text = "(laTitle)";
            // PageDatasetExport
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laTitle);
            this.Name = "PageDatasetExport";
            this.Padding = new System.Windows.Forms.Padding(30, 6, 6, 6);
            this.Size = new System.Drawing.Size(400, 250);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
