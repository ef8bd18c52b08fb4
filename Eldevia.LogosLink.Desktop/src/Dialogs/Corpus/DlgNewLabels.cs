/*
 * Dialog that collects new label names for a loaded corpus, one per line. SetUp hands the corpus
 * to the base dialog, ValidateData checks the names box line by line once the base checks pass,
 * and Data_Names returns the cleaned names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    internal class DlgNewLabels: DlgNewCorpusElement
    {
        private IContainer components = null;

        private Label label1;
        private TextBox txNames;

        public DlgNewLabels()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedCorpus lcor)
        {
            base.SetUp(lcor);
        }

        internal IEnumerable<string> Data_Names
        {
            get
            {
                // Blank lines and padding are dropped and repeats collapse, so " a \r\n\r\na\r\nb"
                // yields "a", "b". Distinct uses the default string comparer, so "A" and "a" both
                // stay.
                return txNames.Text.Trim().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0).Distinct();
            }
        }

        /// <summary>
        /// Returns false at the first failed check, so the names box is looked at only when the
        /// base dialog's own checks pass.
        /// </summary>
        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!txNames.ValidateTextBoxLines("Names", false, 1, 128, 1, int.MaxValue))
            {
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inherited buttons sit at y 182 below the names box. Each SetChildIndex to 0 moves a
        /// control to the front, so txNames, moved last, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            txNames = new TextBox();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Location = new Point(297, 182);
            // 
            // buCreateAndEdit
            // 
            buCreateAndEdit.Location = new Point(196, 182);
            // 
            // buCreate
            // 
            buCreate.Location = new Point(115, 182);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(115, 15);
            label1.TabIndex = 0;
            label1.Text = "&Names, one per line:";
            // 
            // txNames
            // 
            txNames.AcceptsReturn = true;
            txNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txNames.Location = new Point(12, 27);
            txNames.Multiline = true;
            txNames.Name = "txNames";
            txNames.ScrollBars = ScrollBars.Vertical;
            txNames.Size = new Size(360, 139);
            txNames.TabIndex = 1;
            // 
            // DlgNewLabels
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 217);
            Controls.Add(txNames);
            Controls.Add(label1);
            Name = "DlgNewLabels";
            Text = "Add New Labels";
            Controls.SetChildIndex(buCreateAndEdit, 0);
            Controls.SetChildIndex(buCreate, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(txNames, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
