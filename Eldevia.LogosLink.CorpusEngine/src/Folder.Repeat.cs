/*
 * Models a corpus folder tree that mirrors a directory tree under the corpus BaseDirectory. Each
 * folder holds its parent, its SubFolders and its documents. Its paths, depth and sort key are
 * derived recursively through ParentFolder. The root has no parent and cannot be renamed after
 * initialisation, moved or deleted. Move and Delete update this tree and can also move or delete
 * the real directory. Both require session write access first, and both touch the disk before
 * changing the model, so a failed file operation leaves the tree unchanged.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine
{

	public partial class Folder : CorpusElement
	{
		#region Members

			private string m_strName;
			private string m_strDescription;
			private Folder m_foParent;

		#endregion

		public const string RootName = "(root)";

		public CorpusElementCollection<Folder> SubFolders { get; } = new ();

		public CorpusElementCollection<Document> AllDocuments { get; } = new ();

		internal Folder ( Corpus corOwner, int iId, string strName, Folder foParent ) : base(corOwner, iId)
		{
			// ParentFolder must be set before Name, because the Name setter uses it both to decide
			// whether this is the root and to read the sibling names.
			ParentFolder = foParent;
			Name = strName;
			Description = string.Empty;
		}

		internal Folder ( Corpus corOwner, int iId ) : base(corOwner, iId)
		{
			ParentFolder = null;
			Name = string.Empty;
			Description = string.Empty;
		}

		public override string ToString()
		{
			return base.ToString() + (IsRoot ?  RootName : string.Empty);
		}

		public string Name {
			get {
				return m_strName;
			}
			set {
				// The root may be named only while the corpus is initialising. A non-root name
				// must be 1 to 128 characters, unique among its siblings (excluding itself) and
				// valid as a path component.
				if (IsRoot && !Owner.IsInitialising) {
					throw new SemanticsException("The root folder cannot be renamed.");
				}
				if (!IsRoot) {
					PropertyValidator.ValidatePropertyStringUnique(
						"Name", 
						value, 
						1, 
						128, 
						ParentFolder.SubFolders.Where(fo => fo != this).Select(fo => fo.Name));
					PropertyValidator.ValidatePropertyPathPart("Name", value, false);
				}
				m_strName = value;
			}
		}

		public bool IsRoot {
			get {
				return ParentFolder == null;
			}
		}

		/// <summary>
		/// The root has depth 0, its child 1 and a grandchild 2. Each level adds one while walking
		/// up to the root.
		/// </summary>
		public int Depth {
			get {
				if (IsRoot) {
					return 0;
				}
				else {
					return 1 + ParentFolder.Depth;
				}
			}
		}

		/// <summary>
		/// The path is built by recursion: a folder B inside A inside the root gives
		/// Path.Combine(Path.Combine(root Name, "A"), "B").
		/// </summary>
		public string RelativePath {
			get {
				if (IsRoot) {
					return Name;
				}
				else {
					return Path.Combine(ParentFolder.RelativePath, Name);
				}
			}
		}

		public string FullPath {
			get {
				return Path.Combine(Owner.BaseDirectory, RelativePath);
			}
		}

		public string Description {
			get {
				return m_strDescription;
			}
			set {
				PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);
				m_strDescription = value;
			}
		}

		public override CorpusElementKind ElementKind {
			get {
				return CorpusElementKind.Folder;
			}
		}

		public override string TypePrefix {
			get {
				return "FO";
			}
		}

		public override string SimpleText {
			get {
				return RelativePath;
			}
		}

		/// <summary>
		/// A parent's key is a prefix of each descendant's key, for example "{rootKey}/{childKey}".
		/// Sorting by this key therefore places every folder after its ancestors.
		/// </summary>
		public string DependencySortKey {
			get {
				if (ParentFolder == null) {
					return Key;
				}
				else {
					return $"{ParentFolder.DependencySortKey}/{Key}";
				}
			}
		}

		public DirectoryInfo DirectoryInfo {
			get {
				return new DirectoryInfo(FullPath);
			}
		}

		public Folder ParentFolder {
			get {
				return m_foParent;
			}
			private set {
				// The true flag lets the parent be null, which marks the root. A non-null parent
				// must belong to the corpus's folders.
				Validation.ValidatePropertyItem<Folder>(nameof(ParentFolder), value, true, Owner.AllFolders);
				m_foParent = value;
			}
		}

		public override bool MatchesText ( string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
		{
			// The name is always searched, ignoring case. The description is searched only when
			// all properties are requested. With related items, a match anywhere in the subtree
			// counts as a match for this folder.
			return  base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
				|| Name.Contains(strText, StringComparison.OrdinalIgnoreCase)
				|| (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase))
				|| (bIncludeRelatedItems && SubFolders.Any(toSub => toSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)));
		}

		public void Move ( Folder foNewParent, bool bMoveDirectory )
		{
			if (IsRoot) {
				throw new SemanticsException("The root folder cannot be moved.");
			}
			else if (ParentFolder == foNewParent) {
				return;
			}
			else if (foNewParent == this || foNewParent.IsDescendantOf(this)) {
				throw new SemanticsException($"The specified parent folder {foNewParent.Key} is a descendant of this folder, so it cannot be used as new parent.");
			}
			// The name must not clash with any existing child of the new parent.
			PropertyValidator.ValidatePropertyStringUnique(
				"Name", 
				Name, 
				1, 
				128, 
				foNewParent.SubFolders.Select(fo => fo.Name));
			if (bMoveDirectory) {
				Owner.Session.EnsureWriteAccess("Moving a directory");
			}
			if (bMoveDirectory) {
				string strNewFullPath = Path.Combine(foNewParent.FullPath, Name);
				try {
					// The directory is moved before the model changes, so if the move fails the
					// folder keeps its old parent. The wrapped error reports both paths.
					DirectoryInfo.MoveTo(strNewFullPath);
				}
				catch (Exception ex) {
					throw new FileSystemException($"Could not move directory '{FullPath}' to '{strNewFullPath}'.", ex);
				}
			}
			ParentFolder?.SubFolders.Remove(this);
			ParentFolder = foNewParent;
			ParentFolder.SubFolders.Add(this);
		}

		public void Delete ( bool bDeleteDirectory )
		{
			if (bDeleteDirectory) {
				Owner.Session.EnsureWriteAccess("Deleting a directory");
			}
			if (bDeleteDirectory) {
				// Deleting the directory recursively also removes the directories of the
				// descendants. So this folder and every descendant must pass CanDelete first, and
				// the first failure found is thrown.
				Exception exCannot = CanDelete() ?? GetDescendants().Select(fo => fo.CanDelete()).FirstOrDefault(e => e != null);
				if (exCannot != null) {
					throw exCannot;
				}
				try {
					DirectoryInfo.Delete(true);
				}
				catch (Exception ex) {
					throw new FileSystemException($"Could not delete directory '{FullPath}'.", ex);
				}
			}
			// Removes the folder from the model whether or not the directory was deleted.
			Delete();
		}

		public Folder RootAncestor {
			get {
				if (ParentFolder != null) {
					return ParentFolder.RootAncestor;
				}
				else {
					return this;
				}
			}
		}

		/// <summary>
		/// Walks up from the parent, so the nearest ancestor comes first and the root last. A
		/// folder is not its own ancestor.
		/// </summary>
		public IEnumerable<Folder> GetAncestors ()
		{
			EnsureIsNotDeleted();
			List<Folder> fos = new ();
			Folder fo = ParentFolder;
			while (fo != null) {
				fos.Add(fo);
				fo = fo.ParentFolder;
			}
			return fos;
		}

		/// <summary>
		/// Gathers descendants depth-first in pre-order. For example, A with children B (which
		/// holds C) and D returns B, C, D.
		/// </summary>
		public IEnumerable<Folder> GetDescendants ()
		{
			EnsureIsNotDeleted();
			List<Folder> fos = new ();
			foreach (Folder folderSub in SubFolders) {
				fos.Add(folderSub);
				fos.AddRange(folderSub.GetDescendants());
			}
			return fos;
		}

		public bool IsAncestorOf ( Folder toTarget )
		{
			return toTarget.GetAncestors().Contains(this);
		}

		public bool IsDescendantOf ( Folder toTarget )
		{
			return GetAncestors().Contains(toTarget);
		}

		/// <summary>
		/// Collects this folder's active documents and then those of every descendant into one
		/// collection.
		/// </summary>
		public CorpusElementCollection<Document> GetOwnOrDescendantDocuments ()
		{
			CorpusElementCollection<Document> docs = new (ActiveDocuments);
			foreach (Folder foSub in GetDescendants()) {
				docs.Add(foSub.ActiveDocuments);
			}
			return docs;
		}

		/// <summary>
		/// Returns the reason deletion is blocked instead of throwing, so Delete can check the
		/// whole subtree before it acts. Any document in AllDocuments blocks deletion.
		/// </summary>
		protected override Exception CanDelete ()
		{
			if (IsRoot) {
				return new SemanticsException("The root folder cannot be deleted.");
			}
			else if (AllDocuments.Count > 0) {
				return new SemanticsException("The folder cannot be deleted because it contains documents.");
			}
			else {
				return null;
			}
		}

		protected override void DeleteImpl ()
		{
			// The child list is copied because each child's deletion removes it from SubFolders.
			// Children are deleted first, and then this folder is unlinked from the corpus and
			// from its parent.
			foreach (Folder foSub in SubFolders.ToList()) {
				foSub.Delete();
			}
			Owner.AllFolders.Remove(this);
			ParentFolder.SubFolders.Remove(this);
		}



	}
}
