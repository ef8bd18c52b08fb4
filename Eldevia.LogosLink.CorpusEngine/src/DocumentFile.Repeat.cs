/*
 * Represents one file assigned to a document. The file's path is never stored; it is always
 * derived from the owner document's folder plus a validated file name. If the folder moves or is
 * renamed, RelativePath, FullPath and FileInfo follow it without any update here.
 */
using Eldevia.Basics.DataProcessing;
using System.IO;

namespace Eldevia.LogosLink.CorpusEngine
{
	public class DocumentFile
	{
		#region Members

			private string m_strFileName;

		#endregion


		internal DocumentFile ( Document docOwner, DocumentFileKind dfk, string strFilename )
		{
			OwnerDocument = docOwner;
			Kind = dfk;
			Filename = strFilename;
		}

		public override string ToString ()
		{
			return $"{GetType().Name} of {OwnerDocument} '{Filename}' ({Kind})";
		}

		public DocumentFileKind Kind { get; }

		public string Filename {
			get {
				return m_strFileName;
			}
			set {
				// The name is checked as a single path component before it is stored.
				PropertyValidator.ValidatePropertyPathPart("Filename", value, false);
				m_strFileName = value;
			}
		}

		public string RelativePath {
			get {
				return Path.Combine(OwnerDocument.Folder.RelativePath, Filename);
			}
		}

		public string FullPath {
			get {
				return Path.Combine(OwnerDocument.Folder.FullPath, Filename);
			}
		}

		public Document OwnerDocument { get; internal set; }

		/// <summary>
		/// A new FileInfo is built on each read, so it always reflects the current FullPath rather
		/// than a cached path.
		/// </summary>
		public FileInfo FileInfo {
			get {
				return new FileInfo(FullPath);
			}
		}

		/// <summary>
		/// Only forwards to the owner document, which handles removing the file from its
		/// collection.
		/// </summary>
		public void UnAssign ()
		{
			OwnerDocument.UnAssignFile(this);
		}


	}
}
