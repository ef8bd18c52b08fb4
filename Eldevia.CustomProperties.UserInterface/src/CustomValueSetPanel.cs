using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.CustomProperties.UserInterface;

/// <summary>
/// A panel for a set of custom value panels.
/// </summary>
[Description("A panel for a set of custom value panels.")]
[DefaultEvent("ContentChanged")]
[Designer(typeof(CustomValueSetPanelDesigner))]
public partial class CustomValueSetPanel: UserControl
  {
  #region Fields

  /// <summary>
  /// Panels in display order. A panel's index times the scaled step gives its Top.
  /// </summary>
  private readonly List<CustomValuePanel> m_cvpas = new();
  /// <summary>
  /// Unscaled width. Each panel scales it for its own DPI.
  /// </summary>
  private int m_iLabelWidth;

  #endregion

  #region Constants

  /// <summary>
  /// The default width of the label containing the displayed name.
  /// </summary>
  private const int km_iDefaultLabelWidth = 100;

  /// <summary>
  /// Set by SetUp. cvpa_LabelWidthChanged relies on it being set before any panel exists.
  /// </summary>
  private DpiScaler? m_dpisc;

  /// <summary>
  /// Distance between two panels.
  /// </summary>
  private const int km_iPanelStep = 25;

  /// <summary>
  /// The custom properties used in the order corresponding to the custom value panels.
  /// </summary>
  private List<CustomProperty>? m_cps;

  #endregion

  #region Constructor

  /// <summary>
  /// Prepares the control's initial state.
  /// </summary>
  public CustomValueSetPanel()
    {
    InitializeComponent();

    // No panels exist yet, so this only stores the default.
    this.LabelWidth = km_iDefaultLabelWidth;
    }

  #endregion

  #region Methods (public)

  /// <summary>
  /// Sets up the control for user input for a new instance of the set of custom properties provided.
  /// </summary>
  /// <param name="cps">
  /// Custom properties to receive values for.
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities the user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  /// <exception cref="ArgumentNullException">
  /// <paramref name="cps"/> is a <see langword="null"/> reference
  /// (<see langword="Nothing"/> in Visual Basic).
  /// </exception>
  public void SetUp(KeyedCollection<CustomProperty> cps,IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
    {
    // Captured so widths reported by panels can later be unscaled.
    m_dpisc = new DpiScaler(0,this.DeviceDpi);

    // Also removes the design-mode placeholder label from Controls.
    ResetPanels();

    m_cps = cps.ToList();

    // One panel per property, in collection order. An empty collection leaves the control with no
    // panels.
    foreach (CustomProperty cp in cps)
      AddPanel(cp,cpmsReferredTo);

    SwitchDesignModeOff();
    }

  /// <summary>
  /// Sets up the control for user input for reset of custom values for an existing instance of the set of
  /// custom properties provided.
  /// </summary>
  /// <param name="cps">
  /// Custom properties the <paramref name="cvs"/> correspond to.
  /// </param>
  /// <param name="cvs">
  /// Custom properties for the instance of the set of properties being reset.
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities the user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  /// <exception cref="ArgumentNullException">
  /// <paramref name="cps"/> is a <see langword="null"/> reference
  /// (<see langword="Nothing"/> in Visual Basic).-or-<br/>
  /// <paramref name="cvs"/> is a <see langword="null"/> reference.
  /// </exception>
  public void SetUp(KeyedCollection<CustomProperty> cps,KeyedCollection<CustomValue> cvs,
    IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
    {
    m_dpisc = new DpiScaler(0,this.DeviceDpi);

    ResetPanels();

    m_cps = cps.ToList();

    // Values follow the order of their properties in cps. A value whose property isn't in cps gets
    // index -1 and sorts first. OrderBy keeps the original order when indexes are equal.
    foreach (CustomValue cv in cvs.OrderBy(cv => m_cps.IndexOf(cv.AbstractTypeProperty)))
      AddPanel(cv,cpmsReferredTo);

    SwitchDesignModeOff();
    }

  /// <summary>
  /// Reloads the values shown by the panels from the custom values provided.
  /// </summary>
  /// <param name="cvs">
  /// Custom values to show in the corresponding panels.
  /// </param>
  /// <exception cref="ArgumentException">
  /// There is no panel for the property of one of the <paramref name="cvs"/>.
  /// </exception>
  public void ReloadValues(KeyedCollection<CustomValue> cvs)
    {
    // Every value must have a panel. If one doesn't, the values sorted before it have already been
    // loaded when the exception is thrown.
    foreach (CustomValue cv in cvs.OrderBy(cv => m_cps!.IndexOf(cv.AbstractTypeProperty)))
      {
      // Cast to object, so panels are matched by reference to the property in Tag, not by name or
      // equality.
      CustomValuePanel? cvpa = this.CustomValuePanels.FirstOrDefault(
        cvpaFind => cvpaFind.Tag==(object)cv.AbstractTypeProperty);
      if (cvpa==null)
        throw new ArgumentException("The control has no panel for property '"+cv.AbstractTypeProperty.Name+"'.");

      // Collection values load their whole Contents. Any other CustomValue subtype throws.
      cvpa.Editor.Content = cv switch
        {
        SimpleCustomValue scv => scv.Content,
        OptionListCustomValue ocv => ocv.Content,
        CollectionCustomValue ccv => ccv.Contents,
        _ => throw new ArgumentOutOfRangeException(nameof(cv))
        };
      }
    }

  #endregion

  #region Events

  /// <summary>
  /// Indicates that the label width property has just changed.
  /// </summary>
  [Description("Indicates that the label width property has just changed.")]
  [Browsable(true)]
  public event CustomValuePanelEventHandler? LabelWidthChanged;

  /// <summary>
  /// Indicates that the content represented by one of the panels in the set has just changed.
  /// </summary>
  [Description("Indicates that the content represented by one of the panels in the set has just changed.")]
  [Browsable(true)]
  public event CustomValuePanelEventHandler? ContentChanged;

  /// <summary>
  /// Indicates that the content represented by one of the panels in the set is being validated.
  /// </summary>
  [Description("Indicates that the content represented by one of the panels in the set is being validated.")]
  [Browsable(true)]
  public event CustomValuePanelCancelEventHandler? Validating;

  #endregion

  #region  Externally visible properties

  /// <summary>
  /// Gets or sets the width of name labels.
  /// </summary>
  [Description("Gets or sets the width of name labels.")]
  [Browsable(true)]
  [DefaultValue(km_iDefaultLabelWidth)]
  public int LabelWidth
    {
    set
      {
      // The stored value stays unscaled, and each panel applies its own scaling.
      m_iLabelWidth = value;
      m_cvpas.ForEach(cvpa => cvpa.LabelWidth = this.LabelWidth);
      }
    get => m_iLabelWidth;
    }

  /// <summary>
  /// Enumerates all custom value panels.
  /// </summary>
  /// <value>
  /// Enumerable collection of custom value panels.
  /// </value>
  [Browsable(false)]
  public IEnumerable<CustomValuePanel> CustomValuePanels => m_cvpas;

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

  #region Methods (private)

  /// <summary>
  /// Removes all panels.
  /// </summary>
  private void ResetPanels()
    {
    // Panels removed here are only detached, and their events stay wired to this control.
    this.Controls.Clear();
    m_cvpas.Clear();
    }

  /// <summary>
  /// Adds a panel offering to create a value for a particular custom property.
  /// </summary>
  /// <param name="cp">
  /// Corresponds to the custom property a panel controls.
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities a user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  private void AddPanel(CustomProperty cp,IEnumerable<ICustomPropertyManaged>? cpmsReferredTo)
    {
    AddPanelImpl(cp).SetUp(cp,cpmsReferredTo);
    }

  /// <summary>
  /// Adds a panel offering to reset or set the value for a particular existing custom value.
  /// </summary>
  /// <param name="cv">
  /// Corresponds to the custom value a panel controls.
  /// </param>
  /// <param name="cpmsReferredTo">
  /// The managed entities a user is allowed to pick references to when values to a reference-based
  /// property are input, if restricted (<see langword="null"/> if no contraint applies).
  /// </param>
  private void AddPanel(CustomValue cv,IEnumerable<ICustomPropertyManaged>? cpmsReferredTo)
    {
    AddPanelImpl(cv.AbstractTypeProperty).SetUp(cv,cpmsReferredTo);
    }

  /// <summary>
  /// Adds a new panel for the given custom property.
  /// </summary>
  /// <param name="cp">
  /// Corresponds to the custom property a panel controls.
  /// </param>
  /// <returns>
  /// The panel added.
  /// </returns>
  private CustomValuePanel AddPanelImpl(CustomProperty cp)
    {
    var cvpa = new CustomValuePanel();

    this.Controls.Add(cvpa);

    DpiScaler dpisc = new(0,this.DeviceDpi);
    // Row spacing follows DPI. For example, 25 at a factor of 1.5 gives 37.5, which rounds to 38,
    // and at 1.25 gives 31.
    int iStep = Convert.ToInt32(km_iPanelStep*dpisc.TransformScaling);

    cvpa.Left = 0;
    // Calculated before the panel is added to m_cvpas, so Count is still this panel's own index.
    // The third panel sits at 2 * iStep.
    cvpa.Top = m_cvpas.Count*iStep;
    cvpa.Width = this.ClientSize.Width;
    // Anchoring right lets rows stretch with the set panel after they are laid out at the current
    // client width.
    cvpa.Anchor = AnchorStyles.Left|AnchorStyles.Right|AnchorStyles.Top;
    cvpa.LabelWidth = this.LabelWidth;
    // ReloadValues finds the panel for a value through this Tag.
    cvpa.Tag = cp;

    cvpa.LabelWidthChanged += cvpa_LabelWidthChanged;
    cvpa.ContentChanged += cvpa_ContentChanged;
    cvpa.Validating += cvpa_Validating;

    m_cvpas.Add(cvpa);

    return cvpa;
    }

  #endregion

  #region Event processing

  /// <summary>
  /// Switches "design-mode lock" off.
  /// </summary>
  private void SwitchDesignModeOff()
    {
    // Hides the placeholder text shown while the control has not been set up.
    laDesignModeMessage.Visible = false;
    }

  /// <summary>
  /// Called when any of the panels have had its label width changed.
  /// </summary>
  /// <param name="sender">Source of the event.</param>
  /// <param name="e">Event data.</param>
  private void cvpa_LabelWidthChanged(object? sender,EventArgs e)
    {
    var cvpa = (CustomValuePanel)sender!;

    // The panel reports device pixels. They are converted back to the unscaled width that the
    // panels' LabelWidth setter expects.
    m_iLabelWidth = m_dpisc!.UnScale(cvpa.LabelWidth);
    // Also applied to the panel that was dragged. SetLabelWidth suppresses events, so this handler
    // isn't entered again.
    m_cvpas.ForEach(cvpa => cvpa.SetLabelWidth(m_iLabelWidth));

    // The event data carries the panel whose splitter the user moved.
    this.LabelWidthChanged?.Invoke(this,new(cvpa));
    }

  /// <summary>
  /// Called when any of the contents corresponding to any of the custom value panels has changed.
  /// </summary>
  /// <param name="sender">Source of the event.</param>
  /// <param name="e">Event data.</param>
  private void cvpa_ContentChanged(object? sender,EventArgs e)
    {
    this.ContentChanged?.Invoke(this,new((CustomValuePanel)sender!));
    }

  /// <summary>
  /// Called when any of the contents corresponding to any of the custom value panels is validated.
  /// </summary>
  /// <param name="sender">Source of the event.</param>
  /// <param name="e">Event data.</param>
  private void cvpa_Validating(object? sender,CancelEventArgs e)
    {
    CustomValuePanelCancelEventArgs cvpace = new((CustomValuePanel)sender!);
    this.Validating?.Invoke(this,cvpace);

    // The outer handlers' decision replaces any Cancel value already set by other handlers of the
    // panel's Validating event.
    e.Cancel = cvpace.Cancel;
    }

  #endregion
  }
