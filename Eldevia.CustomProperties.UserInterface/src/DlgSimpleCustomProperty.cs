namespace Eldevia.CustomProperties.UserInterface;

/// <summary>
/// Creates or edits a simple custom property: the fields of <see cref="DlgCustomProperty"/> alone.
/// </summary>
internal class DlgSimpleCustomProperty: DlgCustomProperty
  {
  }
