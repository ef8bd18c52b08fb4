namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries the name of the property that an event is about.
/// </summary>
internal class PropertyNameEventArgs : EventArgs
{
    internal PropertyNameEventArgs(string strPropertyName)
    {
        PropertyName = strPropertyName;
    }

    internal string PropertyName { get; }
}
