/*
 * Writes the text of every active document in a corpus to disk, either joined into one file or as
 * one .txt file per document in a folder. The options choose the mode and whether names come from
 * the key, the source id or the title. Each mode reports one progress step per document.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine.DataExchange;

public class DocumentContentsExporter : ProgressReportingBase
{
    public DocumentContentsExporter(Corpus cor)
    {
        Corpus = cor;
    }

    public Corpus Corpus { get; }

    /// <summary>
    /// strDestinationPath is a file path in single-file mode and a folder path otherwise.
    /// </summary>
    public void Export(string strDestinationPath, DocumentContentsExportOptions dcxo)
    {
        if (dcxo.SingleFile)
        {
            ExportSingleFile(strDestinationPath, dcxo);
        }
        else
        {
            ExportMultipleFiles(strDestinationPath, dcxo);
        }
    }

    /// <summary>
    /// Deletes any earlier file so that appending starts fresh. Documents are ordered by base
    /// filename, and each writes its name line and then its content, with a newline before it
    /// unless it is first. Keys "a" and "b" with contents "x" and "y" give "a", "x", "b" and "y" on
    /// four lines.
    /// </summary>
    private void ExportSingleFile(string strFilename, DocumentContentsExportOptions dcxo)
    {
        if (File.Exists(strFilename))
        {
            File.Delete(strFilename);
        }

        // The query is lazy: Count() and the loop each enumerate it, so base filenames are
        // computed twice.
        var tusDocsAndBaseFilenames = Corpus.ActiveDocuments.Select(doc => (doc, GetDocumentBaseFilename(doc, dcxo.FileTitleSource)));

        StartProgressReporting(tusDocsAndBaseFilenames.Count());

        bool bFirst = true;
        int iCount = 0;
        foreach (var (doc, strBaseFilename) in tusDocsAndBaseFilenames.OrderBy(tu => tu.Item2))
        {
            if (!bFirst)
            {
                File.AppendAllText(strFilename, Environment.NewLine, Encoding.UTF8);
            }

            File.AppendAllText(strFilename, strBaseFilename, Encoding.UTF8);
            File.AppendAllText(strFilename, Environment.NewLine, Encoding.UTF8);
            File.AppendAllText(strFilename, doc.Content, Encoding.UTF8);

            bFirst = false;

            ReportProgress(++iCount);
        }

        EndProgressReporting();
    }

    /// <summary>
    /// File.WriteAllText replaces existing files and throws if the folder does not exist.
    /// </summary>
    private void ExportMultipleFiles(string strFolderName, DocumentContentsExportOptions dcxo)
    {
        StartProgressReporting(Corpus.ActiveDocuments.Count);

        int iCount = 0;
        foreach (var doc in Corpus.ActiveDocuments)
        {
            string strBaseFilename = GetDocumentBaseFilename(doc, dcxo.FileTitleSource);
            // The extension is appended to the whole title, so "v1.2" is written as
            // "v1.2.txt"; equal base filenames overwrite one another.
            string strFilename = strBaseFilename + ".txt";

            File.WriteAllText(Path.Combine(strFolderName, strFilename), doc.Content, Encoding.UTF8);

            ReportProgress(++iCount);
        }

        EndProgressReporting();
    }

    /// <summary>
    /// Key is used unchanged, while SourceId and Title pass through RemovePathChars; an undefined
    /// enum value throws ArgumentOutOfRangeException.
    /// </summary>
    private static string GetDocumentBaseFilename(Document doc, DocumentExportFileTitleSource dxfts)
    {
        return dxfts switch
        {
            DocumentExportFileTitleSource.Key => doc.Key,
            DocumentExportFileTitleSource.SourceId => DataConversion.RemovePathChars(doc.SourceId),
            DocumentExportFileTitleSource.Title => DataConversion.RemovePathChars(doc.Title),
            _ => throw new System.ArgumentOutOfRangeException(nameof(dxfts))
        };
    }
}
