namespace Eldevia.Basics.WinForms.Controls;

/// <summary>Provides data for the SearchObject event.</summary>
public class SearchResultEventArgs : EventArgs
{
    /// <summary>Initializes a new instance of the <see cref="SearchResultEventArgs" /> class.</summary>
    internal SearchResultEventArgs()
    {
        // Match starts null so that "no handler answered" stays distinct from false.
        Match = null;
    }

    /// <summary>Gets or sets whether there was a match.</summary>
    public bool? Match { get; set; }
}
