using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a folder (or directory) in a corpus, which can contain files, other folders, or both.
/// </summary>
public partial class Folder : CorpusElement
{
    /// <summary>
    /// The marker appended to the text representation of the root folder.
    /// </summary>
    /// <remarks>
    /// Every corpus must have a root folder object. It can be neither deleted nor renamed.
    /// </remarks>
    public const string RootName = "(root)";
        
    /// <summary>
    /// The subfolders of this folder.
    /// </summary>
    public CorpusElementCollection<Folder> SubFolders { get; } = new();

    /// <summary>
    /// All documents assigned to this folder.
    /// </summary>
    public CorpusElementCollection<Document> AllDocuments { get; } = new();
    /// <summary>
    /// The documents of the element that are active in the corpus, in a new collection on every call.
    /// </summary>
    public CorpusElementCollection<Document> ActiveDocuments => new(AllDocuments.Where(Owner.ActiveDocuments.Contains));
        
    internal Folder(Corpus corOwner, int iId, string strName, Folder foParent) : base(corOwner, iId)
    {
        // ParentFolder must be set before Name, because the Name setter uses IsRoot and the
        // parent's SubFolders for its uniqueness check.
        ParentFolder = foParent;
        Name = strName;
        // An empty description passes the 0 to 4000 length range.
        Description = string.Empty;
    }

    /// <summary>
    /// Constructor used when creating the root folder.
    /// </summary>
    internal Folder(Corpus corOwner, int iId): base(corOwner, iId)
    {
        // A null parent is what makes this folder the root, and the setter accepts null.
        ParentFolder = null;
        // The Name setter only lets the root be named while the corpus is initialising, so the
        // root must be created then. The empty name makes the root's RelativePath "" and its
        // FullPath the base directory. A child "A" then gets RelativePath "A".
        Name = string.Empty;
        Description = string.Empty;
    }
        
    /// <summary>
    /// Gets a text representation of this entity.
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + (IsRoot ? RootName : string.Empty);
    }

    #region Properties

    private string name;

    /// <summary>
    /// The name of this folder.
    /// </summary>
    /// <remarks>
    /// The root folder cannot be renamed.<para/>The name must be unique among the siblings of this folder and not empty.
    /// </remarks>
    /// <exception cref="SemanticsException">
    /// Thrown when trying to rename the root folder.
    /// </exception>
    /// <exception cref="ArgumentException">
    /// Thrown when the name is empty or not unique among siblings.
    /// </exception>
    public string Name
    {
        get => name;
        set 
        {
            // The root can be named only during initialisation, and its name skips the checks
            // below.
            if (IsRoot && !Owner.IsInitialising) throw new SemanticsException("The root folder cannot be renamed.");
            if (!IsRoot)
            {
                // Length 1 to 128, and unique among siblings. This folder is excluded, so
                // assigning its current name again passes.
                PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, 1, 128,
                    ParentFolder.SubFolders.Where(fo => fo != this).Select(fo => fo.Name));
                // The name becomes a directory name on disk, so it must be a single path part.
                PropertyValidator.ValidatePropertyPathPart(nameof(Name), value, false);
            }
            name = value;
        }
    }
        
    /// <summary>
    /// Indicates whether this folder is the root folder, i.e., its level is zero.
    /// </summary>
    public bool IsRoot => ParentFolder == null;

    /// <summary>
    /// The depth level of this folder, i.e., the number of ancestors down to the root folder.
    /// </summary>
    /// <remarks>
    /// The method <see cref="GetAncestors"/> provides the list of ancestors of this folder.
    /// </remarks>
    public int Depth => IsRoot ? 0 : 1 + ParentFolder.Depth;

    /// <summary>
    /// The relative path of this folder.
    /// </summary>
    public string RelativePath => IsRoot ? Name : Path.Combine(ParentFolder.RelativePath, Name);

    /// <summary>
    /// The full path of this folder.
    /// </summary>
    public string FullPath => Path.Combine(Owner.BaseDirectory, RelativePath);

    private string description;

    /// <summary>
    /// A free-text description of this folder.
    /// </summary>
    /// <exception cref="ArgumentException">
    /// Thrown when trying to assign a value that exceeds the maximum length of 4,000 characters.
    /// </exception>
    public string Description
    {
        get => description;
        set
        {
            // 0 to 4000 characters, so empty is allowed.
            PropertyValidator.ValidatePropertyString(nameof(Description), value, 0, 4000);
            description = value;
        }
    }

    #region Special properties

    /// <inheritdoc />
    public override CorpusElementKind ElementKind => CorpusElementKind.Folder;
        
    /// <inheritdoc />
    public override bool IsActive => Owner.ActiveFolders.Contains(this);
        
    /// <summary>
    /// Gets the element type prefix used in displaying keys, such as "FO" for folders.
    /// </summary>
    public override string TypePrefix => "FO";

    /// <summary>
    /// Provides a human-readable identification of this folder, consisting of its relative path within the corpus.
    /// </summary>
    public override string SimpleText => RelativePath;

    /// <summary>
    /// A sort key supporting topological sorting.
    /// <para/>Returns a composite key composed of the sort keys of all ancestors, from the root down to this folder.
    /// If two folders have the same dependency sort keys, they do not depend on each other and may thus be sorted
    /// in any order.
    /// </summary>
    public string DependencySortKey => ParentFolder == null ? Key : ParentFolder.DependencySortKey + "/" + Key;

    /// <summary>
    /// Provides access to information about the disk directory of this folder.
    /// </summary>
    public DirectoryInfo DirectoryInfo => new DirectoryInfo(FullPath);

    #endregion

    private Folder parentFolder;

    /// <summary>
    /// The folder that contains this folder.
    /// </summary>
    /// <exception cref="ArgumentException">
    /// Thrown when the value is outside the limits of 'Owner.AllFolders', but not null.
    /// </exception>
    public Folder ParentFolder
    {
        get => parentFolder;
        private set
        {
            // A non-null parent must belong to this corpus's folders.
            Validation.ValidatePropertyItem(nameof(ParentFolder), value, true, Owner.AllFolders);
            parentFolder = value;
        }
    }
        
    #endregion

    /// <inheritdoc cref="CorpusElement.MatchesText"/>
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
    {
        // The name is always searched. The description is searched only with
        // bIncludeAllProperties, and subfolders only with bIncludeRelatedItems, recursively
        // through the whole subtree.
        return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) 
               || Name.Contains(strText, StringComparison.OrdinalIgnoreCase)
               || bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase)
               || bIncludeRelatedItems && SubFolders.Any(toSub => toSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems));
    }

    #region Hierarchy relocation

    /// <summary>
    /// Changes the parent of this folder, i.e., the folder that contains it.
    /// </summary>
    /// <param name="foNewParent">
    /// The new parent folder. Must not be within the subtree of this folder.
    /// </param>
    /// <param name="bMoveDirectory">
    /// Indicates whether the disk directory is also moved.
    /// </param>
    /// <exception cref="SemanticsException">
    /// Thrown when trying to move the root folder or when the new parent folder is this folder or one of its descendants.
    /// </exception>
    /// <exception cref="FileSystemException">
    /// Thrown when moving the disk directory fails.
    /// </exception>
    public void Move(Folder foNewParent, bool bMoveDirectory)
    {
        if (IsRoot) throw new SemanticsException("The root folder cannot be moved.");
        // Moving to the current parent returns before the cycle check and before any disk access.
        if (ParentFolder == foNewParent) return;
        // This rejects cycles. A folder under its own subtree would make Depth, RelativePath and
        // RootAncestor recurse without end.
        if (foNewParent == this || foNewParent.IsDescendantOf(this)) throw new SemanticsException("The specified parent folder " + foNewParent.Key + " is a descendant of this folder, so it cannot be used as new parent.");
        // Names are unique among siblings, so the new parent must not hold a subfolder of this name.
        PropertyValidator.ValidatePropertyStringUnique(nameof(Name), Name, 1, 128, foNewParent.SubFolders.Select(fo => fo.Name));
        // Write access is checked before anything on disk is touched.
        if (bMoveDirectory) Owner.Persister.Session.EnsureWriteAccess("Moving a directory");
        if (bMoveDirectory)
        {
            var strDirectory = Path.Combine(foNewParent.FullPath, Name);
            try
            {
                // DirectoryInfo still points at the old FullPath here. The disk move must come
                // before ParentFolder changes, which changes FullPath.
                DirectoryInfo.MoveTo(strDirectory);
            }
            catch (Exception ex)
            {
                // If the disk move fails, the model is left unchanged.
                throw new FileSystemException($"Could not move directory '{FullPath}' to '{strDirectory}'.", ex);
            }
        }
        ParentFolder?.SubFolders.Remove(this);
        ParentFolder = foNewParent;
        // After this, RelativePath and FullPath of this folder and all its descendants reflect the
        // new parent.
        ParentFolder.SubFolders.Add(this);
    }

    #endregion

    #region Deletion

    /// <summary>
    /// Deletes this folder and all its subfolders.
    /// </summary>
    /// <param name="bDeleteDirectory">
    /// Indicates whether also the directory on disk shall be deleted. If false, the directory is kept.
    /// </param>
    /// <exception cref="SemanticsException">Thrown when the folder is non-empty or is the root folder.</exception>
    /// <exception cref="FileSystemException">Thrown when deleting the disk directory fails.</exception>
    /// <remarks>Deleting an empty folder means removing it from its corpus, and deleting its directory on
    /// disk, if this is requested.</remarks>
    public void Delete(bool bDeleteDirectory)
    {
        if (bDeleteDirectory) Owner.Persister.Session.EnsureWriteAccess("Deleting a directory");
        if (bDeleteDirectory)
        {
            // The model checks of this folder and its subfolders run before the directory tree is
            // erased, so a refused delete leaves the files on disk.
            var exCannot = CanDelete() ?? GetDescendants().Select(fo => fo.CanDelete()).FirstOrDefault(ex => ex != null);
            if (exCannot != null) throw exCannot;
            try
            {
                // The true argument deletes the directory recursively, including the directories
                // of all subfolders.
                DirectoryInfo.Delete(true);
            }
            catch (Exception ex)
            {
                throw new FileSystemException($"Could not delete directory '{FullPath}'.", ex);
            }
        }
        Delete();
    }

    /// <inheritdoc />
    protected override Exception CanDelete()
    {
        // This returns the exception instead of throwing it. Null means deletion is allowed.
        if (IsRoot) return new SemanticsException($"The root folder cannot be deleted.");
        // Only this folder's own documents are counted here. Subfolders are deleted one by one in
        // DeleteImpl.
        if (AllDocuments.Count > 0) return new SemanticsException("The folder cannot be deleted because it contains documents.");
        return null;
    }

    /// <inheritdoc />
    protected override void DeleteImpl()
    {
        // Each child's DeleteImpl removes it from this folder's SubFolders, so iterate a copy.
        // Children are deleted before their parent.
        foreach (var fo in SubFolders.ToList()) fo.Delete();
        Owner.AllFolders.Remove(this);
        ParentFolder.SubFolders.Remove(this);
    }

    #endregion

    #region Informative properties
        
    /// <summary>
    /// The folder at the top of the hierarchy that contains this folder.
    /// </summary>
    /// <remarks>
    /// The root folder is the ancestor of all folders including the root folder, and it is its own ancestor.
    /// </remarks>
    public Folder RootAncestor => ParentFolder != null ? ParentFolder.RootAncestor : this;

    /// <summary>
    /// A list of all ancestors of this folder, except itself.
    /// </summary>
    /// <returns>
    /// The ancestors are sorted in descending hierarchical order, that is, the closest parent folder appears first, while any
    /// other potential ancestor appears later in the list. The last list element is thus the root folder, unless this folder
    /// is the root folder. In this case, the returned list is empty.
    /// </returns>
    public IEnumerable<Folder> GetAncestors()
    {
        EnsureIsNotDeleted();
        var list = new List<Folder>();
        var fo = ParentFolder;
        // The walk ends at the root, whose parent is null. For a folder at A/B/C this gives [B, A,
        // root].
        while (fo != null)
        {
            list.Add(fo);
            fo = fo.ParentFolder;
        }
        return list;
    }

    /// <summary>
    /// A list of all descendants of this folder, across all hierarchy levels.
    /// </summary>
    /// <remarks>
    /// The list is ordered along a depth-first walk of the hierarchical tree.
    /// </remarks>
    public IEnumerable<Folder> GetDescendants()
    {
        EnsureIsNotDeleted();
        var list = new List<Folder>();
        foreach (var foSub in SubFolders)
        {
            list.Add(foSub);
            // This is a pre-order walk. For a root holding A (with A1) and B, the result is [A,
            // A1, B].
            list.AddRange(foSub.GetDescendants());    // Recursion
        }
        return list;
    }
        
    /// <summary>
    /// Determines whether this folder is an ancestor of the supplied target folder.
    /// </summary>
    /// <param name="toTarget">The folder to compare with this folder. Must not be null</param>
    /// <returns>
    /// <see langword="true"/> if this folder is an ancestor of <paramref name="toTarget"/>;
    /// otherwise, <see langword="false"/>.
    /// </returns>
    public bool IsAncestorOf(Folder toTarget) => toTarget.GetAncestors().Contains(this);

    /// <summary>
    /// Determines whether this folder is a descendant of the specified folder within the ordered folder tree.
    /// </summary>
    /// <param name="toTarget">The folder to compare with this folder. Must not be null.</param>
    /// <returns>
    /// <see langword="true"/> if this folder is a descendant of <paramref name="toTarget"/>;
    /// otherwise, <see langword="false"/>.
    /// </returns>
    public bool IsDescendantOf(Folder toTarget) => GetAncestors().Contains(toTarget);

    /// <summary>
    /// Provides a combined list of all documents assigned to this folder or any of its descendants.
    /// </summary>
    /// <returns>A collection of all documents within this folder's subtree. The collection is empty if no
    /// documents are assigned to the folder or its descendants.
    /// </returns>
    public CorpusElementCollection<Document> GetOwnOrDescendantDocuments()
    {
        // This folder's own documents come first, then each descendant's in the depth-first order
        // of GetDescendants.
        var coel = new CorpusElementCollection<Document>(ActiveDocuments);
        foreach (var fo in GetDescendants())
            coel.Add(fo.ActiveDocuments);
        return coel;
    }

    #endregion
}
