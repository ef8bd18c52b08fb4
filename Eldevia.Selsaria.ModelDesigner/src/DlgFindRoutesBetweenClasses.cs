/*
 * Collects a source class, a target class and a maximum hop count from the user in a modal dialog.
 * After construction, the caller runs SetUp to fill both drop-down lists from the loaded type
 * model, then shows the form and, once it returns OK, reads the three Data_ properties, which read
 * the controls directly. The OK button closes the dialog only after both lists pass validation,
 * while Cancel closes it through the form's cancel button. Swap exchanges the two selections, and
 * the help button and F1 open the same help topic.
 */
using Eldevia.Selsaria.ModelDesigner.Controls;
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner {

    // --------------------------------------------------------------------------------------
    internal class DlgFindRoutesBetweenClasses: Form {

        private System.ComponentModel.IContainer components;
        private Button buCancel;
        private Button buOk;
        /// <summary>
        /// Drop-down list of classes; its selection is what Data_SourceClass returns and what Swap
        /// exchanges with the target list.
        /// </summary>
        private ModelElementComboBox mecbSourceClass;
        private Label label1;
        private Label label2;
        private ModelElementComboBox mecbTargetClass;
        private Button buSwap;
        private Label label3;
        /// <summary>
        /// Spinner limited to 0 through 5 (the default minimum and the set maximum), starting at 1.
        /// </summary>
        private NumericUpDown nudMaxHopCount;

        // ----------------------------------------------------------------------------------
        public DlgFindRoutesBetweenClasses() {

            InitializeComponent();
        }

        // ----------------------------------------------------------------------------------
        public void SetUp(LoadedModel lmo, Eldevia.Selsaria.ModellingEngine.Class clDefault) {

            // Both lists get the same classes sorted by fully qualified name, so any class can be
            // picked on either side. The cast means the loaded model must be a TypeModel,
            // otherwise an InvalidCastException is thrown here.
            mecbSourceClass.SetUp(
                ((TypeModel)lmo.Model).Classes.OrderBy(cl => cl.FullyQualifiedName),
                me => UIHelpers.GetModelElementAsFullText((Eldevia.Selsaria.ModellingEngine.Class)me));

            mecbTargetClass.SetUp(
                ((TypeModel)lmo.Model).Classes.OrderBy(cl => cl.FullyQualifiedName),
                 me => UIHelpers.GetModelElementAsFullText((Eldevia.Selsaria.ModellingEngine.Class)me));

            // Only the source gets a default; the target stays unselected until the user picks
            // one.
            if (clDefault != null) {
                mecbSourceClass.SelectedModelElement = clDefault;
            }
        }

        #region Data-Members
        // ==================================================================================
        internal Eldevia.Selsaria.ModellingEngine.Class Data_SourceClass {

            get {
                // Returns null when nothing is selected, since as yields null for a null or
                // non-Class element.
                return mecbSourceClass.SelectedModelElement as Eldevia.Selsaria.ModellingEngine.Class;
            }
        }

        // ==================================================================================
        internal Eldevia.Selsaria.ModellingEngine.Class Data_TargetClass {

            get {
                return mecbTargetClass.SelectedModelElement as Eldevia.Selsaria.ModellingEngine.Class;
            }
        }

        // ==================================================================================
        internal int Data_MaxHopCount {

            get {
                // Convert.ToInt32 rounds a decimal to the nearest whole number, so a spinner value
                // of 3m gives 3.
                return Convert.ToInt32(nudMaxHopCount.Value);
            }
        }
        #endregion

        #region Helpers
        // ----------------------------------------------------------------------------------
        private void ShowDialogHelp() {

            Facade.ShowContextHelpDialog("FindRoutesBetweenClasses");
        }

        // --------------------------------------------------------------------------
        private bool ValidateData() {

            // Source is checked first; if it fails, the target is not checked, so only one field
            // is reported at a time.
            if (!Validator.ValidateFieldComboBox("Source", mecbSourceClass, false)) {
                return false;
            }

            if (!Validator.ValidateFieldComboBox("Target", mecbTargetClass, false)) {
                return false;
            }

            return true;
        }
        #endregion

        #region Eventhandlers
        // ==================================================================================
        private void DlgFindRoutesBetweenClasses_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {

            ShowDialogHelp();
        }

        // ==================================================================================
        private void DlgFindRoutesBetweenClasses_HelpRequested(object sender, HelpEventArgs hlpevent) {

            ShowDialogHelp();
        }

        // ==================================================================================
        private void buSwap_Click(object sender, EventArgs e) {

            // The old source is held aside because the next line overwrites it.
            ModelElement meOld = mecbSourceClass.SelectedModelElement;
            mecbSourceClass.SelectedModelElement = mecbTargetClass.SelectedModelElement;
            mecbTargetClass.SelectedModelElement = meOld;
        }

        // ==================================================================================
        private void buOk_Click(object sender, EventArgs e) {

            if (!ValidateData()) {
                return;
            }

            // OK has no DialogResult of its own, so setting it here is what closes the dialog, and
            // only after validation has passed.
            DialogResult = DialogResult.OK;
        }
        #endregion       

        #region Designer
        // ----------------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {

            // When disposing is false, as on a finalizer path, components is left alone and only
            // the base cleanup runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ----------------------------------------------------------------------------------
        private void InitializeComponent() {

            this.buCancel = new Button();
            this.buOk = new Button();
            this.mecbSourceClass = new ModelElementComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.mecbTargetClass = new ModelElementComboBox();
            this.buSwap = new Button();
            this.label3 = new Label();
            this.nudMaxHopCount = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHopCount)).BeginInit();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(324, 119);
            this.buCancel.Margin = new Padding(2);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 1006;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new System.Drawing.Point(245, 119);
            this.buOk.Margin = new Padding(2);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1005;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new EventHandler(this.buOk_Click);
            // 
            // mecbSourceClass
            // 
            this.mecbSourceClass.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mecbSourceClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mecbSourceClass.FormattingEnabled = true;
            this.mecbSourceClass.Location = new System.Drawing.Point(74, 12);
            this.mecbSourceClass.Name = "mecbSourceClass";
            this.mecbSourceClass.SelectedModelElement = null;
            this.mecbSourceClass.Size = new System.Drawing.Size(325, 21);
            this.mecbSourceClass.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Source:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Target:";
            // 
            // mecbTargetClass
            // 
            this.mecbTargetClass.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mecbTargetClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mecbTargetClass.FormattingEnabled = true;
            this.mecbTargetClass.Location = new System.Drawing.Point(74, 39);
            this.mecbTargetClass.Name = "mecbTargetClass";
            this.mecbTargetClass.SelectedModelElement = null;
            this.mecbTargetClass.Size = new System.Drawing.Size(325, 21);
            this.mecbTargetClass.TabIndex = 3;
            // 
            // buSwap
            // 
            this.buSwap.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buSwap.Location = new System.Drawing.Point(74, 118);
            this.buSwap.Name = "buSwap";
            this.buSwap.Size = new System.Drawing.Size(75, 23);
            this.buSwap.TabIndex = 6;
            this.buSwap.Text = "&Swap";
            this.buSwap.UseVisualStyleBackColor = true;
            this.buSwap.Click += new EventHandler(this.buSwap_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Max &hops:";
            // 
            // nudMaxHopCount
            // 
            this.nudMaxHopCount.Location = new System.Drawing.Point(74, 76);
            this.nudMaxHopCount.Maximum = 5m;
            this.nudMaxHopCount.Name = "nudMaxHopCount";
            this.nudMaxHopCount.Size = new System.Drawing.Size(40, 20);
            this.nudMaxHopCount.TabIndex = 5;
            this.nudMaxHopCount.TextAlign = HorizontalAlignment.Right;
            this.nudMaxHopCount.Value = 1m;
            // 
            // DlgFindRoutesBetweenClasses
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(410, 153);
            this.Controls.Add(this.nudMaxHopCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buSwap);
            this.Controls.Add(this.mecbTargetClass);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mecbSourceClass);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgFindRoutesBetweenClasses";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Find Routes between Classes";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgFindRoutesBetweenClasses_HelpButtonClicked);
            this.HelpRequested += new HelpEventHandler(this.DlgFindRoutesBetweenClasses_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHopCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
