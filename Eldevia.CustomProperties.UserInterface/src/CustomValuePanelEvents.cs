using System.ComponentModel;

namespace Eldevia.CustomProperties.UserInterface;

/// <summary>
/// Handles an event raised by a <see cref="CustomValueSetPanel"/> for one of its panels.
/// </summary>
public delegate void CustomValuePanelEventHandler(object sender,CustomValuePanelEventArgs e);

/// <summary>
/// Handles a cancellable event raised by a <see cref="CustomValueSetPanel"/> for one of its panels.
/// </summary>
public delegate void CustomValuePanelCancelEventHandler(object sender,CustomValuePanelCancelEventArgs e);

/// <summary>
/// Event data naming the panel concerned.
/// </summary>
public class CustomValuePanelEventArgs: EventArgs
  {
  public CustomValuePanelEventArgs(CustomValuePanel cvpa) => this.CustomValuePanel = cvpa;

  /// <summary>
  /// The panel the event is raised for.
  /// </summary>
  public CustomValuePanel CustomValuePanel { get; }
  }

/// <summary>
/// Cancellable event data naming the panel concerned.
/// </summary>
public class CustomValuePanelCancelEventArgs: CancelEventArgs
  {
  public CustomValuePanelCancelEventArgs(CustomValuePanel cvpa) => this.CustomValuePanel = cvpa;

  /// <summary>
  /// The panel the event is raised for.
  /// </summary>
  public CustomValuePanel CustomValuePanel { get; }
  }

/// <summary>
/// Outcome of <see cref="CustomValueEditor.CheckValid"/>.
/// </summary>
public enum ValidationResult
  {
  OK,
  CantBeNull,
  WrongFormat,
  WrongCardinality
  }
