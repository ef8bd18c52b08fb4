/*
 * Dialog that collects new topic names, one per line, and an optional parent topic from the loaded
 * corpus. After SetUp, callers read the choices through Data_ParentTopic and Data_Names.
 * ValidateData checks the base rules, then the parent picker, then the names box, and returns
 * false at the first failure.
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
    internal class DlgNewTopics: DlgNewCorpusElement
    {
        private IContainer components = null;
        private TextBox txNames;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Its NullText "(none)" is what shows when no parent is chosen, and its popup filters
        /// items by substring.
        /// </summary>
        private Controls.ItemPicker itpkParent;

        public DlgNewTopics()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedCorpus lcor, Topic toParent)
        {
            // Base setup runs first, then the picker offers every topic in the corpus with
            // toParent preselected.
            SetUp(lcor);
            itpkParent.SetUp(lcor, true, lcor.Corpus.AllTopics, toParent);
        }

        internal Topic Data_ParentTopic
        {
            get
            {
                // A "(none)" selection casts to null, meaning the new topics get no parent.
                return (Topic)itpkParent.SelectedItem;
            }
        }

        internal IEnumerable<string> Data_Names
        {
            get
            {
                // Same parsing as the labels dialog: lines are trimmed, blank lines skipped and
                // duplicates merged.
                return txNames.Text.Trim().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0).Distinct();
            }
        }

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkParent.ValidatePicker("Parent Folder", true))
            {
                return false;
            }
            if (!txNames.ValidateTextBoxLines("Names", false, 1, 128, 1, int.MaxValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Focus goes to the names box on show, although the parent picker comes first in tab
        /// order.
        /// </summary>
        private void DlgNewTopics_Shown(object sender, EventArgs e)
        {
            txNames.Focus();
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
        /// Stacks the parent picker at y 27 above the names box at y 74 and moves the inherited
        /// buttons to y 229. Tab order runs label2, picker, label1, names box. The picker's
        /// properties are set between BeginInit and EndInit, and the Shown handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            txNames = new TextBox();
            label1 = new Label();
            label2 = new Label();
            itpkParent = new Controls.ItemPicker();
            ((ISupportInitialize)itpkParent.Properties).BeginInit();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Location = new Point(297, 229);
            // 
            // buCreateAndEdit
            // 
            buCreateAndEdit.Location = new Point(196, 229);
            // 
            // buCreate
            // 
            buCreate.Location = new Point(115, 229);
            // 
            // txNames
            // 
            txNames.AcceptsReturn = true;
            txNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txNames.Location = new Point(12, 74);
            txNames.Multiline = true;
            txNames.Name = "txNames";
            txNames.ScrollBars = ScrollBars.Vertical;
            txNames.Size = new Size(360, 139);
            txNames.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 56);
            label1.Name = "label1";
            label1.Size = new Size(115, 15);
            label1.TabIndex = 2;
            label1.Text = "&Names, one per line:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 9);
            label2.Name = "label2";
            label2.Size = new Size(74, 15);
            label2.TabIndex = 0;
            label2.Text = "&Parent topic:";
            // 
            // itpkParent
            // 
            itpkParent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            itpkParent.Location = new Point(12, 27);
            itpkParent.Name = "itpkParent";
            itpkParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkParent.Properties.NullText = "(none)";
            itpkParent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkParent.Size = new Size(360, 20);
            itpkParent.TabIndex = 1;
            // 
            // DlgNewTopics
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 264);
            Controls.Add(itpkParent);
            Controls.Add(txNames);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "DlgNewTopics";
            Text = "Add New Topics";
            Shown += DlgNewTopics_Shown;
            Controls.SetChildIndex(buCreateAndEdit, 0);
            Controls.SetChildIndex(buCreate, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(txNames, 0);
            Controls.SetChildIndex(itpkParent, 0);
            ((ISupportInitialize)itpkParent.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
