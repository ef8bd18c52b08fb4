/*
 * Shows one qualifier object in a read-only text box with a pick button and a clear button, and
 * serves as the base for pickers that override AspectName. SetUp supplies the aspect class and
 * instance model that the pick button hands to a DlgObjectPicker dialog. The ReadOnly, AllowNone
 * and Qualifier setters each store their value and call ShowData to redraw the text and button
 * states. Only the pick and clear buttons raise SelectedQualifierChanged; setting Qualifier from
 * code does not.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
  [DefaultEvent("SelectedQualifierChanged")]
  internal partial class QualifierPickerBase : UserControl
  {
    /// <summary>
    /// Initialize the control.
    /// </summary>
    public QualifierPickerBase()
    {
      // Starts with no qualifier, editable and with no choice of none; ShowData does not run until
      // SetUp or a setter is called, so the text box stays empty until then.
      InitializeComponent();
      m_obQualifier = null;
      m_bAllowNone = false;
      m_bReadOnly = false;
    }

    #region Java-standard initialization

    /// <summary>
    /// Initialize the control.
    /// </summary>
    public void SetUp(Class clAspect, InstanceModel imo)
    {
      // Both values are read only by the pick button, so SetUp must run before the user can pick.
      m_clAspectClass = clAspect;
      m_imo = imo;
      ShowData();
    }

    #endregion

    /// <summary>
    /// Notifies that the selection has changed.
    /// </summary>
    [Description("Raised when the selected qualifier changes.")]
    public event CancelEventHandler SelectedQualifierChanged;

    #region Properties

    /// <summary>
    /// Gets or sets whether the control is read-only.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(false)]
    [Description("Gets or sets whether the control is read-only.")]
    public bool ReadOnly
    {
      get
      {
        return m_bReadOnly;
      }
      set
      {
        m_bReadOnly = value;
        ShowData();
      }
    }

    /// <summary>
    /// Gets or sets whether the control allows to pick no qualifier.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(false)]
    [Description("Gets or sets whether the control allows to pick no qualifier.")]
    public bool AllowNone
    {
      get
      {
        return m_bAllowNone;
      }
      set
      {
        m_bAllowNone = value;
        ShowData();
      }
    }

    /// <summary>
    /// Gets or sets the selected qualifier.
    /// </summary>
    [Browsable(false)]
    public Object Qualifier
    {
      get
      {
        return m_obQualifier;
      }
      set
      {
        // Assigning here only redraws; no SelectedQualifierChanged is raised.
        m_obQualifier = value;
        ShowData();
      }
    }

    /// <summary>
    /// Gets the aspect name shown in the picker dialog's title. The subjective and temporal pickers
    /// override it.
    /// </summary>
    [Browsable(false)]
    public virtual string AspectName
    {
      get
      {
        // With this empty default the dialog title becomes "Pick  Qualifier", with two spaces.
        return string.Empty;
      }
    }

    #endregion

    #region Internals

    /// <summary>
    /// Display the selected qualifier.
    /// </summary>
    protected void ShowData()
    {
      if (m_obQualifier == null)
      {
        txQualifier.Text = "(none)";
      }
      else
      {
        txQualifier.Text = m_obQualifier.AsText;
      }
      // Pick depends only on ReadOnly; Clear also needs a qualifier, so it stays disabled while
      // none is set.
      buPick.Enabled = !m_bReadOnly;
      buClear.Enabled = !m_bReadOnly && (m_obQualifier != null);
      // The tooltips follow the same three cases as the button states: read-only, editable with no
      // qualifier, and editable with one.
      if (ReadOnly)
      {
        ttMain.SetToolTip(buPick, "Can't pick a qualifier");
        ttMain.SetToolTip(buClear, "Can't clear the qualifier");
      }
      else
      {
        ttMain.SetToolTip(buPick, "Pick a qualifier");
        if (Qualifier == null)
        {
          ttMain.SetToolTip(buClear, "No qualifier to clear");
        }
        else
        {
          ttMain.SetToolTip(buClear, "Clear the qualifier");
        }
      }
    }

    /// <summary>
    /// Raise SelectedQualifierChanged.
    /// </summary>
    protected void RaiseSelectedQualifierChanged()
    {
      SelectedQualifierChanged?.Invoke(this, new CancelEventArgs());
    }

    #endregion

    #region Control event handlers

    private void buPick_Click(object sender, EventArgs e)
    {
      DlgObjectPicker dl = new DlgObjectPicker();
      // m_bAllowNone reaches the dialog only through this call; the control itself never checks
      // it.
      dl.SetUp("Pick " + AspectName + " Qualifier", m_imo, m_clAspectClass, m_bAllowNone);
      // Cancel leaves the qualifier unchanged and raises nothing; any other result takes the
      // dialog's object.
      if (dl.ShowDialog() == DialogResult.Cancel)
      {
        return;
      }
      m_obQualifier = dl.Data_Object;
      // Handlers run after m_obQualifier is updated but before ShowData, so Qualifier already
      // returns the new object while the text box still shows the old one.
      RaiseSelectedQualifierChanged();
      ShowData();
    }

    private void buClear_Click(object sender, EventArgs e)
    {
      // Clearing stores null and notifies in the same order as a pick does.
      m_obQualifier = null;
      RaiseSelectedQualifierChanged();
      ShowData();
    }

    #endregion

    #region Member data

    /// <summary>
    /// Whether the control is read-only.
    /// </summary>
    protected bool m_bReadOnly;

    /// <summary>
    /// Whether the user is allowed to select no qualifier.
    /// </summary>
    protected bool m_bAllowNone;

    /// <summary>
    /// The selected qualifier.
    /// </summary>
    /// <seealso cref="Qualifier"/>
    protected Object m_obQualifier;

    /// <summary>
    /// The class of the represented aspect.
    /// </summary>
    protected Class m_clAspectClass;

    /// <summary>
    /// The modeling project owning the aspect.
    /// </summary>
    protected InstanceModel m_imo;

    #endregion

    #region Component designer code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox txQualifier;
    private System.Windows.Forms.Button buPick;
    private System.Windows.Forms.Button buClear;
    private System.Windows.Forms.ToolTip ttMain;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // ttMain was created with the components container, so disposing components also disposes
      // the tooltip.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.txQualifier = new System.Windows.Forms.TextBox();
      this.buPick = new System.Windows.Forms.Button();
      this.buClear = new System.Windows.Forms.Button();
      this.ttMain = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      //
      // txQualifier
      //
      this.txQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txQualifier.Location = new System.Drawing.Point(0, 0);
      this.txQualifier.Name = "txQualifier";
      this.txQualifier.ReadOnly = true;
      this.txQualifier.Size = new System.Drawing.Size(204, 20);
      this.txQualifier.TabIndex = 0;
      //
      // buPick
      //
      this.buPick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buPick.FlatAppearance.BorderSize = 0;
      this.buPick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buPick.Image = Properties.Resources.PickQualifier;
      this.buPick.Location = new System.Drawing.Point(210, 0);
      this.buPick.Name = "buPick";
      this.buPick.Size = new System.Drawing.Size(20, 20);
      this.buPick.TabIndex = 1;
      this.buPick.UseVisualStyleBackColor = true;
      this.buPick.Click += new System.EventHandler(this.buPick_Click);
      //
      // buClear
      //
      this.buClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buClear.FlatAppearance.BorderSize = 0;
      this.buClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buClear.Image = Properties.Resources.ClearQualifier;
      this.buClear.Location = new System.Drawing.Point(230, 0);
      this.buClear.Name = "buClear";
      this.buClear.Size = new System.Drawing.Size(20, 20);
      this.buClear.TabIndex = 2;
      this.buClear.UseVisualStyleBackColor = true;
      this.buClear.Click += new System.EventHandler(this.buClear_Click);
      //
      // QualifierPickerBase
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.buClear);
      this.Controls.Add(this.buPick);
      this.Controls.Add(this.txQualifier);
      this.Name = "QualifierPickerBase";
      this.Size = new System.Drawing.Size(250, 20);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
