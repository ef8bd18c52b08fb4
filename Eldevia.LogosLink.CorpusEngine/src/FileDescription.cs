using System.IO;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Provides the identifying information about a data file as used in the document header of the corpus descriptor file.
/// </summary>
public record FileDescription
{
    /// <summary>
    /// Initializes a new file description.
    /// </summary>
    /// <param name="cor">
    /// The owning corpus of which this file description applies.
    /// </param>
    /// <param name="strRelativeDirectoryName">
    /// The name of the relative directory below <paramref name="cor"/> containing the file to be described.
    /// </param>
    /// <param name="strFilename">
    /// The filename (without path) to be described.
    /// </param>
    /// <param name="dfk">
    /// The kind of data file to be described.
    /// </param>
    internal FileDescription(Corpus cor, string strRelativeDirectoryName, string strFilename, DocumentFileKind dfk)
    {
        // FullPath reads Corpus.BaseDirectory on every access, so it follows the corpus rather
        // than a path captured here.
        Corpus = cor;
        // Must be relative: Path.Combine drops BaseDirectory if this is rooted. An empty value is
        // allowed, and with "a.txt" it gives a relative path of just "a.txt", directly under the
        // base directory.
        RelativeDirectoryName = strRelativeDirectoryName;
        Filename = strFilename;
        Kind = dfk;
    }

    /// <summary>
    /// Gets a text representation of this entity.
    /// </summary>
    public override string ToString()
    {
        return $"{GetType().Name} in '{RelativeDirectoryName}' '{Filename}' ({Kind})";
    }
        
    #region Properties

    /// <summary>
    /// The relative directory name of the file being described.
    /// </summary>
    public string RelativeDirectoryName { get; }

    /// <summary>
    /// The filename of the file being described.
    /// </summary>
    public string Filename { get; }

    /// <summary>
    /// The relative path of the file being described.
    /// </summary>
    public string RelativePath => Path.Combine(RelativeDirectoryName, Filename);

    /// <summary>
    /// The full path of the file being described.
    /// </summary>
    public string FullPath => Path.Combine(Corpus.BaseDirectory, RelativeDirectoryName, Filename);

    /// <summary>
    /// The kind of data file being described.
    /// </summary>
    public DocumentFileKind Kind { get; }

    /// <summary>
    /// The owning corpus of which this file description applies.
    /// </summary>
    public Corpus Corpus { get; }

    /// <summary>
    /// Gets information about the disk access properties of the file being described.
    /// </summary>
    public FileInfo FileInfo => new FileInfo(FullPath);

    #endregion
}
