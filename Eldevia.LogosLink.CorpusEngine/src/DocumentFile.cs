using System;
using System.IO;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a physical data file that belongs to a corpus document.
/// </summary>
/// <remarks>
/// A document may have multiple data files with different purposes (e.g. metadata, content, images, auxiliary files).
/// </remarks>
public class DocumentFile
{
    internal DocumentFile(Document docOwner, DocumentFileKind dfk, string strFilename)
    {
        // RelativePath, FullPath and FileInfo all go through OwnerDocument.Folder, so they only
        // work while an owner document is assigned.
        OwnerDocument = docOwner;
        Kind = dfk;
        // Assigning through the setter validates the filename here too, so a name containing
        // directory separators already fails at construction.
        Filename = strFilename;
    }
        
    /// <summary>
    /// Gets a text representation of this data file.
    /// </summary>
    public override string ToString()
    {
        // Embeds the owner document's own text representation.
        return $"{GetType().Name} of {OwnerDocument} '{Filename}' ({Kind})";
    }
        
    #region Properties

    /// <summary>
    /// The role of this data file within its document.
    /// </summary>
    /// <remarks>
    /// The kind of a file is immutable.
    /// </remarks>
    public DocumentFileKind Kind { get; }

    /// <summary>
    /// The filename (without path) of this data file.
    /// </summary>
    /// <exception cref="ArgumentException">
    /// Thrown when the filename is null, empty, or contains directory separators.
    /// </exception>
    public string Filename 
    { 
        get => filename; 
        set
        {
            PropertyValidator.ValidatePropertyPathPart(nameof(Filename), value, false);
            filename = value;
        }
    }
    private string filename;
        
    /// <summary>
    /// The relative path of this file, relative to the owner corpus.
    /// </summary>
    /// <remarks>
    /// Calculated from the folder's relative path and filename.
    /// </remarks>
    public string RelativePath => Path.Combine(OwnerDocument.Folder.RelativePath, Filename);

    /// <summary>
    /// The full path of this file.
    /// </summary>
    /// <remarks>
    /// Calculated from the folder's full path and filename.
    /// </remarks>
    public string FullPath => Path.Combine(OwnerDocument.Folder.FullPath, Filename);

    /// <summary>
    /// The document to which this data file is assigned.
    /// </summary>
    /// <remarks>
    /// This property is set automatically when the data file is being assigned or unassigned.
    /// </remarks>
    public Document OwnerDocument { get; internal set; }

    /// <summary>
    /// Provides information about the physical file on disk.
    /// </summary>
    public FileInfo FileInfo => new FileInfo(FullPath);

    #endregion

    #region Deletion

    /// <summary>
    /// Deletes this data file, thus making it no longer a part of its document.
    /// </summary>
    /// <remarks>
    /// This operation does not delete the actual file.
    /// </remarks>
    public void UnAssign()
    {
        // The owner document does the removal and, per the OwnerDocument remarks, updates that
        // property. The file on disk is left in place.
        OwnerDocument.UnAssignFile(this);
    }

    #endregion
}
