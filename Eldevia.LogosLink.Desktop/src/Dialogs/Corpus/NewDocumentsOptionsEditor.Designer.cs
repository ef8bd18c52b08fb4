namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus;

partial class NewDocumentsOptionsEditor
{
    private System.ComponentModel.IContainer components = null;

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
        label2 = new System.Windows.Forms.Label();
        buTextCleaningOptions = new System.Windows.Forms.Button();
        label3 = new System.Windows.Forms.Label();
        nudTitleLineNumber = new System.Windows.Forms.NumericUpDown();
        label4 = new System.Windows.Forms.Label();
        chkDetermineLanguage = new System.Windows.Forms.CheckBox();
        itpkLabelWith = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
        chkCleanUpText = new System.Windows.Forms.CheckBox();
        chkAutoTitle = new System.Windows.Forms.CheckBox();
        chkExtractText = new System.Windows.Forms.CheckBox();
        chkAutoSourceId = new System.Windows.Forms.CheckBox();
        paDpi = new System.Windows.Forms.Panel();
        ((System.ComponentModel.ISupportInitialize)nudTitleLineNumber).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itpkLabelWith.Properties).BeginInit();
        paDpi.SuspendLayout();
        SuspendLayout();
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(0, 2);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(64, 15);
        label2.TabIndex = 0;
        label2.Text = "&Label with:";
        // 
        // buTextCleaningOptions
        // 
        buTextCleaningOptions.Location = new System.Drawing.Point(105, 127);
        buTextCleaningOptions.Name = "buTextCleaningOptions";
        buTextCleaningOptions.Size = new System.Drawing.Size(75, 23);
        buTextCleaningOptions.TabIndex = 9;
        buTextCleaningOptions.Text = "Options...";
        buTextCleaningOptions.UseVisualStyleBackColor = true;
        buTextCleaningOptions.Click += new System.EventHandler(buTextCleaningOptions_Click);
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(20, 53);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(55, 15);
        label3.TabIndex = 3;
        label3.Text = "T&itle line:";
        // 
        // nudTitleLineNumber
        // 
        nudTitleLineNumber.Location = new System.Drawing.Point(80, 51);
        nudTitleLineNumber.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
        nudTitleLineNumber.Name = "nudTitleLineNumber";
        nudTitleLineNumber.Size = new System.Drawing.Size(45, 23);
        nudTitleLineNumber.TabIndex = 4;
        nudTitleLineNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(131, 53);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(98, 15);
        label4.TabIndex = 5;
        label4.Text = "(set to 0 for auto)";
        // 
        // chkDetermineLanguage
        // 
        chkDetermineLanguage.AutoSize = true;
        chkDetermineLanguage.Location = new System.Drawing.Point(3, 155);
        chkDetermineLanguage.Name = "chkDetermineLanguage";
        chkDetermineLanguage.Size = new System.Drawing.Size(133, 19);
        chkDetermineLanguage.TabIndex = 10;
        chkDetermineLanguage.Text = "Determine l&anguage";
        chkDetermineLanguage.UseVisualStyleBackColor = true;
        // 
        // itpkLabelWith
        // 
        itpkLabelWith.Location = new System.Drawing.Point(70, 0);
        itpkLabelWith.Name = "itpkLabelWith";
        itpkLabelWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        itpkLabelWith.Properties.NullText = "(none)";
        itpkLabelWith.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
        itpkLabelWith.Size = new System.Drawing.Size(200, 20);
        itpkLabelWith.TabIndex = 1;
        // 
        // chkCleanUpText
        // 
        chkCleanUpText.AutoSize = true;
        chkCleanUpText.Location = new System.Drawing.Point(3, 130);
        chkCleanUpText.Name = "chkCleanUpText";
        chkCleanUpText.Size = new System.Drawing.Size(95, 19);
        chkCleanUpText.TabIndex = 8;
        chkCleanUpText.Text = "Clean &up text";
        chkCleanUpText.UseVisualStyleBackColor = true;
        chkCleanUpText.CheckedChanged += new System.EventHandler(chkCleanUpText_CheckedChanged);
        // 
        // chkAutoTitle
        // 
        chkAutoTitle.AutoSize = true;
        chkAutoTitle.Location = new System.Drawing.Point(3, 26);
        chkAutoTitle.Name = "chkAutoTitle";
        chkAutoTitle.Size = new System.Drawing.Size(75, 19);
        chkAutoTitle.TabIndex = 2;
        chkAutoTitle.Text = "Auto &title";
        chkAutoTitle.UseVisualStyleBackColor = true;
        chkAutoTitle.CheckedChanged += new System.EventHandler(chkAutoTitle_CheckedChanged);
        // 
        // chkExtractText
        // 
        chkExtractText.AutoSize = true;
        chkExtractText.Location = new System.Drawing.Point(3, 105);
        chkExtractText.Name = "chkExtractText";
        chkExtractText.Size = new System.Drawing.Size(83, 19);
        chkExtractText.TabIndex = 7;
        chkExtractText.Text = "E&xtract text";
        chkExtractText.UseVisualStyleBackColor = true;
        // 
        // chkAutoSourceId
        // 
        chkAutoSourceId.AutoSize = true;
        chkAutoSourceId.Location = new System.Drawing.Point(3, 80);
        chkAutoSourceId.Name = "chkAutoSourceId";
        chkAutoSourceId.Size = new System.Drawing.Size(103, 19);
        chkAutoSourceId.TabIndex = 6;
        chkAutoSourceId.Text = "Auto &source id";
        chkAutoSourceId.UseVisualStyleBackColor = true;
        // 
        // paDpi
        // 
        paDpi.Controls.Add(label2);
        paDpi.Controls.Add(buTextCleaningOptions);
        paDpi.Controls.Add(chkAutoSourceId);
        paDpi.Controls.Add(label3);
        paDpi.Controls.Add(chkExtractText);
        paDpi.Controls.Add(nudTitleLineNumber);
        paDpi.Controls.Add(chkAutoTitle);
        paDpi.Controls.Add(label4);
        paDpi.Controls.Add(chkCleanUpText);
        paDpi.Controls.Add(chkDetermineLanguage);
        paDpi.Controls.Add(itpkLabelWith);
        paDpi.Dock = System.Windows.Forms.DockStyle.Fill;
        paDpi.Location = new System.Drawing.Point(0, 0);
        paDpi.Name = "paDpi";
        paDpi.Size = new System.Drawing.Size(339, 174);
        paDpi.TabIndex = 0;
        // 
        // NewDocumentsOptionsEditor
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(paDpi);
        Name = "CorpusSyncOptionsEditor_Add";
        Size = new System.Drawing.Size(339, 174);
        ((System.ComponentModel.ISupportInitialize)nudTitleLineNumber).EndInit();
        ((System.ComponentModel.ISupportInitialize)itpkLabelWith.Properties).EndInit();
        paDpi.ResumeLayout(false);
        paDpi.PerformLayout();
        ResumeLayout(false);
    }

    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buTextCleaningOptions;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown nudTitleLineNumber;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckBox chkDetermineLanguage;
    private Eldevia.LogosLink.Desktop.Controls.ItemPicker itpkLabelWith;
    private System.Windows.Forms.CheckBox chkCleanUpText;
    private System.Windows.Forms.CheckBox chkAutoTitle;
    private System.Windows.Forms.CheckBox chkExtractText;
    private System.Windows.Forms.CheckBox chkAutoSourceId;
    private System.Windows.Forms.Panel paDpi;
}
