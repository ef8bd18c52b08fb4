/*
 * Extends the collection dialog for smart collections with an Edit Filter button that is shown
 * only in Edit mode. Call SetUp before showing the dialog: it runs the base setup and clears the
 * edit-filter flag. Pressing the button closes the dialog with OK and sets the flag, so the caller
 * can tell a plain OK from a request to edit the filter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    internal class DlgSmartCollection: DlgCollection
    {
        private IContainer components = null;
        private Button buEditFilter;

        public DlgSmartCollection()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedCorpus lcor, DialogMode dmo, SmartCollection scol)
        {
            base.SetUp(lcor, dmo, scol);
            buEditFilter.Visible = dmo == DialogMode.Edit;
            Data_EditFilter = false;
        }

        internal bool Data_EditFilter
        {
            get;
            private set;
        }

        /// <summary>
        /// If ValidateData returns false, the dialog stays open and the flag stays false.
        /// </summary>
        private void buEditFilter_Click(object sender, System.EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            Data_EditFilter = true;
            DialogResult = DialogResult.OK;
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
            buEditFilter = new Button();
            SuspendLayout();
            // 
            // buEditFilter
            // 
            buEditFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buEditFilter.Location = new Point(12, 128);
            buEditFilter.Name = "buEditFilter";
            buEditFilter.Size = new Size(75, 23);
            buEditFilter.TabIndex = 999;
            buEditFilter.Text = "Edit &Filter";
            buEditFilter.UseVisualStyleBackColor = true;
            buEditFilter.Click += buEditFilter_Click;
            // 
            // DlgSmartCollection
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(520, 163);
            Controls.Add(buEditFilter);
            Name = "DlgSmartCollection";
            Text = "(DlgSmartCollection)";
            Controls.SetChildIndex(buOk, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(txName, 0);
            Controls.SetChildIndex(txDescription, 0);
            Controls.SetChildIndex(buEditFilter, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
