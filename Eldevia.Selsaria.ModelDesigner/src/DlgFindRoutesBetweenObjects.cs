/*
 * Asks the user for a source object, a target object and a maximum hop count in a modal dialog.
 * SetUp fills both drop-down lists from the loaded instance model and must run before the form is
 * shown; the caller then reads Data_SourceObject, Data_TargetObject and Data_MaxHopCount once the
 * dialog has returned OK. Pressing OK validates both selections and closes the form only if they
 * pass, whereas Cancel closes it at once. Swap exchanges the two selections, and both the
 * title-bar help button and F1 show the help topic for this dialog.
 */
using Eldevia.Selsaria.ModelDesigner.Controls;
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner {

    // --------------------------------------------------------------------------------------
    internal class DlgFindRoutesBetweenObjects: Form {

        private System.ComponentModel.IContainer components;
        private Button buCancel;
        private Button buOk;
        private ModelElementComboBox mecbSourceObject;
        private Label label1;
        private Label label2;
        private ModelElementComboBox mecbTargetObject;
        private Button buSwap;
        /// <summary>
        /// Accepts values from 0 to 5 and starts at 1.
        /// </summary>
        private NumericUpDown nudMaxHopCount;
        private Label label3;

        // ----------------------------------------------------------------------------------
        public DlgFindRoutesBetweenObjects() {

            InitializeComponent();
        }

        // ----------------------------------------------------------------------------------
        public void SetUp(LoadedModel lmo, Eldevia.Selsaria.ModellingEngine.Object obDefault) {

            // Both lists hold the same objects ordered by Identifier. The cast requires the loaded
            // model to be an InstanceModel; any other model type throws an InvalidCastException
            // here.
            mecbSourceObject.SetUp(
                ((InstanceModel)lmo.Model).Objects.OrderBy(ob => ob.Identifier),
                me => UIHelpers.GetModelElementAsFullText((Eldevia.Selsaria.ModellingEngine.Object)me));

            mecbTargetObject.SetUp(
                ((InstanceModel)lmo.Model).Objects.OrderBy(ob => ob.Identifier),
                me => UIHelpers.GetModelElementAsFullText((Eldevia.Selsaria.ModellingEngine.Object)me));

            // A null default leaves the source unselected, as the designer set it.
            if (obDefault != null) {
                mecbSourceObject.SelectedModelElement = obDefault;
            }
        }

        #region Data-Members
        // ==================================================================================
        internal Eldevia.Selsaria.ModellingEngine.Object Data_SourceObject {

            get {                
                // Gives null if no object is selected or the selection is not an Object.
                return mecbSourceObject.SelectedModelElement as Eldevia.Selsaria.ModellingEngine.Object;
            }
        }

        // ==================================================================================
        internal Eldevia.Selsaria.ModellingEngine.Object Data_TargetObject {

            get {               
                return mecbTargetObject.SelectedModelElement as Eldevia.Selsaria.ModellingEngine.Object;
            }
        }

        // ==================================================================================
        internal int Data_MaxHopCount {

            get {
                // The spinner steps by 1 from a start of 1, so arrow use yields whole values;
                // Convert.ToInt32 turns 5m into 5.
                return Convert.ToInt32(nudMaxHopCount.Value);
            }
        }
        #endregion

        #region Helpers
        // ----------------------------------------------------------------------------------
        private void ShowDialogHelp() {

            // Both help events go through here, so the topic key is set in one place.
            Facade.ShowContextHelpDialog("FindRoutesBetweenObjects"); 
        }

        // --------------------------------------------------------------------------
        private bool ValidateData() {

            // Stops at the first failing field, so a missing source is reported before the target
            // is looked at.
            if (!Validator.ValidateFieldComboBox("Source", mecbSourceObject, false)) {
                return false;
            }

            if (!Validator.ValidateFieldComboBox("Target", mecbTargetObject, false)) {
                return false;
            }

            return true;
        }
        #endregion

        #region Eventhandlers
        // ==================================================================================
        private void DlgFindRoutesBetweenObjects_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {

            ShowDialogHelp(); 
        }

        // ==================================================================================
        private void DlgFindRoutesBetweenObjects_HelpRequested(object sender, HelpEventArgs hlpevent) {

            // Raised when F1 is pressed while the dialog has focus.
            ShowDialogHelp();
        }

        // ==================================================================================
        private void buSwap_Click(object sender, EventArgs e) {

            // Works even when either list has no selection, since a null is simply moved to the
            // other list.
            ModelElement meOld = mecbSourceObject.SelectedModelElement;
            mecbSourceObject.SelectedModelElement = mecbTargetObject.SelectedModelElement;
            mecbTargetObject.SelectedModelElement = meOld;
        }

        // ==================================================================================
        private void buOk_Click(object sender, EventArgs e) {

            // On failure the form stays open with DialogResult still None, so the user can correct
            // the selection.
            if (!ValidateData()) {
                return; 
            }

            DialogResult = DialogResult.OK;
        }
        #endregion        

        #region Designer
        // ----------------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {

            // components is released only during an explicit dispose; base.Dispose then disposes
            // the child controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ----------------------------------------------------------------------------------
        private void InitializeComponent() {

            this.buCancel = new Button();
            this.buOk = new Button();
            this.mecbSourceObject = new ModelElementComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.mecbTargetObject = new ModelElementComboBox();
            this.buSwap = new Button();
            this.nudMaxHopCount = new NumericUpDown();
            this.label3 = new Label();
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
            // mecbSourceObject
            // 
            this.mecbSourceObject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mecbSourceObject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mecbSourceObject.FormattingEnabled = true;
            this.mecbSourceObject.Location = new System.Drawing.Point(74, 12);
            this.mecbSourceObject.Name = "mecbSourceObject";
            this.mecbSourceObject.SelectedModelElement = null;
            this.mecbSourceObject.Size = new System.Drawing.Size(325, 21);
            this.mecbSourceObject.TabIndex = 1;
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
            // mecbTargetObject
            // 
            this.mecbTargetObject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mecbTargetObject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mecbTargetObject.FormattingEnabled = true;
            this.mecbTargetObject.Location = new System.Drawing.Point(74, 39);
            this.mecbTargetObject.Name = "mecbTargetObject";
            this.mecbTargetObject.SelectedModelElement = null;
            this.mecbTargetObject.Size = new System.Drawing.Size(325, 21);
            this.mecbTargetObject.TabIndex = 3;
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Max &hops:";
            // 
            // DlgFindRoutesBetweenObjects
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(410, 153);
            this.Controls.Add(this.nudMaxHopCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buSwap);
            this.Controls.Add(this.mecbTargetObject);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mecbSourceObject);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgFindRoutesBetweenObjects";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Find Routes between Objects";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgFindRoutesBetweenObjects_HelpButtonClicked);
            this.HelpRequested += new HelpEventHandler(this.DlgFindRoutesBetweenObjects_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHopCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
