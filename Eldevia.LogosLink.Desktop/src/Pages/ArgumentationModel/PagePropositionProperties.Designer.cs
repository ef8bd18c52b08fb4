namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel {
  partial class PagePropositionProperties {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      label2 = new System.Windows.Forms.Label();
      txContent = new System.Windows.Forms.TextBox();
      label3 = new System.Windows.Forms.Label();
      epkSpeaker = new Controls.ElementPickerNav();
      dnAssociatedLocution = new Basics.WinForms.Controls.DisplayNav();
      label4 = new System.Windows.Forms.Label();
      wecbStatementType = new Controls.WizardEnumComboBox();
      wecbTense = new Controls.WizardEnumComboBox();
      wecbFactualAspect = new Controls.WizardEnumComboBox();
      wecbOntologicalAspect = new Controls.WizardEnumComboBox();
      wecbModality = new Controls.WizardEnumComboBox();
      label5 = new System.Windows.Forms.Label();
      label6 = new System.Windows.Forms.Label();
      label7 = new System.Windows.Forms.Label();
      label8 = new System.Windows.Forms.Label();
      label9 = new System.Windows.Forms.Label();
      tabRelated = new System.Windows.Forms.TabControl();
      tapCharacterisation = new System.Windows.Forms.TabPage();
      label13 = new System.Windows.Forms.Label();
      tvedTruthValue = new Eldevia.Basics.WinForms.Controls.TriValueEditor();
      tapIncomingArgumentationRelations = new System.Windows.Forms.TabPage();
      eledIncomingArgumentationRelations = new Controls.OwnedElementListEditor();
      imglsMain = new System.Windows.Forms.ImageList(components);
      tapOutgoingArgumentationRelations = new System.Windows.Forms.TabPage();
      eledOutgoingArgumentationRelations = new Controls.OwnedElementListEditor();
      label10 = new System.Windows.Forms.Label();
      dnIncomingIllocutionaryForce = new Eldevia.Basics.WinForms.Controls.DisplayNav();
      lkcxedLinkedContext = new Controls.LinkedContextElementEditor();
      label11 = new System.Windows.Forms.Label();
      txArgumentationRoles = new System.Windows.Forms.TextBox();
      laOrientation = new System.Windows.Forms.Label();
      lkpoadLinkedAdherences = new Controls.LinkedPositionAdherencesEditor();
      label12 = new System.Windows.Forms.Label();
      tabRelated.SuspendLayout();
      tapCharacterisation.SuspendLayout();
      tapIncomingArgumentationRelations.SuspendLayout();
      tapOutgoingArgumentationRelations.SuspendLayout();
      SuspendLayout();
      // 
      // txKey
      // 
      txKey.Location = new System.Drawing.Point(118, 28);
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(3, 59);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(51, 15);
      label2.TabIndex = 4;
      label2.Text = "&Speaker:";
      // 
      // txContent
      // 
      txContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txContent.Location = new System.Drawing.Point(118, 115);
      txContent.Multiline = true;
      txContent.Name = "txContent";
      txContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      txContent.Size = new System.Drawing.Size(899, 92);
      txContent.TabIndex = 9;
      txContent.Validating += txContent_Validating;
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(3, 118);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(53, 15);
      label3.TabIndex = 8;
      label3.Text = "&Content:";
      // 
      // epkSpeaker
      // 
      epkSpeaker.Location = new System.Drawing.Point(118, 57);
      epkSpeaker.Name = "epkSpeaker";
      epkSpeaker.Size = new System.Drawing.Size(279, 23);
      epkSpeaker.TabIndex = 5;
      epkSpeaker.Validating += epkSpeaker_Validating;
      // 
      // dnAssociatedLocution
      // 
      dnAssociatedLocution.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      dnAssociatedLocution.Location = new System.Drawing.Point(118, 86);
      dnAssociatedLocution.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      dnAssociatedLocution.Name = "dnAssociatedLocution";
      dnAssociatedLocution.Size = new System.Drawing.Size(898, 23);
      dnAssociatedLocution.TabIndex = 7;
      dnAssociatedLocution.NavRequested += dnAssociatedLocution_NavRequested;
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(3, 89);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(57, 15);
      label4.TabIndex = 6;
      label4.Text = "&Locution:";
      // 
      // wecbStatementType
      // 
      wecbStatementType.Location = new System.Drawing.Point(111, 6);
      wecbStatementType.Name = "wecbStatementType";
      wecbStatementType.Size = new System.Drawing.Size(185, 23);
      wecbStatementType.TabIndex = 1;
      wecbStatementType.Validating += wecbStatementType_Validating;
      // 
      // wecbTense
      // 
      wecbTense.Location = new System.Drawing.Point(111, 35);
      wecbTense.Name = "wecbTense";
      wecbTense.Size = new System.Drawing.Size(185, 23);
      wecbTense.TabIndex = 3;
      wecbTense.Validating += wecbTense_Validating;
      // 
      // wecbFactualAspect
      // 
      wecbFactualAspect.Location = new System.Drawing.Point(445, 9);
      wecbFactualAspect.Name = "wecbFactualAspect";
      wecbFactualAspect.Size = new System.Drawing.Size(185, 23);
      wecbFactualAspect.TabIndex = 7;
      wecbFactualAspect.Validating += wecbFactualAspect_Validating;
      // 
      // wecbOntologicalAspect
      // 
      wecbOntologicalAspect.Location = new System.Drawing.Point(445, 38);
      wecbOntologicalAspect.Name = "wecbOntologicalAspect";
      wecbOntologicalAspect.Size = new System.Drawing.Size(185, 23);
      wecbOntologicalAspect.TabIndex = 9;
      wecbOntologicalAspect.Validating += wecbOntologicalAspect_Validating;
      // 
      // wecbModality
      // 
      wecbModality.Location = new System.Drawing.Point(111, 64);
      wecbModality.Name = "wecbModality";
      wecbModality.Size = new System.Drawing.Size(185, 23);
      wecbModality.TabIndex = 5;
      wecbModality.Validating += wecbModality_Validating;
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(6, 9);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(90, 15);
      label5.TabIndex = 0;
      label5.Text = "St&atement type:";
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(6, 38);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(40, 15);
      label6.TabIndex = 2;
      label6.Text = "&Tense:";
      // 
      // label7
      // 
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(330, 12);
      label7.Name = "label7";
      label7.Size = new System.Drawing.Size(85, 15);
      label7.TabIndex = 6;
      label7.Text = "&Factual aspect:";
      // 
      // label8
      // 
      label8.AutoSize = true;
      label8.Location = new System.Drawing.Point(330, 41);
      label8.Name = "label8";
      label8.Size = new System.Drawing.Size(109, 15);
      label8.TabIndex = 8;
      label8.Text = "&Ontological aspect:";
      // 
      // label9
      // 
      label9.AutoSize = true;
      label9.Location = new System.Drawing.Point(6, 67);
      label9.Name = "label9";
      label9.Size = new System.Drawing.Size(57, 15);
      label9.TabIndex = 4;
      label9.Text = "&Modality:";
      // 
      // tabRelated
      // 
      tabRelated.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tabRelated.Controls.Add(tapCharacterisation);
      tabRelated.Controls.Add(tapIncomingArgumentationRelations);
      tabRelated.Controls.Add(tapOutgoingArgumentationRelations);
      tabRelated.Location = new System.Drawing.Point(3, 305);
      tabRelated.MinimumSize = new System.Drawing.Size(0, 150);
      tabRelated.Name = "tabRelated";
      tabRelated.SelectedIndex = 0;
      tabRelated.Size = new System.Drawing.Size(1018, 431);
      tabRelated.TabIndex = 16;
      // 
      // tapCharacterisation
      // 
      tapCharacterisation.Controls.Add(wecbStatementType);
      tapCharacterisation.Controls.Add(label6);
      tapCharacterisation.Controls.Add(label13);
      tapCharacterisation.Controls.Add(label7);
      tapCharacterisation.Controls.Add(tvedTruthValue);
      tapCharacterisation.Controls.Add(label5);
      tapCharacterisation.Controls.Add(label8);
      tapCharacterisation.Controls.Add(label9);
      tapCharacterisation.Controls.Add(wecbTense);
      tapCharacterisation.Controls.Add(wecbFactualAspect);
      tapCharacterisation.Controls.Add(wecbModality);
      tapCharacterisation.Controls.Add(wecbOntologicalAspect);
      tapCharacterisation.Location = new System.Drawing.Point(4, 24);
      tapCharacterisation.Name = "tapCharacterisation";
      tapCharacterisation.Padding = new System.Windows.Forms.Padding(3);
      tapCharacterisation.Size = new System.Drawing.Size(1010, 403);
      tapCharacterisation.TabIndex = 2;
      tapCharacterisation.Text = "Characterisation";
      tapCharacterisation.UseVisualStyleBackColor = true;
      // 
      // label13
      // 
      label13.AutoSize = true;
      label13.Location = new System.Drawing.Point(330, 67);
      label13.Name = "label13";
      label13.Size = new System.Drawing.Size(69, 15);
      label13.TabIndex = 10;
      label13.Text = "&Truth value:";
      // 
      // tvedTruthValue
      // 
      tvedTruthValue.Location = new System.Drawing.Point(445, 67);
      tvedTruthValue.Name = "tvedTruthValue";
      tvedTruthValue.Size = new System.Drawing.Size(135, 23);
      tvedTruthValue.TabIndex = 11;
      tvedTruthValue.Validating += tvedTruthValue_Validating;
      // 
      // tapIncomingArgumentationRelations
      // 
      tapIncomingArgumentationRelations.Controls.Add(eledIncomingArgumentationRelations);
      tapIncomingArgumentationRelations.Location = new System.Drawing.Point(4, 24);
      tapIncomingArgumentationRelations.Name = "tapIncomingArgumentationRelations";
      tapIncomingArgumentationRelations.Padding = new System.Windows.Forms.Padding(3);
      tapIncomingArgumentationRelations.Size = new System.Drawing.Size(1010, 403);
      tapIncomingArgumentationRelations.TabIndex = 0;
      tapIncomingArgumentationRelations.Text = "Incoming Argumentation Relations";
      tapIncomingArgumentationRelations.UseVisualStyleBackColor = true;
      // 
      // eledIncomingArgumentationRelations
      // 
      eledIncomingArgumentationRelations.AutoWidthColumn = null;
      eledIncomingArgumentationRelations.Dock = System.Windows.Forms.DockStyle.Fill;
      eledIncomingArgumentationRelations.ImageList = imglsMain;
      eledIncomingArgumentationRelations.Location = new System.Drawing.Point(3, 3);
      eledIncomingArgumentationRelations.Name = "eledIncomingArgumentationRelations";
      eledIncomingArgumentationRelations.Size = new System.Drawing.Size(1004, 397);
      eledIncomingArgumentationRelations.TabIndex = 0;
      // 
      // imglsMain
      // 
      imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      imglsMain.ImageSize = new System.Drawing.Size(16, 16);
      imglsMain.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // tapOutgoingArgumentationRelations
      // 
      tapOutgoingArgumentationRelations.Controls.Add(eledOutgoingArgumentationRelations);
      tapOutgoingArgumentationRelations.Location = new System.Drawing.Point(4, 24);
      tapOutgoingArgumentationRelations.Name = "tapOutgoingArgumentationRelations";
      tapOutgoingArgumentationRelations.Padding = new System.Windows.Forms.Padding(3);
      tapOutgoingArgumentationRelations.Size = new System.Drawing.Size(1010, 403);
      tapOutgoingArgumentationRelations.TabIndex = 1;
      tapOutgoingArgumentationRelations.Text = "Outgoing Argumentation Relations";
      tapOutgoingArgumentationRelations.UseVisualStyleBackColor = true;
      // 
      // eledOutgoingArgumentationRelations
      // 
      eledOutgoingArgumentationRelations.AutoWidthColumn = null;
      eledOutgoingArgumentationRelations.Dock = System.Windows.Forms.DockStyle.Fill;
      eledOutgoingArgumentationRelations.ImageList = imglsMain;
      eledOutgoingArgumentationRelations.Location = new System.Drawing.Point(3, 3);
      eledOutgoingArgumentationRelations.Name = "eledOutgoingArgumentationRelations";
      eledOutgoingArgumentationRelations.Size = new System.Drawing.Size(1004, 397);
      eledOutgoingArgumentationRelations.TabIndex = 0;
      // 
      // label10
      // 
      label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      label10.AutoSize = true;
      label10.Location = new System.Drawing.Point(7, 746);
      label10.Name = "label10";
      label10.Size = new System.Drawing.Size(113, 15);
      label10.TabIndex = 17;
      label10.Text = "Incoming illo. &force:";
      // 
      // dnIncomingIllocutionaryForce
      // 
      dnIncomingIllocutionaryForce.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      dnIncomingIllocutionaryForce.Location = new System.Drawing.Point(119, 742);
      dnIncomingIllocutionaryForce.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      dnIncomingIllocutionaryForce.Name = "dnIncomingIllocutionaryForce";
      dnIncomingIllocutionaryForce.Size = new System.Drawing.Size(898, 23);
      dnIncomingIllocutionaryForce.TabIndex = 18;
      dnIncomingIllocutionaryForce.NavRequested += dnIncomingIllocutionaryForce_NavRequested;
      // 
      // lkcxedLinkedContext
      // 
      lkcxedLinkedContext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lkcxedLinkedContext.EnableAgents = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.None;
      lkcxedLinkedContext.EnablePositions = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.None;
      lkcxedLinkedContext.Location = new System.Drawing.Point(118, 242);
      lkcxedLinkedContext.Name = "lkcxedLinkedContext";
      lkcxedLinkedContext.Size = new System.Drawing.Size(898, 23);
      lkcxedLinkedContext.TabIndex = 13;
      lkcxedLinkedContext.Validating += lkcxedLinkedContext_Validating;
      // 
      // label11
      // 
      label11.AutoSize = true;
      label11.Location = new System.Drawing.Point(3, 245);
      label11.Name = "label11";
      label11.Size = new System.Drawing.Size(87, 15);
      label11.TabIndex = 12;
      label11.Text = "&Linked context:";
      // 
      // txArgumentationRoles
      // 
      txArgumentationRoles.Location = new System.Drawing.Point(118, 213);
      txArgumentationRoles.Name = "txArgumentationRoles";
      txArgumentationRoles.ReadOnly = true;
      txArgumentationRoles.Size = new System.Drawing.Size(279, 23);
      txArgumentationRoles.TabIndex = 11;
      // 
      // laOrientation
      // 
      laOrientation.AutoSize = true;
      laOrientation.Location = new System.Drawing.Point(3, 216);
      laOrientation.Name = "laOrientation";
      laOrientation.Size = new System.Drawing.Size(114, 15);
      laOrientation.TabIndex = 10;
      laOrientation.Text = "&Argumentation role:";
      // 
      // lkpoadLinkedAdherences
      // 
      lkpoadLinkedAdherences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lkpoadLinkedAdherences.Location = new System.Drawing.Point(118, 271);
      lkpoadLinkedAdherences.Name = "lkpoadLinkedAdherences";
      lkpoadLinkedAdherences.Size = new System.Drawing.Size(898, 23);
      lkpoadLinkedAdherences.TabIndex = 15;
      lkpoadLinkedAdherences.Validating += lkpoadLinkedAdherences_Validating;
      // 
      // label12
      // 
      label12.AutoSize = true;
      label12.Location = new System.Drawing.Point(3, 274);
      label12.Name = "label12";
      label12.Size = new System.Drawing.Size(108, 15);
      label12.TabIndex = 14;
      label12.Text = "Linked ad&herences:";
      // 
      // PagePropositionProperties
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(tabRelated);
      Controls.Add(txArgumentationRoles);
      Controls.Add(dnIncomingIllocutionaryForce);
      Controls.Add(laOrientation);
      Controls.Add(label10);
      Controls.Add(lkpoadLinkedAdherences);
      Controls.Add(lkcxedLinkedContext);
      Controls.Add(label12);
      Controls.Add(label11);
      Controls.Add(epkSpeaker);
      Controls.Add(label2);
      Controls.Add(label4);
      Controls.Add(dnAssociatedLocution);
      Controls.Add(label3);
      Controls.Add(txContent);
      Name = "PagePropositionProperties";
      Controls.SetChildIndex(txContent, 0);
      Controls.SetChildIndex(label3, 0);
      Controls.SetChildIndex(dnAssociatedLocution, 0);
      Controls.SetChildIndex(label4, 0);
      Controls.SetChildIndex(label2, 0);
      Controls.SetChildIndex(epkSpeaker, 0);
      Controls.SetChildIndex(label11, 0);
      Controls.SetChildIndex(label12, 0);
      Controls.SetChildIndex(lkcxedLinkedContext, 0);
      Controls.SetChildIndex(txKey, 0);
      Controls.SetChildIndex(lkpoadLinkedAdherences, 0);
      Controls.SetChildIndex(label10, 0);
      Controls.SetChildIndex(laOrientation, 0);
      Controls.SetChildIndex(dnIncomingIllocutionaryForce, 0);
      Controls.SetChildIndex(txArgumentationRoles, 0);
      Controls.SetChildIndex(tabRelated, 0);
      tabRelated.ResumeLayout(false);
      tapCharacterisation.ResumeLayout(false);
      tapCharacterisation.PerformLayout();
      tapIncomingArgumentationRelations.ResumeLayout(false);
      tapOutgoingArgumentationRelations.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
    private System.Windows.Forms.Label label2;

    private System.Windows.Forms.TextBox txContent;
    private System.Windows.Forms.Label label3;
    private Controls.ElementPickerNav epkSpeaker;
    private Basics.WinForms.Controls.DisplayNav dnAssociatedLocution;
    private System.Windows.Forms.Label label4;
    private Controls.WizardEnumComboBox wecbStatementType;
    private Controls.WizardEnumComboBox wecbTense;
    private Controls.WizardEnumComboBox wecbFactualAspect;
    private Controls.WizardEnumComboBox wecbOntologicalAspect;
    private Controls.WizardEnumComboBox wecbModality;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TabControl tabRelated;
    private System.Windows.Forms.TabPage tapIncomingArgumentationRelations;
    private System.Windows.Forms.TabPage tapOutgoingArgumentationRelations;
    private System.Windows.Forms.Label label10;
    private Basics.WinForms.Controls.DisplayNav dnIncomingIllocutionaryForce;
    private Controls.OwnedElementListEditor eledIncomingArgumentationRelations;
    private Controls.OwnedElementListEditor eledOutgoingArgumentationRelations;
    private System.Windows.Forms.ImageList imglsMain;
    private Controls.LinkedContextElementEditor lkcxedLinkedContext;
    private System.Windows.Forms.Label label11;
    private Controls.LinkedPositionAdherencesEditor lkpoadLinkedAdherences;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private Basics.WinForms.Controls.TriValueEditor tvedTruthValue;
    protected System.Windows.Forms.TextBox txArgumentationRoles;
    protected System.Windows.Forms.Label laOrientation;
    private System.Windows.Forms.TabPage tapCharacterisation;
  }
}
