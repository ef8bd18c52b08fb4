/*
 * Dialog for creating or editing a random collection. To the base collection dialog's name and
 * description it adds a base collection, a maximum document count and an auto-refresh flag. SetUp
 * fills the base-collection picker with the corpus's persistent collections, ShowData loads the
 * three values from the existing collection in Edit mode, and the Data_ properties read them back.
 * ValidateData adds only the picker check, since the spin box keeps the count between 1 and
 * int.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    internal class DlgRandomCollection: DlgCollection
    {
        private IContainer components = null;

        private Controls.ItemPicker itpkBaseCollection;
        private Label label3;
        private NumericUpDown nudMaxDocumentCount;
        private Label label4;
        private CheckBox chkAutoRefresh;

        public DlgRandomCollection()
        {
            InitializeComponent();
            // The designer leaves the NumericUpDown at its default Maximum of 100. Raising it to
            // int.MaxValue keeps Data_MaxDocumentCount within Int32, with Minimum 1 as the floor.
            nudMaxDocumentCount.Maximum = int.MaxValue;
        }

        internal void SetUp(LoadedCorpus lcor, DialogMode dmo, RandomCollection rcol)
        {
            // Fill the picker before base.SetUp, because ShowData selects the base collection in
            // it. An empty selection shows "(whole corpus)".
            itpkBaseCollection.SetUp(lcor, true, lcor.Corpus.PersistentCollections, null);
            base.SetUp(lcor, dmo, rcol);
        }

        internal Collection Data_BaseCollection
        {
            get
            {
                // With no selection this returns null, meaning the whole corpus.
                return itpkBaseCollection.SelectedItem as Collection;
            }
        }

        internal int Data_MaxDocumentCount
        {
            get
            {
                // The spin box has no decimal places and stays within 1 to int.MaxValue, so the
                // conversion never overflows; a box showing 10 gives 10.
                return Convert.ToInt32(nudMaxDocumentCount.Value);
            }
        }

        internal bool Data_AutoRefresh
        {
            get
            {
                return chkAutoRefresh.Checked;
            }
        }

        protected override void ShowData()
        {
            base.ShowData();
            // In other modes the controls keep their defaults: a count of 10, auto refresh off and
            // the picker as SetUp left it.
            if (m_dmo == DialogMode.Edit)
            {
                // In Edit mode m_col must be a RandomCollection, or this cast throws.
                RandomCollection rcol = (RandomCollection)m_col;
                itpkBaseCollection.SelectedItem = rcol.BaseCollection;
                // Assigning a Value outside Minimum..Maximum throws, so MaxDocumentCount must be
                // at least 1.
                nudMaxDocumentCount.Value = rcol.MaxDocumentCount;
                chkAutoRefresh.Checked = rcol.AutoRefresh;
            }
        }

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!itpkBaseCollection.ValidatePicker("Base Collection", true))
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
        /// Interleaves the new rows with the inherited ones: name at y 12, picker at 41, count at
        /// 67, check box at 96, description at 126, buttons at 211. The count box starts at 10 and
        /// steps by 5, so one click up gives 15.
        /// </summary>
        private void InitializeComponent()
        {
            itpkBaseCollection = new Controls.ItemPicker();
            label3 = new Label();
            nudMaxDocumentCount = new NumericUpDown();
            label4 = new Label();
            chkAutoRefresh = new CheckBox();
            ((ISupportInitialize)itpkBaseCollection.Properties).BeginInit();
            ((ISupportInitialize)nudMaxDocumentCount).BeginInit();
            SuspendLayout();
            // 
            // txDescription
            // 
            txDescription.Location = new Point(143, 126);
            txDescription.Size = new Size(365, 69);
            // 
            // label2
            // 
            label2.Location = new Point(12, 129);
            // 
            // buCancel
            // 
            buCancel.Location = new Point(433, 211);
            // 
            // buOk
            // 
            buOk.Location = new Point(352, 211);
            // 
            // txName
            // 
            txName.Location = new Point(143, 12);
            txName.Size = new Size(365, 23);
            // 
            // itpkBaseCollection
            // 
            itpkBaseCollection.Location = new Point(143, 41);
            itpkBaseCollection.Name = "itpkBaseCollection";
            itpkBaseCollection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkBaseCollection.Properties.NullText = "(whole corpus)";
            itpkBaseCollection.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            itpkBaseCollection.Size = new Size(365, 20);
            itpkBaseCollection.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 43);
            label3.Name = "label3";
            label3.Size = new Size(125, 15);
            label3.TabIndex = 2;
            label3.Text = "&Take documents from:";
            // 
            // nudMaxDocumentCount
            // 
            nudMaxDocumentCount.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            nudMaxDocumentCount.Location = new Point(143, 67);
            nudMaxDocumentCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMaxDocumentCount.Name = "nudMaxDocumentCount";
            nudMaxDocumentCount.Size = new Size(55, 23);
            nudMaxDocumentCount.TabIndex = 5;
            nudMaxDocumentCount.TextAlign = HorizontalAlignment.Right;
            nudMaxDocumentCount.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 69);
            label4.Name = "label4";
            label4.Size = new Size(96, 15);
            label4.TabIndex = 4;
            label4.Text = "&Max documents:";
            // 
            // chkAutoRefresh
            // 
            chkAutoRefresh.CheckAlign = ContentAlignment.MiddleRight;
            chkAutoRefresh.Location = new Point(12, 96);
            chkAutoRefresh.Name = "chkAutoRefresh";
            chkAutoRefresh.Size = new Size(145, 24);
            chkAutoRefresh.TabIndex = 6;
            chkAutoRefresh.Text = "&Auto refresh:";
            chkAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // DlgRandomCollection
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(520, 246);
            Controls.Add(chkAutoRefresh);
            Controls.Add(nudMaxDocumentCount);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(itpkBaseCollection);
            Name = "DlgRandomCollection";
            Text = "(DlgRandomCollection)";
            Controls.SetChildIndex(txName, 0);
            Controls.SetChildIndex(buOk, 0);
            Controls.SetChildIndex(buCancel, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(txDescription, 0);
            Controls.SetChildIndex(itpkBaseCollection, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(nudMaxDocumentCount, 0);
            Controls.SetChildIndex(chkAutoRefresh, 0);
            ((ISupportInitialize)itpkBaseCollection.Properties).EndInit();
            ((ISupportInitialize)nudMaxDocumentCount).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
