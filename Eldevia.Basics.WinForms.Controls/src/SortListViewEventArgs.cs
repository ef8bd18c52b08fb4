namespace Eldevia.Basics.WinForms.Controls;

/// <summary>Provides data for the <see cref="BetterListView.SortListView" /> event.</summary>
public class SortListViewEventArgs : EventArgs
{
    /// <summary>Initializes a new instance of the <see cref="SortListViewEventArgs" /> class.</summary>
    /// <param name="ch">Info on the column to be sorted.</param>
    internal SortListViewEventArgs(ColumnHeader ch) { Column = ch; }

    /// <summary>Gets info on the column to be sorted.</summary>
    public ColumnHeader Column { get; }
}
