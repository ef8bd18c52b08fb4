/*
 * Describes a file only by its corpus-relative directory, its name and its kind, with no owning
 * document. The full path is built on each read by joining the corpus BaseDirectory, the directory
 * and the file name. For example, base "b", directory "d" and name "f.txt" give Path.Combine("b",
 * "d", "f.txt").
 */
using System.IO;

namespace Eldevia.LogosLink.CorpusEngine
{
	public record FileDescription
	{
		internal FileDescription ( Corpus cor, string strRelativeDirectoryName, string strFilename, DocumentFileKind dfk )
		{
			Corpus = cor;
			RelativeDirectoryName = strRelativeDirectoryName;
			Filename = strFilename;
			Kind = dfk;
		}

		public override string ToString ()
		{
			return $"{GetType().Name} in '{RelativeDirectoryName}' '{Filename}' ({Kind})";
		}

		public string RelativeDirectoryName { get; }

		public string Filename { get; }

		public string RelativePath {
			get {
				return Path.Combine(RelativeDirectoryName, Filename);
			}
		}

		public string FullPath {
			get {
				return Path.Combine(Corpus.BaseDirectory, RelativeDirectoryName, Filename);
			}
		}

		public DocumentFileKind Kind { get; }

		public Corpus Corpus { get; }

		public FileInfo FileInfo {
			get {
				return new FileInfo(FullPath);
			}
		}

	}
}
