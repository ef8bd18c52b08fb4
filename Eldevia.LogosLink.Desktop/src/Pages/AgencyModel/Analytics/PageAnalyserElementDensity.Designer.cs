namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics;

partial class PageAnalyserElementDensity
{
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraTreeList.TreeList tlMain;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcElementKind;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCount;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerSentence;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerWord;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerNSWord;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerCharacter;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPerWFCharacter;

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
        tlMain = new DevExpress.XtraTreeList.TreeList();
        tlcElementKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        tlcCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        tlcPerSentence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        tlcPerWord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        tlcPerNSWord = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        tlcPerCharacter = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        tlcPerWFCharacter = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
        paResults.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)tlMain).BeginInit();
        SuspendLayout();
        //
        // paResults
        //
        paResults.Controls.Add(tlMain);
        paResults.Controls.SetChildIndex(tlMain, 0);
        paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
        //
        // tlMain
        //
        tlMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcElementKind, tlcCount, tlcPerSentence, tlcPerWord, tlcPerNSWord, tlcPerCharacter, tlcPerWFCharacter });
        tlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tlMain.Location = new System.Drawing.Point(0, 0);
        tlMain.MenuManager = bmanMain;
        tlMain.Name = "tlMain";
        tlMain.OptionsBehavior.AllowExpandOnDblClick = false;
        tlMain.OptionsBehavior.Editable = false;
        tlMain.Size = new System.Drawing.Size(794, 515);
        tlMain.TabIndex = 0;
        //
        // tlcElementKind
        //
        tlcElementKind.Caption = "Element kind";
        tlcElementKind.FieldName = "Element kind";
        tlcElementKind.Name = "tlcElementKind";
        tlcElementKind.Visible = true;
        tlcElementKind.VisibleIndex = 0;
        //
        // tlcCount
        //
        tlcCount.AppearanceCell.Options.UseTextOptions = true;
        tlcCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcCount.AppearanceHeader.Options.UseTextOptions = true;
        tlcCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcCount.Caption = "Count";
        tlcCount.FieldName = "Count";
        tlcCount.Format.FormatString = "N0";
        tlcCount.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
        tlcCount.Name = "tlcCount";
        tlcCount.Visible = true;
        tlcCount.VisibleIndex = 1;
        //
        // tlcPerSentence
        //
        tlcPerSentence.AppearanceCell.Options.UseTextOptions = true;
        tlcPerSentence.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerSentence.AppearanceHeader.Options.UseTextOptions = true;
        tlcPerSentence.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerSentence.Caption = "Per sentence";
        tlcPerSentence.FieldName = "Per sentence";
        tlcPerSentence.Format.FormatString = "N4";
        tlcPerSentence.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
        tlcPerSentence.Name = "tlcPerSentence";
        tlcPerSentence.Visible = true;
        tlcPerSentence.VisibleIndex = 2;
        //
        // tlcPerWord
        //
        tlcPerWord.AppearanceCell.Options.UseTextOptions = true;
        tlcPerWord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerWord.AppearanceHeader.Options.UseTextOptions = true;
        tlcPerWord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerWord.Caption = "Per word";
        tlcPerWord.FieldName = "Per word";
        tlcPerWord.Format.FormatString = "N4";
        tlcPerWord.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
        tlcPerWord.Name = "tlcPerWord";
        tlcPerWord.Visible = true;
        tlcPerWord.VisibleIndex = 3;
        //
        // tlcPerNSWord
        //
        tlcPerNSWord.AppearanceCell.Options.UseTextOptions = true;
        tlcPerNSWord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerNSWord.AppearanceHeader.Options.UseTextOptions = true;
        tlcPerNSWord.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerNSWord.Caption = "Per NS word";
        tlcPerNSWord.FieldName = "Per NS word";
        tlcPerNSWord.Format.FormatString = "N4";
        tlcPerNSWord.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
        tlcPerNSWord.Name = "tlcPerNSWord";
        tlcPerNSWord.Visible = true;
        tlcPerNSWord.VisibleIndex = 4;
        //
        // tlcPerCharacter
        //
        tlcPerCharacter.AppearanceCell.Options.UseTextOptions = true;
        tlcPerCharacter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerCharacter.AppearanceHeader.Options.UseTextOptions = true;
        tlcPerCharacter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerCharacter.Caption = "Per char";
        tlcPerCharacter.FieldName = "Per char";
        tlcPerCharacter.Format.FormatString = "N4";
        tlcPerCharacter.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
        tlcPerCharacter.Name = "tlcPerCharacter";
        tlcPerCharacter.Visible = true;
        tlcPerCharacter.VisibleIndex = 5;
        //
        // tlcPerWFCharacter
        //
        tlcPerWFCharacter.AppearanceCell.Options.UseTextOptions = true;
        tlcPerWFCharacter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerWFCharacter.AppearanceHeader.Options.UseTextOptions = true;
        tlcPerWFCharacter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tlcPerWFCharacter.Caption = "Per WF char";
        tlcPerWFCharacter.FieldName = "Per WF char";
        tlcPerWFCharacter.Format.FormatString = "N4";
        tlcPerWFCharacter.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
        tlcPerWFCharacter.Name = "tlcPerWFCharacter";
        tlcPerWFCharacter.Visible = true;
        tlcPerWFCharacter.VisibleIndex = 6;
        //
        // PageAnalyserElementDensity
        //
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Name = "PageAnalyserElementDensity";
        ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
        ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
        paResults.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)tlMain).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
