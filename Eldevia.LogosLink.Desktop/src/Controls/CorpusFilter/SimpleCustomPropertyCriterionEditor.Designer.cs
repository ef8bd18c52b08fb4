namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter;

public partial class SimpleCustomPropertyCriterionEditor
{
    private System.ComponentModel.IContainer? components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ecbRelOp = new Basics.WinForms.Controls.EnumComboBox();
        cveValue = new CustomProperties.UserInterface.CustomValueEditor();
        tsMain2 = new ToolStrip();
        tsbuCaseSensitive = new ToolStripButton();
        tsMain2.SuspendLayout();
        SuspendLayout();
        //
        // ecbRelOp
        // 
        ecbRelOp.BackColor = System.Drawing.SystemColors.Window;
        ecbRelOp.DropDownStyle = ComboBoxStyle.DropDownList;
        ecbRelOp.FormattingEnabled = true;
        ecbRelOp.Location = new System.Drawing.Point(3, 21);
        ecbRelOp.Name = "ecbRelOp";
        ecbRelOp.SelectedEnumItem = null;
        ecbRelOp.Size = new System.Drawing.Size(150, 23);
        ecbRelOp.TabIndex = 1;
        ecbRelOp.SelectedIndexChanged += ecbRelOp_SelectedIndexChanged;
        // 
        // cveValue
        // 
        cveValue.Content = null;
        cveValue.Location = new System.Drawing.Point(159, 21);
        cveValue.Name = "cveValue";
        cveValue.Size = new System.Drawing.Size(176, 21);
        cveValue.TabIndex = 2;
        cveValue.Validating += cveValue_Validating;
        //
        // tsMain2
        // 
        tsMain2.GripStyle = ToolStripGripStyle.Hidden;
        tsMain2.Items.AddRange([tsbuCaseSensitive]);
        tsMain2.Location = new System.Drawing.Point(3, 3);
        tsMain2.Name = "tsMain2";
        tsMain2.Size = new System.Drawing.Size(394, 25);
        tsMain2.TabIndex = 1000;
        tsMain2.Visible = false;
        // 
        // tsbuCaseSensitive
        // 
        tsbuCaseSensitive.CheckOnClick = true;
        tsbuCaseSensitive.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuCaseSensitive.Image = Properties.Resources.CaseSensitive;
        tsbuCaseSensitive.ImageTransparentColor = System.Drawing.Color.Magenta;
        tsbuCaseSensitive.Name = "tsbuCaseSensitive";
        tsbuCaseSensitive.Size = new System.Drawing.Size(23, 22);
        tsbuCaseSensitive.ToolTipText = "Select whether comparisons should be case sensitive";
        tsbuCaseSensitive.Click += tsbuCaseSensitive_Click;
        //
        // SimpleCustomPropertyCriterionEditor
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tsMain2);
        Controls.Add(cveValue);
        Controls.Add(ecbRelOp);
        Name = "SimpleCustomPropertyCriterionEditor";
        Resize += SimpleCustomPropertyCriterionEditor_Resize;
        Controls.SetChildIndex(laProperty, 0);
        Controls.SetChildIndex(ecbRelOp, 0);
        Controls.SetChildIndex(cveValue, 0);
        Controls.SetChildIndex(tsMain2, 0);
        tsMain2.ResumeLayout(false);
        tsMain2.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    private Basics.WinForms.Controls.EnumComboBox ecbRelOp;
    private CustomProperties.UserInterface.CustomValueEditor cveValue;
    private ToolStrip tsMain2;
    private ToolStripButton tsbuCaseSensitive;
}
