namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Provides additional options for importing packages.
/// </summary>
public record ImportPackageOptions
{
    /// <summary>
    /// Constructor - provides defaults.
    /// </summary>
    public ImportPackageOptions()
    {
        // A null destination means the package root folder is used. A null label means no label is
        // assigned.
        DestinationRootFolder = null;
        LabelWith = null;
    }
        
    /// <summary>
    /// The folder to which the imported package will be integrated. If null, the package root folder is taken as destination.
    /// </summary>
    public Folder DestinationRootFolder { get; set; }

    /// <summary>
    /// An optional label that will be assigned to all documents imported from the supplied package.
    /// </summary>
    public Label LabelWith { get; set; } 
}
