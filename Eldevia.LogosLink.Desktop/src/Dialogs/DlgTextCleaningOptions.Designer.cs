namespace Eldevia.LogosLink.Desktop.Dialogs;

internal partial class DlgTextCleaningOptions
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        buCancel = new Button();
        buOk = new Button();
        grpCharacters = new GroupBox();
        chkNormaliseNumbers = new CheckBox();
        chkNormaliseQuotationMarks = new CheckBox();
        chkInsertSpacesAroundParentheses = new CheckBox();
        chkRemoveSpacesBeforePunctuation = new CheckBox();
        chkRemoveMultipleEmbeddedSpaces = new CheckBox();
        chkRemoveLineInitialSpaces = new CheckBox();
        grpLines = new GroupBox();
        chkDeHyphenate = new CheckBox();
        chkFixBrokenLines = new CheckBox();
        chkRemoveMultipleBlankLines = new CheckBox();
        chkRemoveDigitOnlyLines = new CheckBox();
        chkRemoveNonLetterAndNonDigitLines = new CheckBox();
        tlpMain = new TableLayoutPanel();
        laMessage = new Label();
        grpCharacters.SuspendLayout();
        grpLines.SuspendLayout();
        tlpMain.SuspendLayout();
        SuspendLayout();
        // 
        // buCancel
        // 
        buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buCancel.DialogResult = DialogResult.Cancel;
        buCancel.Location = new Point(467, 230);
        buCancel.Name = "buCancel";
        buCancel.Size = new Size(75, 23);
        buCancel.TabIndex = 1008;
        buCancel.Text = "Cancel";
        buCancel.UseVisualStyleBackColor = true;
        // 
        // buOk
        // 
        buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buOk.Location = new Point(386, 230);
        buOk.Name = "buOk";
        buOk.Size = new Size(75, 23);
        buOk.TabIndex = 1007;
        buOk.Text = "OK";
        buOk.UseVisualStyleBackColor = true;
        buOk.Click += buOk_Click;
        // 
        // grpCharacters
        // 
        grpCharacters.Controls.Add(chkNormaliseNumbers);
        grpCharacters.Controls.Add(chkNormaliseQuotationMarks);
        grpCharacters.Controls.Add(chkInsertSpacesAroundParentheses);
        grpCharacters.Controls.Add(chkRemoveSpacesBeforePunctuation);
        grpCharacters.Controls.Add(chkRemoveMultipleEmbeddedSpaces);
        grpCharacters.Controls.Add(chkRemoveLineInitialSpaces);
        grpCharacters.Dock = DockStyle.Fill;
        grpCharacters.Location = new Point(3, 3);
        grpCharacters.Name = "grpCharacters";
        grpCharacters.Size = new Size(259, 170);
        grpCharacters.TabIndex = 0;
        grpCharacters.TabStop = false;
        grpCharacters.Text = "Characters";
        // 
        // chkNormaliseNumbers
        // 
        chkNormaliseNumbers.AutoSize = true;
        chkNormaliseNumbers.Location = new Point(6, 147);
        chkNormaliseNumbers.Name = "chkNormaliseNumbers";
        chkNormaliseNumbers.Size = new Size(130, 19);
        chkNormaliseNumbers.TabIndex = 5;
        chkNormaliseNumbers.Text = "Normalise &numbers";
        chkNormaliseNumbers.UseVisualStyleBackColor = true;
        // 
        // chkNormaliseQuotationMarks
        // 
        chkNormaliseQuotationMarks.AutoSize = true;
        chkNormaliseQuotationMarks.Location = new Point(6, 122);
        chkNormaliseQuotationMarks.Name = "chkNormaliseQuotationMarks";
        chkNormaliseQuotationMarks.Size = new Size(170, 19);
        chkNormaliseQuotationMarks.TabIndex = 4;
        chkNormaliseQuotationMarks.Text = "Normalise quotation &marks";
        chkNormaliseQuotationMarks.UseVisualStyleBackColor = true;
        // 
        // chkInsertSpacesAroundParentheses
        // 
        chkInsertSpacesAroundParentheses.AutoSize = true;
        chkInsertSpacesAroundParentheses.Location = new Point(6, 97);
        chkInsertSpacesAroundParentheses.Name = "chkInsertSpacesAroundParentheses";
        chkInsertSpacesAroundParentheses.Size = new Size(200, 19);
        chkInsertSpacesAroundParentheses.TabIndex = 3;
        chkInsertSpacesAroundParentheses.Text = "Insert spaces &around parentheses";
        chkInsertSpacesAroundParentheses.UseVisualStyleBackColor = true;
        // 
        // chkRemoveSpacesBeforePunctuation
        // 
        chkRemoveSpacesBeforePunctuation.AutoSize = true;
        chkRemoveSpacesBeforePunctuation.Location = new Point(6, 72);
        chkRemoveSpacesBeforePunctuation.Name = "chkRemoveSpacesBeforePunctuation";
        chkRemoveSpacesBeforePunctuation.Size = new Size(212, 19);
        chkRemoveSpacesBeforePunctuation.TabIndex = 2;
        chkRemoveSpacesBeforePunctuation.Text = "Remove spaces before p&unctuation";
        chkRemoveSpacesBeforePunctuation.UseVisualStyleBackColor = true;
        // 
        // chkRemoveMultipleEmbeddedSpaces
        // 
        chkRemoveMultipleEmbeddedSpaces.AutoSize = true;
        chkRemoveMultipleEmbeddedSpaces.Location = new Point(6, 47);
        chkRemoveMultipleEmbeddedSpaces.Name = "chkRemoveMultipleEmbeddedSpaces";
        chkRemoveMultipleEmbeddedSpaces.Size = new Size(214, 19);
        chkRemoveMultipleEmbeddedSpaces.TabIndex = 1;
        chkRemoveMultipleEmbeddedSpaces.Text = "Remove multiple &embedded spaces";
        chkRemoveMultipleEmbeddedSpaces.UseVisualStyleBackColor = true;
        // 
        // chkRemoveLineInitialSpaces
        // 
        chkRemoveLineInitialSpaces.AutoSize = true;
        chkRemoveLineInitialSpaces.Location = new Point(6, 22);
        chkRemoveLineInitialSpaces.Name = "chkRemoveLineInitialSpaces";
        chkRemoveLineInitialSpaces.Size = new Size(161, 19);
        chkRemoveLineInitialSpaces.TabIndex = 0;
        chkRemoveLineInitialSpaces.Text = "Remove line &initial spaces";
        chkRemoveLineInitialSpaces.UseVisualStyleBackColor = true;
        // 
        // grpLines
        // 
        grpLines.Controls.Add(chkDeHyphenate);
        grpLines.Controls.Add(chkFixBrokenLines);
        grpLines.Controls.Add(chkRemoveMultipleBlankLines);
        grpLines.Controls.Add(chkRemoveDigitOnlyLines);
        grpLines.Controls.Add(chkRemoveNonLetterAndNonDigitLines);
        grpLines.Dock = DockStyle.Fill;
        grpLines.Location = new Point(268, 3);
        grpLines.Name = "grpLines";
        grpLines.Size = new Size(259, 170);
        grpLines.TabIndex = 1;
        grpLines.TabStop = false;
        grpLines.Text = "Lines";
        // 
        // chkDeHyphenate
        // 
        chkDeHyphenate.AutoSize = true;
        chkDeHyphenate.Location = new Point(6, 122);
        chkDeHyphenate.Name = "chkDeHyphenate";
        chkDeHyphenate.Size = new Size(101, 19);
        chkDeHyphenate.TabIndex = 4;
        chkDeHyphenate.Text = "De-&hyphenate";
        chkDeHyphenate.UseVisualStyleBackColor = true;
        // 
        // chkFixBrokenLines
        // 
        chkFixBrokenLines.AutoSize = true;
        chkFixBrokenLines.Location = new Point(6, 97);
        chkFixBrokenLines.Name = "chkFixBrokenLines";
        chkFixBrokenLines.Size = new Size(108, 19);
        chkFixBrokenLines.TabIndex = 3;
        chkFixBrokenLines.Text = "&Fix broken lines";
        chkFixBrokenLines.UseVisualStyleBackColor = true;
        // 
        // chkRemoveMultipleBlankLines
        // 
        chkRemoveMultipleBlankLines.AutoSize = true;
        chkRemoveMultipleBlankLines.Location = new Point(6, 72);
        chkRemoveMultipleBlankLines.Name = "chkRemoveMultipleBlankLines";
        chkRemoveMultipleBlankLines.Size = new Size(175, 19);
        chkRemoveMultipleBlankLines.TabIndex = 2;
        chkRemoveMultipleBlankLines.Text = "Remove multiple &blank lines";
        chkRemoveMultipleBlankLines.UseVisualStyleBackColor = true;
        // 
        // chkRemoveDigitOnlyLines
        // 
        chkRemoveDigitOnlyLines.AutoSize = true;
        chkRemoveDigitOnlyLines.Location = new Point(6, 47);
        chkRemoveDigitOnlyLines.Name = "chkRemoveDigitOnlyLines";
        chkRemoveDigitOnlyLines.Size = new Size(151, 19);
        chkRemoveDigitOnlyLines.TabIndex = 1;
        chkRemoveDigitOnlyLines.Text = "Remove digit-&only lines";
        chkRemoveDigitOnlyLines.UseVisualStyleBackColor = true;
        // 
        // chkRemoveNonLetterAndNonDigitLines
        // 
        chkRemoveNonLetterAndNonDigitLines.AutoSize = true;
        chkRemoveNonLetterAndNonDigitLines.Location = new Point(6, 22);
        chkRemoveNonLetterAndNonDigitLines.Name = "chkRemoveNonLetterAndNonDigitLines";
        chkRemoveNonLetterAndNonDigitLines.Size = new Size(228, 19);
        chkRemoveNonLetterAndNonDigitLines.TabIndex = 0;
        chkRemoveNonLetterAndNonDigitLines.Text = "Remove non-&letter and non-digit lines";
        chkRemoveNonLetterAndNonDigitLines.UseVisualStyleBackColor = true;
        // 
        // tlpMain
        // 
        tlpMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tlpMain.ColumnCount = 2;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpMain.Controls.Add(grpCharacters, 0, 0);
        tlpMain.Controls.Add(grpLines, 1, 0);
        tlpMain.Location = new Point(12, 37);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 1;
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpMain.Size = new Size(530, 176);
        tlpMain.TabIndex = 1;
        // 
        // laMessage
        // 
        laMessage.AutoSize = true;
        laMessage.Location = new Point(12, 9);
        laMessage.Name = "laMessage";
        laMessage.Size = new Size(70, 15);
        laMessage.TabIndex = 0;
        laMessage.Text = "(laMessage)";
        // 
        // DlgTextCleaningOptions
        // 
        AcceptButton = buOk;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = buCancel;
        ClientSize = new Size(554, 265);
        Controls.Add(laMessage);
        Controls.Add(tlpMain);
        Controls.Add(buCancel);
        Controls.Add(buOk);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DlgTextCleaningOptions";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Text Cleaning Options";
        grpCharacters.ResumeLayout(false);
        grpCharacters.PerformLayout();
        grpLines.ResumeLayout(false);
        grpLines.PerformLayout();
        tlpMain.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Button buCancel = null!;
    private Button buOk = null!;
    private GroupBox grpCharacters = null!;
    private GroupBox grpLines = null!;
    private TableLayoutPanel tlpMain = null!;
    private CheckBox chkRemoveLineInitialSpaces = null!;
    private CheckBox chkNormaliseNumbers = null!;
    private CheckBox chkNormaliseQuotationMarks = null!;
    private CheckBox chkInsertSpacesAroundParentheses = null!;
    private CheckBox chkRemoveSpacesBeforePunctuation = null!;
    private CheckBox chkRemoveMultipleEmbeddedSpaces = null!;
    private CheckBox chkDeHyphenate = null!;
    private CheckBox chkFixBrokenLines = null!;
    private CheckBox chkRemoveMultipleBlankLines = null!;
    private CheckBox chkRemoveDigitOnlyLines = null!;
    private CheckBox chkRemoveNonLetterAndNonDigitLines = null!;
    private Label laMessage = null!;
}
