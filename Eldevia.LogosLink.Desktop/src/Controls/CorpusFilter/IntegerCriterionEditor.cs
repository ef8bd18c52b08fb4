/*
 * Edits one integer filter criterion. SetUp binds the criterion and fills the operator list.
 * ShowData copies the criterion into the label, operator box and value box. The two handlers write
 * the user's edits back and raise the change notification. SetUp must run first, since ShowData
 * and the value handler read the criterion without a null check.
 */
using System.ComponentModel;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter;

public class IntegerCriterionEditor : SimpleCriterionEditor
  {
  public IntegerCriterionEditor()  
    {
    InitializeComponent();
    }

  internal void SetUp(FilterEditor fedOwner, CompoundCriterionEditor? ccredOwner, IntegerFilterCriterion ifcr)
    {
    SetUp(fedOwner, ccredOwner);

    Func<BetterEnumItem<IntegerCriterionOp>,Boolean>? filterFunc= null;

    // For these three properties the operator list leaves out IsNotBlank and IsBlank.
    if (ifcr.Property==IntegerCriterionProperty.LabelCount || ifcr.Property==IntegerCriterionProperty.TopicCount || ifcr.Property==IntegerCriterionProperty.AuthorCount)  
      filterFunc= bei=>bei.Value!=IntegerCriterionOp.IsNotBlank && bei.Value!=IntegerCriterionOp.IsBlank;

    ecbRelOp.SetUp(BetterEnums.IntegerCriterionOpEnum, filterFunc);
    // Stored only after the operator list is filled, so the selection handler ignores any change
    // raised before this point.
    m_ifcr= ifcr;
    }


  internal override SimpleFilterCriterion SimpleFilterCriterion { get { return m_ifcr; } }

  internal override void ShowData()
    {
    base.ShowData();
    laProperty.Text= BetterEnums.IntegerCriterionPropertyEnum.AllItems[m_ifcr.Property].Text;
    ecbRelOp.SelectedEnumItem= m_ifcr.Operator;
    txValue.Visible= m_ifcr.IsUsingTestValue; 

    txValue.Text= Basics.DataProcessing.DataConversion.Int32ToText(m_ifcr.TestValue);
    }

  void ecbRelOp_SelectedIndexChanged(object sender, EventArgs e)
    {
    if (m_ifcr==null) return;

    m_ifcr.Operator= (IntegerCriterionOp)ecbRelOp.SelectedEnumItem!;
    // ShowData is rerun so the value box appears or hides to suit the new operator before
    // listeners are told.
    ShowData();
    RaiseCriterionChanged();
    }


  /// <summary>
  /// While a test value is used, "12" stores 12. "-3" is outside the range 0 to Int32.MaxValue, so
  /// the event is cancelled, focus stays in the box and the criterion is left unchanged.
  /// </summary>
  void txValue_Validating(object sender, CancelEventArgs e)
    {
    if (m_ifcr.IsUsingTestValue)
      {
      if (!txValue.ValidateTextBoxInt32(laProperty.Text, false, 0, Int32.MaxValue))
        {
        e.Cancel= true;
        return;
        }
      }

    m_ifcr.TestValue= Int32.Parse(txValue.Text);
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
    this.txValue = new System.Windows.Forms.TextBox();
    this.SuspendLayout();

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
    // txValue
    // 
    this.txValue.Location = new System.Drawing.Point(159, 21);
    this.txValue.Name = "txValue";
    this.txValue.Size = new System.Drawing.Size(50, 23);
    this.txValue.TabIndex = 2;
    this.txValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.txValue.Validating += this.txValue_Validating;
    // 
    // IntegerCriterionEditor
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.txValue);
    this.Controls.Add(this.ecbRelOp);
    this.Name = "IntegerCriterionEditor";
    this.Controls.SetChildIndex(this.laProperty, 0);
    this.Controls.SetChildIndex(this.ecbRelOp, 0);
    this.Controls.SetChildIndex(this.txValue, 0);
    this.ResumeLayout(false);
    this.PerformLayout();
    }

  IntegerFilterCriterion? m_ifcr;
  IContainer? components;
  EnumComboBox ecbRelOp;
  TextBox txValue;
  }
