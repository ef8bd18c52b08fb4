using System;
using System.IO;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.Tests.P011
{
    /// <summary>
    /// A new corpus in a directory of its own under the temporary path, removed on disposal.
    /// </summary>
    internal sealed class TempCorpus : IDisposable
    {
        public TempCorpus(string strUserName = "tester")
        {
            Directory = Path.Combine(Path.GetTempPath(), "p011_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);
            Corpus = new Corpus("Test corpus", Directory, strUserName);
        }

        public string Directory { get; }

        public Corpus Corpus { get; set; }

        public string PathOf(params string[] strsParts) => Path.Combine(Directory, Path.Combine(strsParts));

        /// <summary>
        /// Adds a document with a text file in the given folder (the root folder if none).
        /// </summary>
        public Document AddTextDocument(string strTitle, string strText, Folder fo = null)
        {
            Document doc = Corpus.AddNewDocument(strTitle, fo ?? Corpus.RootFolder);
            doc.CreateTextFile(strText);
            doc.Language = Eldevia.LogosLink.Common.Language.English;
            return doc;
        }

        public void Dispose()
        {
            try { System.IO.Directory.Delete(Directory, true); } catch (IOException) { }
        }
    }
}
