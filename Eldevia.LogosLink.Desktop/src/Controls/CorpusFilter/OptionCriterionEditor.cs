/*
 * Edits one option filter criterion, whose test value is picked from an option list of the loaded
 * corpus. SetUp binds the criterion, fills the operator box with every operator and chooses the
 * option list by property. ShowData copies the criterion into the controls. The two handlers write
 * the user's choices back and raise the change notification. SetUp must run before ShowData or the
 * value handler, which use the criterion without a null check.
 */
using System.ComponentModel;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter;

public class OptionCriterionEditor : SimpleCriterionEditor
  {
  public OptionCriterionEditor()  
    {
    InitializeComponent();

    }

  internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor? ccredOwner, OptionFilterCriterion opfcr)
    {
    SetUp(fedOwner, ccredOwner);

    ecbRelOp.SetUp(BetterEnums.OptionCriterionOpEnum, null);

    // Kind, AuthorGender and AuthorCountry each map to their own corpus option list. Any other
    // property throws, so a new property needs a case here before its criteria can be edited.
    switch (opfcr.Property)
      {
      case OptionCriterionProperty.Kind:
        oplcbValue.SetUp(m_fedOwner.LoadedCorpus.Corpus.DocumentKindsOptionList);
        break;

      case OptionCriterionProperty.AuthorGender:
        oplcbValue.SetUp(m_fedOwner.LoadedCorpus.Corpus.GendersOptionList);
        break;

      case OptionCriterionProperty.AuthorCountry:
        oplcbValue.SetUp(m_fedOwner.LoadedCorpus.Corpus.CountriesOptionList);
        break;

      default:
        throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<OptionCriterionProperty>("option criterion property", opfcr.Property); 
      }


    // Set last, so the operator handler ignores any selection change raised during setup.
    m_opfcr= opfcr;
    }

  internal override SimpleFilterCriterion SimpleFilterCriterion { get { return m_opfcr; } }


  internal override void ShowData()
    {
    base.ShowData();
    laProperty.Text= BetterEnums.OptionCriterionPropertyEnum.AllItems[m_opfcr.Property].Text;
    ecbRelOp.SelectedEnumItem= m_opfcr.Operator;
    oplcbValue.Visible= m_opfcr.IsUsingTestValue; 

    oplcbValue.SelectedOptionItem= m_opfcr.TestValue;
    }

  void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e)
    {
    if (m_opfcr==null) return;

    m_opfcr.Operator= (OptionCriterionOp)ecbRelOp.SelectedEnumItem!;
    ShowData();
    RaiseCriterionChanged();
    }


  /// <summary>
  /// When a test value is used and the list check fails, the event is cancelled and focus stays on
  /// the box. Otherwise the selected item is stored and listeners are notified.
  /// </summary>
  void oplcbValue_Validating(object sender, CancelEventArgs e)
    {
    if (m_opfcr.IsUsingTestValue)
      {
      if (!oplcbValue.ValidateListControl(laProperty.Text, true, false))
      {
        e.Cancel= true;
        return;
        }
      }

    m_opfcr.TestValue= oplcbValue.SelectedOptionItem;
    RaiseCriterionChanged();
    }

  protected override void Dispose(bool disposing)
    {
    if (disposing && (components != null))
      {
      components.Dispose();
      }
    base.Dispose(disposing);
    }

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  void InitializeComponent()
    {
    this.ecbRelOp = new Basics.WinForms.Controls.EnumComboBox();
    this.oplcbValue = new Eldevia.LogosLink.Desktop.Controls.OptionListComboBox();
    this.SuspendLayout();
    // 
    // ecbRelOp
    // 
    this.ecbRelOp.BackColor = System.Drawing.SystemColors.Window;
    this.ecbRelOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.ecbRelOp.FormattingEnabled = true;
    this.ecbRelOp.Location = new System.Drawing.Point(3, 21);
    this.ecbRelOp.Name = "ecbRelOp";
    this.ecbRelOp.SelectedEnumItem = null;
    this.ecbRelOp.Size = new System.Drawing.Size(150, 23);
    this.ecbRelOp.TabIndex = 1;
    this.ecbRelOp.SelectedIndexChanged += this.ecbRelOp_SelectedIndexChanged;
    // 
    // oplcbValue
    // 
    this.oplcbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
    this.oplcbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.oplcbValue.FormattingEnabled = true;
    this.oplcbValue.Location = new System.Drawing.Point(159, 21);
    this.oplcbValue.Name = "oplcbValue";
    this.oplcbValue.SelectedEntity = null;
    this.oplcbValue.Size = new System.Drawing.Size(238, 23);
    this.oplcbValue.TabIndex = 2;
    this.oplcbValue.UseNone = true;
    this.oplcbValue.Validating += oplcbValue_Validating;
    // 
    // OptionCriterionEditor
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.oplcbValue);
    this.Controls.Add(this.ecbRelOp);
    this.Name = "OptionCriterionEditor";
    this.Controls.SetChildIndex(this.laProperty, 0);
    this.Controls.SetChildIndex(this.ecbRelOp, 0);
    this.Controls.SetChildIndex(this.oplcbValue, 0);
    this.ResumeLayout(false);
    this.PerformLayout();
    }

  OptionFilterCriterion? m_opfcr;
  IContainer? components;
  EnumComboBox ecbRelOp;
  OptionListComboBox oplcbValue;
  }
