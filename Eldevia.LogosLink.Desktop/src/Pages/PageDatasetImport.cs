/*
 * A header page for importing data of one dataset kind. Subclasses supply DatasetKind and
 * LoadedDataset. SetUp builds the bold title from the kind's display text.
 */
using Eldevia.LogosLink.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages
{
    internal class PageDatasetImport : PageDatasetOperation
    {
        private IContainer components;
        private Label laTitle;

        /////////////
        // Creation
        /////////////
        
        #region Creation

        public PageDatasetImport()
        {
            InitializeComponent();
        }

        #endregion
        #region Setting up

        internal virtual void SetUp()
        {
            // This reads DatasetKind, which throws in this class, so SetUp works only on a
            // subclass that overrides it. The kind indexes BetterEnums.DatasetKindEnum.AllItems to
            // get its display text, for example "Import Data to " followed by that text.
            laTitle.Text = "Import Data to " + BetterEnums.DatasetKindEnum.AllItems[DatasetKind].Text;
        }
        
        internal virtual DatasetKind DatasetKind 
        {
            // This class has no kind of its own, so any read that is not overridden fails at once.
            get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
        }

        protected virtual LoadedDataset LoadedDataset
        {
            get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
        }

        #endregion
        #region System stuff

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.laTitle = new Label();
            this.SuspendLayout();
            // 
            // laTitle
            // 
            this.laTitle.AutoSize = true;
            this.laTitle.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            this.laTitle.Location = new Point(33, 6);
            this.laTitle.Name = "laTitle";
            this.laTitle.Size = new Size(49, 15);
            this.laTitle.TabIndex = 0;
            this.laTitle.Text = "(laTitle)";
            // 
            // PageDatasetImport
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.laTitle);
            this.Name = "PageDatasetImport";
            this.Padding = new Padding(30, 6, 6, 6);
            this.Size = new Size(400, 250);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
