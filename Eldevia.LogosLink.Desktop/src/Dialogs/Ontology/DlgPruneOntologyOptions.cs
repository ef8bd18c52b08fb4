/*
 * Asks which kinds of unused items pruning deletes; all three boxes start checked. Data_Options
 * builds a new OntologyPruneOptions from the boxes each time it is read.
 */
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    /// <summary>
    /// Gets which unused element kinds pruning deletes from an ontology.
    /// </summary>
    internal class DlgPruneOntologyOptions : Form
    {
        private Label label1;
        private CheckBox chkPruneCategories;
        private CheckBox chkPruneProperties;
        private CheckBox chkPruneAssociations;
        private Button buOk;
        private Button buCancel;

        public DlgPruneOntologyOptions()
        {
            InitializeComponent();
        }

        internal OntologyPruneOptions Data_Options => new()
        {
            PruneCategories = chkPruneCategories.Checked,
            PruneProperties = chkPruneProperties.Checked,
            PruneAssociations = chkPruneAssociations.Checked,
        };

        private void buOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK; Cancel closes through
            // buCancel's DialogResult, which the form also uses as CancelButton.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.chkPruneCategories = new CheckBox();
            this.chkPruneProperties = new CheckBox();
            this.chkPruneAssociations = new CheckBox();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(284, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pruning the ontology deletes items that are unused.";
            // 
            // chkPruneCategories
            // 
            this.chkPruneCategories.AutoSize = true;
            this.chkPruneCategories.Checked = true;
            this.chkPruneCategories.CheckState = CheckState.Checked;
            this.chkPruneCategories.Location = new Point(32, 37);
            this.chkPruneCategories.Name = "chkPruneCategories";
            this.chkPruneCategories.Size = new Size(230, 19);
            this.chkPruneCategories.TabIndex = 1;
            this.chkPruneCategories.Text = "Prune &categories that type no entities";
            this.chkPruneCategories.UseVisualStyleBackColor = true;
            // 
            // chkPruneProperties
            // 
            this.chkPruneProperties.AutoSize = true;
            this.chkPruneProperties.Checked = true;
            this.chkPruneProperties.CheckState = CheckState.Checked;
            this.chkPruneProperties.Location = new Point(32, 62);
            this.chkPruneProperties.Name = "chkPruneProperties";
            this.chkPruneProperties.Size = new Size(220, 19);
            this.chkPruneProperties.TabIndex = 2;
            this.chkPruneProperties.Text = "Prune &properties with no instances";
            this.chkPruneProperties.UseVisualStyleBackColor = true;
            // 
            // chkPruneAssociations
            // 
            this.chkPruneAssociations.AutoSize = true;
            this.chkPruneAssociations.Checked = true;
            this.chkPruneAssociations.CheckState = CheckState.Checked;
            this.chkPruneAssociations.Location = new Point(32, 87);
            this.chkPruneAssociations.Name = "chkPruneAssociations";
            this.chkPruneAssociations.Size = new Size(230, 19);
            this.chkPruneAssociations.TabIndex = 3;
            this.chkPruneAssociations.Text = "Prune &associations with no instances";
            this.chkPruneAssociations.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new Point(182, 118);
            this.buOk.Name = "buOk";
            this.buOk.Size = new Size(75, 23);
            this.buOk.TabIndex = 1013;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new Point(263, 118);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new Size(75, 23);
            this.buCancel.TabIndex = 1014;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgPruneOntologyOptions
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new Size(350, 153);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkPruneCategories);
            this.Controls.Add(this.chkPruneProperties);
            this.Controls.Add(this.chkPruneAssociations);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPruneOntologyOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Prune Ontology Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
