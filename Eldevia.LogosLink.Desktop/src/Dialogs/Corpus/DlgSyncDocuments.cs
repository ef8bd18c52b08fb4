/*
 * Shows a CorpusSyncOptionsEditor for choosing how documents are synced with a loaded corpus.
 * SetUp passes the editor the corpus and a new default CorpusSyncOptions, so call it before
 * showing the dialog. After OK, the caller reads the chosen options through
 * Data_CorpusSyncOptions, which forwards to the editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    internal class DlgSyncDocuments: Form
    {
        private IContainer components = null;

        private Button buCancel;
        private Button buOk;
        private CorpusSyncOptionsEditor csopedOptions;

        public DlgSyncDocuments()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedCorpus lcor)
        {
            csopedOptions.SetUp(lcor, new CorpusSyncOptions());
        }

        internal CorpusSyncOptions Data_CorpusSyncOptions
        {
            get
            {
                return csopedOptions.Data_CorpusSyncOptions;
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, while Cancel closes it through its
        /// button's own DialogResult.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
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
            buCancel = new Button();
            buOk = new Button();
            csopedOptions = new CorpusSyncOptionsEditor();
            SuspendLayout();
            // 
            // buCancel
            // 
            buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new Point(497, 363);
            buCancel.Name = "buCancel";
            buCancel.Size = new Size(75, 23);
            buCancel.TabIndex = 1006;
            buCancel.Text = "Cancel";
            buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buOk.Location = new Point(416, 363);
            buOk.Name = "buOk";
            buOk.Size = new Size(75, 23);
            buOk.TabIndex = 1005;
            buOk.Text = "OK";
            buOk.UseVisualStyleBackColor = true;
            buOk.Click += buOk_Click;
            // 
            // csopedOptions
            // 
            csopedOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            csopedOptions.Location = new Point(12, 12);
            csopedOptions.Name = "csopedOptions";
            csopedOptions.Size = new Size(560, 331);
            csopedOptions.TabIndex = 0;
            // 
            // DlgSyncDocuments
            // 
            AcceptButton = buOk;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buCancel;
            ClientSize = new Size(584, 398);
            Controls.Add(csopedOptions);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgSyncDocuments";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Sync Documents";
            ResumeLayout(false);
        }
    }
}
