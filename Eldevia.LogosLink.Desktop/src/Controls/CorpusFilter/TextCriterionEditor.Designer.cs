namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter;

public partial class TextCriterionEditor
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
        tsMain2 = new ToolStrip();
        tsbuCaseSensitive = new ToolStripButton();
        tsbuWholeWord = new ToolStripButton();
        tsbuIgnoreDiacritics = new ToolStripButton();
        ecbRelOp = new Basics.WinForms.Controls.EnumComboBox();
        txValue = new TextBox();
        tsMain2.SuspendLayout();
        SuspendLayout();
        // 
        // tsMain2
        // 
        tsMain2.GripStyle = ToolStripGripStyle.Hidden;
        tsMain2.Items.AddRange([tsbuCaseSensitive, tsbuWholeWord, tsbuIgnoreDiacritics]);
        tsMain2.Location = new System.Drawing.Point(0, 25);
        tsMain2.Name = "tsMain2";
        tsMain2.Size = new System.Drawing.Size(400, 25);
        tsMain2.TabIndex = 2;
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
        // tsbuWholeWord
        // 
        tsbuWholeWord.CheckOnClick = true;
        tsbuWholeWord.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuWholeWord.Image = Properties.Resources.WholeWord;
        tsbuWholeWord.ImageTransparentColor = System.Drawing.Color.Magenta;
        tsbuWholeWord.Name = "tsbuWholeWord";
        tsbuWholeWord.Size = new System.Drawing.Size(23, 22);
        tsbuWholeWord.ToolTipText = "Select whether comparisons should consider whole words only";
        tsbuWholeWord.Click += tsbuWholeWord_Click;
        // 
        // tsbuIgnoreDiacritics
        // 
        tsbuIgnoreDiacritics.CheckOnClick = true;
        tsbuIgnoreDiacritics.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuIgnoreDiacritics.Image = Properties.Resources.IgnoreDiacritics;
        tsbuIgnoreDiacritics.ImageTransparentColor = System.Drawing.Color.Magenta;
        tsbuIgnoreDiacritics.Name = "tsbuIgnoreDiacritics";
        tsbuIgnoreDiacritics.Size = new System.Drawing.Size(23, 22);
        tsbuIgnoreDiacritics.ToolTipText = "Select whether comparisons should ignore diacritics";
        tsbuIgnoreDiacritics.Click += tsbuIgnoreDiacritics_Click;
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
        // txValue
        // 
        txValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txValue.Location = new System.Drawing.Point(159, 21);
        txValue.Name = "txValue";
        txValue.Size = new System.Drawing.Size(238, 23);
        txValue.TabIndex = 2;
        txValue.Validating += txValue_Validating;
        // 
        // TextCriterionEditor
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(txValue);
        Controls.Add(ecbRelOp);
        Controls.Add(tsMain2);
        Name = "TextCriterionEditor";
        Controls.SetChildIndex(laProperty, 0);
        Controls.SetChildIndex(tsMain2, 0);
        Controls.SetChildIndex(ecbRelOp, 0);
        Controls.SetChildIndex(txValue, 0);
        tsMain2.ResumeLayout(false);
        tsMain2.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    private Basics.WinForms.Controls.EnumComboBox ecbRelOp;
    private ToolStrip tsMain2;
    private ToolStripButton tsbuCaseSensitive;
    private ToolStripButton tsbuWholeWord;
    private ToolStripButton tsbuIgnoreDiacritics;
    private TextBox txValue;
}
