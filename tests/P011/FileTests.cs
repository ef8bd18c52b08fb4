/*
 * Tests how the corpus takes text from source files, keeps its documents in step with its
 * directory, and carries contents out through packages and plain-text exports. Each test builds a
 * throwaway corpus with TempCorpus and writes files into its directory, either with SourceFiles or
 * directly with File. It then runs a sync, an extraction, a package export and import, or a
 * contents export, and checks the resulting documents, folders, labels and files. SyncOptions
 * builds a new options object on every call, so a test that changes its settings affects no other
 * test.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.DataExchange;
using Xunit;

namespace Eldevia.Tests.P011
{
    public class FileTests
    {
        // Text clean-up is left out: it is a job of 018's TextCleaner.
        private static CorpusSyncOptions SyncOptions() => new() { NewDocumentsOptions = new NewDocumentsOptions { CleanUpText = false } };

        [Fact]
        public void TextComesOutOfEverySourceKind()
        {
            // Five source kinds are written into one corpus directory, and a single sync must turn
            // each of them into a document whose content is that file's text.
            using var tc = new TempCorpus();
            SourceFiles.WritePdf(tc.PathOf("report.pdf"), "Hello from the PDF", "Annual Report");
            SourceFiles.WriteDocx(tc.PathOf("letter.docx"), "Hello from the docx");
            SourceFiles.WriteRtf(tc.PathOf("memo.rtf"), "Hello from the rtf");
            File.WriteAllText(tc.PathOf("data.xml"), "<doc><t>Hello xml</t>\n  <u a=\"no\">more</u></doc>");
            File.WriteAllText(tc.PathOf("data2.json"), "{\"a\":\"Hello json\",\"n\":[1,\"two\"],\"b\":true}");

            // The test expects the sync to report nothing for these five files.
            Assert.Empty(tc.Corpus.SyncDocuments(SyncOptions()));

            // Local helper that returns the one document whose source file has the given name;
            // Single throws if the sync made none or more than one, so it also checks that there
            // is one document per file.
            string Text(string strSource) => tc.Corpus.AllDocuments.Single(doc => doc.SourceFile.Filename == strSource).Content;
            // Text from the PDF, docx and rtf is compared after Trim, so whitespace around the
            // text is not part of the check.
            Assert.Equal("Hello from the PDF", Text("report.pdf").Trim());
            Assert.Equal("Hello from the docx", Text("letter.docx").Trim());
            Assert.Equal("Hello from the rtf", Text("memo.rtf").Trim());
            // The XML text is not trimmed and its pieces are joined by the discourse paragraph
            // mark: the element texts "Hello xml" and "more" stay, while the whitespace between
            // elements and the attribute value "no" are left out.
            Assert.Equal("Hello xml" + LanguageUtils.DiscourseParagraphMark + "more", Text("data.xml"));
            // For the JSON only string values count: "Hello json" and "two" stay, while the number
            // 1, the key names and true are dropped.
            Assert.Equal("Hello json" + LanguageUtils.DiscourseParagraphMark + "two", Text("data2.json"));
            // A PDF gives the title of its document information, other sources their file name.
            Assert.NotNull(tc.Corpus.FindDocument("Annual Report"));
            Assert.NotNull(tc.Corpus.FindDocument("letter"));
        }

        [Fact]
        public void TextIsExtractedOnlyIntoAnEmptyTextFile()
        {
            using var tc = new TempCorpus();
            Document doc = tc.Corpus.AddNewDocument("Report");
            SourceFiles.WritePdf(tc.PathOf("report.pdf"), "Hello from the PDF", "");
            doc.AssignSourceFile("report.pdf");
            // The PDF was written with an empty title, so the auto title falls back to the file
            // stem, report.
            Assert.Equal("report", doc.GetAutoTitleFromSourceFile());
            // The first extraction names the new text file after the source stem, so report.pdf
            // gives report.txt, and it returns true.
            Assert.True(doc.ExtractText());
            Assert.Equal("report.txt", doc.TextFile.Filename);
            // The document now has a text file with content, so a second extraction throws instead
            // of overwriting it.
            Assert.Throws<InvalidOperationException>(() => doc.ExtractText());

            Document docImage = tc.Corpus.AddNewDocument("Picture");
            File.WriteAllBytes(tc.PathOf("picture.png"), new byte[] { 137, 80, 78, 71 });
            docImage.AssignSourceFile("picture.png");
            // The test expects no text extraction to be offered for a .png source.
            Assert.False(docImage.CanExtractText());
        }

        [Fact]
        public void SyncFollowsTheCorpusDirectory()
        {
            using var tc = new TempCorpus();
            Directory.CreateDirectory(tc.PathOf("Letters", "2020"));
            Directory.CreateDirectory(tc.PathOf("Empty"));
            // The first line of this file is expected to become the document title, and the rest
            // is English prose that the sync is expected to tag as English.
            File.WriteAllText(tc.PathOf("Letters", "2020", "A-17.txt"), "A Letter About Rivers\nThe river runs through the valley and the people walk along the water every day.");
            // This file has the same stem, A-17, one folder higher up, which checks that files
            // with equal stems in different folders do not merge.
            File.WriteAllText(tc.PathOf("Letters", "A-17.txt"), "Short note.");
            Label la = tc.Corpus.AddNewLabel("Synced");
            CorpusSyncOptions csop = SyncOptions();
            // AutoSourceId makes the file stem the source id of each new document, as A-17 below,
            // and LabelWith attaches the given label to each new document.
            csop.NewDocumentsOptions.AutoSourceId = true;
            csop.NewDocumentsOptions.LabelWith = la;

            Assert.Empty(tc.Corpus.SyncDocuments(csop));

            Document doc = tc.Corpus.FindDocument("A Letter About Rivers");
            // The folder path is relative to the corpus directory and is built with Path.Combine,
            // so the check holds with either path separator.
            Assert.Equal(Path.Combine("Letters", "2020"), doc.Folder.RelativePath);
            Assert.Equal(("A-17", Language.English), (doc.SourceId, doc.Language));
            Assert.Equal(new[] { la }, doc.AllLabels);
            // The second file of the same stem in another folder becomes a document of its own.
            Assert.Equal(2, tc.Corpus.AllDocuments.Count);
            // An empty directory still becomes a folder of the corpus.
            Assert.NotNull(tc.Corpus.FindFolder("Empty"));

            // A second sync with nothing changed must not add any documents.
            tc.Corpus.SyncDocuments(csop);
            Assert.Equal(2, tc.Corpus.AllDocuments.Count);

            // The document's text file is removed from disk; with DeleteNonExistentDocuments set,
            // the next sync drops that document and keeps the other one.
            File.Delete(doc.TextFile.FullPath);
            csop.DeleteNonExistentDocuments = true;
            tc.Corpus.SyncDocuments(csop);
            Assert.Null(tc.Corpus.FindDocument("A Letter About Rivers"));
            Assert.Single(tc.Corpus.AllDocuments);
        }

        [Fact]
        public void PackageCarriesDocumentsIntoAnotherCorpus()
        {
            using var tcSource = new TempCorpus();
            Folder fo = tcSource.Corpus.AddNewFolder("Essays");
            // The new folder is written to disk before a document is placed in it.
            tcSource.Corpus.PersistFolderStructure();
            Document doc = tcSource.AddTextDocument("River essay", "The river is long.", fo);
            doc.AddLabel(tcSource.Corpus.AddNewLabel("Water"));
            // This document has neither a source file nor a text file, so the export also has to
            // run over a document with no files.
            tcSource.Corpus.AddNewDocument("Without files");
            tcSource.Corpus.Persister.SaveCorpus();
            // The package goes into the parent directory of the source corpus, named after that
            // directory with the .llp extension, so it lies outside both corpora; because no
            // TempCorpus owns it, the finally block deletes it.
            string strPackage = tcSource.PathOf("..", Path.GetFileName(tcSource.Directory) + ".llp");
            try
            {
                new CorpusPackager().ExportPackage(tcSource.Corpus, strPackage);

                using var tcTarget = new TempCorpus();
                Label laImported = tcTarget.Corpus.AddNewLabel("Imported");
                // Importing into an existing corpus keeps the folder, the content and the source
                // label Water, and adds the label given in the options.
                new CorpusPackager().ImportPackage(strPackage, tcTarget.Corpus, new ImportPackageOptions { LabelWith = laImported });
                Document docImported = tcTarget.Corpus.FindDocument("River essay");
                Assert.Equal("Essays", docImported.Folder.Name);
                Assert.Equal("The river is long.", docImported.Content);
                // Label names are sorted before the comparison, so their order in AllLabels does
                // not matter.
                Assert.Equal(new[] { "Imported", "Water" }, docImported.AllLabels.Select(la => la.Name).OrderBy(s => s));
                // The imported text file lies in a subdirectory named after its folder.
                Assert.True(File.Exists(tcTarget.PathOf("Essays", docImported.TextFile.Filename)));

                string strNewDirectory = tcTarget.PathOf("New");
                Directory.CreateDirectory(strNewDirectory);
                // ImportPackageForNew builds a whole corpus in an empty directory; that corpus is
                // then loaded read-only on its own to check that the content arrived.
                new CorpusPackager().ImportPackageForNew(strPackage, strNewDirectory);
                Corpus corNew = CorpusPersister.LoadCorpus(strNewDirectory, "tester", AccessMode.ReadOnly).Dataset;
                Assert.Equal("The river is long.", corNew.FindDocument("River essay").Content);
            }
            finally
            {
                File.Delete(strPackage);
            }
        }

        [Fact]
        public void DocumentContentsAreExported()
        {
            using var tc = new TempCorpus();
            tc.AddTextDocument("River", "The river is long.");
            tc.AddTextDocument("Lake", "The lake is deep.");
            string strOut = tc.PathOf("Out");
            Directory.CreateDirectory(strOut);
            var dcx = new DocumentContentsExporter(tc.Corpus);

            // With Title as the file title source, each document goes to a file named after its
            // title, so Lake gives Lake.txt, which holds only the content.
            dcx.Export(strOut, new DocumentContentsExportOptions { FileTitleSource = DocumentExportFileTitleSource.Title });
            Assert.Equal("The lake is deep.", File.ReadAllText(Path.Combine(strOut, "Lake.txt")));

            string strSingle = Path.Combine(strOut, "all.txt");
            // In single-file mode the target is a file path; the expected text gives each title
            // followed by its content, joined by Environment.NewLine with no trailing line break,
            // and Lake comes first even though River was added first.
            dcx.Export(strSingle, new DocumentContentsExportOptions { SingleFile = true, FileTitleSource = DocumentExportFileTitleSource.Title });
            Assert.Equal(string.Join(Environment.NewLine, "Lake", "The lake is deep.", "River", "The river is long."), File.ReadAllText(strSingle));
        }
    }
}
