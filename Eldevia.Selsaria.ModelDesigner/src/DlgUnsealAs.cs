/*
 * Shows a loaded model's name and version read-only and asks for a new version, prefilled with the
 * next revision of the current one. The caller must call SetUp before showing the dialog, because
 * ShowData reads m_lmo. OK closes the dialog with DialogResult.OK only when the version text
 * passes the field validator and is strictly greater than the current version. Otherwise the
 * dialog stays open. The caller reads Data_NewVersion afterwards. The help button and F1 both open
 * the "UnsealAs" help page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal class DlgUnsealAs: Form
    {
        protected LoadedModel m_lmo;

        private IContainer components;
        private Button buCancel;
        private Button buOk;
        private TextBox txNewVersion;
        private Label label3;
        private GroupBox grpCurrent;
        private TextBox txName;
        private Label label1;
        private TextBox txVersion;
        private Label label2;
        private GroupBox grpNew;
        private TextBox txNewName;
        private Label label4;

        internal DlgUnsealAs()
        {
            InitializeComponent();
        }

        #region set up

        /// <summary>
        /// Stores the model first because ShowData reads m_lmo, so SetUp must run before the dialog
        /// is shown.
        /// </summary>
        internal void SetUp(LoadedModel lmo)
        {
            m_lmo = lmo;

            ShowData();
        }

        #endregion

        #region data

        internal Eldevia.Selsaria.ModellingEngine.VersionInfo Data_NewVersion
        {
            // Parses the text box again on each read, so it always reflects the current text.
            // ValidateData checks the format first, before this value is compared.
            get { return new Eldevia.Selsaria.ModellingEngine.VersionInfo(txNewVersion.Text); }
        }

        protected internal LoadedModel LoadedTypeModel
        {
            get { return m_lmo; }
        }

        #endregion

        #region support

        private void ShowDialogHelp()
        {
            Facade.ShowContextHelpDialog("UnsealAs");
        }

        private void ShowData()
        {
            txName.Text = m_lmo.Model.Name;
            txVersion.Text = m_lmo.Model.Version.AsText;

            txNewName.Text = m_lmo.Model.Name;
            txNewVersion.Text = m_lmo.Model.Version.GetNextRevision().AsText;
        }

        private bool ValidateData()
        {
            if (!Validator.ValidateFieldVersion("New Version", txNewVersion))
                return false;

            // Uses VersionInfo's comparison operator, so a version equal to the current one is
            // rejected as well as a lower one.
            if (Data_NewVersion <= m_lmo.Model.Version)
            {
                UIHelpers.ShowDlgExclamation(Text, "The new version must be greater than the current one.");
                return false;
            }

            return true;
        }

        #endregion

        #region events

        private void DlgUnsealAs_Shown(object sender, EventArgs e)
        {
            // Focus goes to the new version because it is the only editable field; both name boxes
            // and the current version are read-only.
            txNewVersion.Focus();
        }

        private void DlgUnsealAs_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ShowDialogHelp();
        }

        private void DlgUnsealAs_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowDialogHelp();
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;

            // buOk has no DialogResult of its own in the designer, so a failed validation leaves
            // the dialog open; setting it here closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            buCancel = new Button();
            buOk = new Button();
            txNewVersion = new TextBox();
            label3 = new Label();
            grpCurrent = new GroupBox();
            txName = new TextBox();
            label1 = new Label();
            txVersion = new TextBox();
            label2 = new Label();
            grpNew = new GroupBox();
            txNewName = new TextBox();
            label4 = new Label();
            grpCurrent.SuspendLayout();
            grpNew.SuspendLayout();
            SuspendLayout();
            //
            // buCancel
            //
            buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new Point(298, 178);
            buCancel.Name = "buCancel";
            buCancel.Size = new Size(75, 23);
            buCancel.TabIndex = 1002;
            buCancel.Text = "Cancel";
            buCancel.UseVisualStyleBackColor = true;
            //
            // buOk
            //
            buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buOk.Location = new Point(219, 178);
            buOk.Name = "buOk";
            buOk.Size = new Size(75, 23);
            buOk.TabIndex = 1001;
            buOk.Text = "OK";
            buOk.UseVisualStyleBackColor = true;
            buOk.Click += new EventHandler(buOk_Click);
            //
            // txNewVersion
            //
            txNewVersion.Location = new Point(87, 45);
            txNewVersion.Name = "txNewVersion";
            txNewVersion.Size = new Size(68, 20);
            txNewVersion.TabIndex = 3;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(5, 48);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(45, 13);
            label3.TabIndex = 2;
            label3.Text = "Version:";
            //
            // grpCurrent
            //
            grpCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpCurrent.Controls.Add(txName);
            grpCurrent.Controls.Add(label1);
            grpCurrent.Controls.Add(txVersion);
            grpCurrent.Controls.Add(label2);
            grpCurrent.Location = new Point(12, 12);
            grpCurrent.Name = "grpCurrent";
            grpCurrent.Size = new Size(361, 71);
            grpCurrent.TabIndex = 0;
            grpCurrent.TabStop = false;
            grpCurrent.Text = "Current Model";
            //
            // txName
            //
            txName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txName.Location = new Point(87, 19);
            txName.Name = "txName";
            txName.ReadOnly = true;
            txName.Size = new Size(268, 20);
            txName.TabIndex = 1;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(5, 22);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(38, 13);
            label1.TabIndex = 0;
            label1.Text = "Name:";
            //
            // txVersion
            //
            txVersion.Location = new Point(87, 45);
            txVersion.Name = "txVersion";
            txVersion.ReadOnly = true;
            txVersion.Size = new Size(68, 20);
            txVersion.TabIndex = 3;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(5, 48);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(45, 13);
            label2.TabIndex = 2;
            label2.Text = "Version:";
            //
            // grpNew
            //
            grpNew.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpNew.Controls.Add(txNewName);
            grpNew.Controls.Add(label4);
            grpNew.Controls.Add(txNewVersion);
            grpNew.Controls.Add(label3);
            grpNew.Location = new Point(12, 89);
            grpNew.Name = "grpNew";
            grpNew.Size = new Size(361, 71);
            grpNew.TabIndex = 1;
            grpNew.TabStop = false;
            grpNew.Text = "New Model";
            //
            // txNewName
            //
            txNewName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txNewName.Location = new Point(87, 19);
            txNewName.Name = "txNewName";
            txNewName.ReadOnly = true;
            txNewName.Size = new Size(268, 20);
            txNewName.TabIndex = 1;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(5, 22);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(38, 13);
            label4.TabIndex = 0;
            label4.Text = "Name:";
            //
            // DlgUnsealAs
            //
            AcceptButton = buOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buCancel;
            ClientSize = new Size(385, 213);
            Controls.Add(grpNew);
            Controls.Add(grpCurrent);
            Controls.Add(buCancel);
            Controls.Add(buOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgUnsealAs";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Unseal Model As";
            HelpButtonClicked += new CancelEventHandler(DlgUnsealAs_HelpButtonClicked);
            Shown += new EventHandler(DlgUnsealAs_Shown);
            HelpRequested += new HelpEventHandler(DlgUnsealAs_HelpRequested);
            grpCurrent.ResumeLayout(false);
            grpCurrent.PerformLayout();
            grpNew.ResumeLayout(false);
            grpNew.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
