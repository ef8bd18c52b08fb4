using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.CustomProperties.UserInterface;

/// <summary>
/// A custom value panel.
/// </summary>
[Description("A custom value panel.")]
[DefaultEvent("ContentChanged")]
[Designer(typeof(CustomValuePanelDesigner))]
public partial class CustomValuePanel: UserControl
  {
  #region Constants

  /// <summary>
  /// The default width of the label containing the displayed name.
  /// </summary>
  private const int km_iDefaultLabelWidth = 100;

  /// <summary>
  /// Default value for <see cref="AllowNullReferences"/>.
  /// </summary>
  private const bool km_bDefaultAllowNullReferences = true;

    #endregion

  #region Fields

  /// <summary>
  /// Indicates whether events must be supressed.
  /// </summary>
  private bool m_bSupressEvents;

  #endregion

  #region Constructor

  /// <summary>
  /// Prepares the control's initial state.
  /// </summary>
  public CustomValuePanel()
    {
    // Must run first: LabelWidth and AllowNullReferences below forward to splMain and cvedMain,
    // which are created here.
    InitializeComponent();

    m_bSupressEvents = false;
    laName.Text = "<Property Name>";
    // Goes through the DPI-scaling setter, so the designer's SplitterDistance of 100 is replaced
    // by the scaled default.
    this.LabelWidth = km_iDefaultLabelWidth;
    this.AllowNullReferences = km_bDefaultAllowNullReferences;
    }

  #endregion

  #region Methods (public)

  /// <summary>
  /// Sets up the control for user input.
  /// </summary>
  /// <param name="cp">
  /// Specifies the type of the value being received.
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities a user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  public void SetUp(CustomProperty cp,IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
    {
    // The label is always the property name followed by a colon.
    laName.Text = cp.Name+":";

    cvedMain.SetUp(cp,cpmsReferredTo);
    }

  /// <summary>
  /// Sets up the control for user input of an item by a collection.
  /// </summary>
  /// <param name="ccp">
  /// Specifies the collection managing item values received.
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities a user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  public void SetUpItem(CollectionCustomProperty ccp,
    IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
    {
    // Wraps the collection as its item property, so one item is edited like a single simple value.
    SetUp(new ItemSimpleCustomProperty(ccp),cpmsReferredTo);
    }

  /// <summary>
  /// Sets up the control for user input.
  /// </summary>
  /// <param name="cv">
  /// Specifies the type of the value being received and set the initial value offered (if applicable).
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities a user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  public void SetUp(CustomValue cv,IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
    {
    // The label comes from the property behind the value, not from the value itself.
    laName.Text = cv.AbstractTypeProperty.Name+":";

    cvedMain.SetUp(cv,cpmsReferredTo);
    }

  #endregion

  #region Events

  /// <summary>
  /// Indicates that the label width property has just changed.
  /// </summary>
  [Description("Indicates that the label width property has just changed.")]
  [Browsable(true)]
  public event EventHandler? LabelWidthChanged;

  /// <summary>
  /// Indicates that the content represented by the control has just changed.
  /// </summary>
  [Description("Indicates that the content represented by the control has just changed.")]
  [Browsable(true)]
  public event EventHandler? ContentChanged;

  #endregion

  #region  Externally visible properties

  /// <summary>
  /// Gets or sets the width of the name label.
  /// </summary>
  [Description("Gets or sets the width of the name label.")]
  [Browsable(true)]
  [DefaultValue(km_iDefaultLabelWidth)]
  public int LabelWidth
    {
    set
      {
      // The value is taken as unscaled and converted to device pixels for the current DeviceDpi.
      // For example, 100 at a factor of 1.5 gives 150. Convert.ToInt32 rounds halves to even, so
      // 101 at 1.25 (126.25) gives 126.
      double dTransformScaling = new DpiScaler(0,this.DeviceDpi).TransformScaling;
      int iLabelWidth = Convert.ToInt32(value*dTransformScaling);

      splMain.SplitterDistance = iLabelWidth;
      }
    // Returns device pixels, not the unscaled value given to the setter. Callers that store it
    // must unscale it, as CustomValueSetPanel does.
    get => splMain.SplitterDistance;
    }

  /// <summary>
  /// Gets or sets whether null references are allowed by the control in value contents.
  /// </summary>
  [Description("Gets or sets whether null references are allowed by the control in value contents.")]
  [Browsable(true)]
  [DefaultValue(km_bDefaultAllowNullReferences)]
  public bool AllowNullReferences
    {
    set => cvedMain.AllowNullReferences = value;
    get => cvedMain.AllowNullReferences;
    }

  /// <summary>
  /// Gets the embedded editor control.
  /// </summary>
  [Description("Gets the embedded editor control.")]
  [Browsable(true)]
  public CustomValueEditor Editor => cvedMain;

  #endregion

  /// <summary>
  /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
  /// there the control's graphics give it.
  /// </summary>
  private new int DeviceDpi
    {
    get
      {
      if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
        return iDpi;

      using Graphics g = CreateGraphics();
      return Convert.ToInt32(g.DpiX);
      }
    }

  #region Methods (internal)

  /// <summary>
  /// Changes the width without raising LabelWidthChanged. CustomValueSetPanel uses this to copy one
  /// panel's width to all panels without its own handler being called again for each panel.
  /// </summary>
  internal void SetLabelWidth(int iLabelWidth)
    {
    m_bSupressEvents = true;
    this.LabelWidth = iLabelWidth;
    m_bSupressEvents = false;
    }

  #endregion

  #region Event processing

  /// <summary>
  /// Called when the splitter between the label and the content control is moved.
  /// </summary>
  /// <param name="sender">Source of the event.</param>
  /// <param name="e">Event data.</param>
  private void splMain_SplitterMoved(object? sender,SplitterEventArgs e)
    {
    // Set only while SetLabelWidth runs, so only moves that don't come from that method are
    // reported.
    if (m_bSupressEvents)
      return;

    LabelWidthChanged?.Invoke(this,EventArgs.Empty);
    }

  /// <summary>
  /// Called when the label belonging to the panel is clicked on.
  /// </summary>
  /// <param name="sender">Source of the event.</param>
  /// <param name="e">Event data.</param>
  private void laName_Click(object? sender,EventArgs e)
    {
    // Clicking the name moves focus to the editor, because the label itself takes no input.
    cvedMain.Focus();
    }

  /// <summary>
  /// Called when the content editor's content has changed.
  /// </summary>
  /// <param name="sender">Source of the event.</param>
  /// <param name="e">Event data.</param>
  private void cvedMain_ContentChanged(object? sender,EventArgs e)
    {
    ContentChanged?.Invoke(this,EventArgs.Empty);
    }

  #endregion
  }
