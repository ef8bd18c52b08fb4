/*
 * Holds the two settings for exporting document contents: whether to write one combined file, and
 * which document field names the output. It also has a ToString written in the record's own
 * format.
 */
using System.Text;

namespace Eldevia.LogosLink.CorpusEngine.DataExchange;

public record DocumentContentsExportOptions
{
    public DocumentContentsExportOptions()
    {
        SingleFile = false;
        FileTitleSource = DocumentExportFileTitleSource.Key;
    }

    public bool SingleFile
    {
        get => m_bSingleFile;
        set => m_bSingleFile = value;
    }

    public DocumentExportFileTitleSource FileTitleSource
    {
        get => enmFileTitleSource;
        set => enmFileTitleSource = value;
    }

    /// <summary>
    /// For the defaults this gives "DocumentContentsExportOptions { SingleFile = False,
    /// FileTitleSource = Key }"; a bool prints as False.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append("DocumentContentsExportOptions");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Derived records can override this to add members; returning true makes ToString add the
    /// space before the closing brace.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        builder.Append(nameof(SingleFile));
        builder.Append(" = ");
        builder.Append(SingleFile);
        builder.Append(", ");
        builder.Append(nameof(FileTitleSource));
        builder.Append(" = ");
        builder.Append(FileTitleSource);
        return true;
    }

    private bool m_bSingleFile;
    private DocumentExportFileTitleSource enmFileTitleSource;
}
