/*
 * Defines a minimal dataset for the tests. Note is an element holding text, a text range and an
 * optional label. NoteDataset owns the notes, a label option list and the text content, and
 * exposes the note ranges so that edits to the text shift them. NotePersister writes and reads
 * that dataset as a stand-alone file, one property after another: details, text, option lists,
 * notes, bookmarks and comments. LoadDataset must read them in the same order that SaveDataset
 * writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.Common;

namespace Eldevia.Tests.P018
{
    // Test helpers: the smallest dataset and persister built on the part's base classes, as the
    // engines (Team, Context, ...) build theirs.
    public class Note : Element
    {
        public Note(NoteDataset ds, int iId, string strText, TextRange tr) : base(ds, iId) { Text = strText; Range = tr; }
        public override string TypePrefix => "n";
        public override string SimpleText => Text;
        public string Text { get; }
        public TextRange Range { get; set; }
        public OptionItem? Label { get; set; }
    }

    public class NoteCollection : ElementCollection<Note>
    {
        public void AddNote(Note n) => Add(n);
    }

    public class NoteDataset : Dataset, IContainsText
    {
        public NoteDataset(string strName, string strUserName) : base(strName)
        {
            CreateDefaultSession(strUserName);
            RecordCreationDetails();
            TextContent = new TextContent(this);
            Labels = AddNewOptionList("Labels");
        }

        /// <summary>
        /// The loading constructor creates neither the text content nor the labels. LoadDataset
        /// fills both from the file.
        /// </summary>
        public NoteDataset(DatasetDetails dsd, string strUserName) : base(dsd)
        {
            CreateDefaultSession(strUserName);
        }

        public override DatasetKind Kind => DatasetKind.Team;
        public NoteCollection Notes { get; } = new();
        public override ElementCollection<Element> Elements => new(Notes);
        protected override IEnumerable<string> AllIdentifiers => Notes.Select(n => n.Key);
        /// <summary>
        /// Stays null until set by the first constructor or by LoadLabels during loading.
        /// </summary>
        public OptionList Labels { get; private set; } = null!;
        public TextContent TextContent { get; set; } = null!;

        public Note AddNote(string strText, TextRange tr, int iId = 0)
        {
            // An id of 0 means a new id is drawn from the dataset counter. Loading passes the
            // stored id so that references to the note stay valid.
            Note n = new(this, iId == 0 ? GetNewId() : iId, strText, tr);
            Notes.AddNote(n);
            return n;
        }

        /// <summary>
        /// Passed as a callback while option lists are read, so Labels is set before any note label
        /// is resolved against it.
        /// </summary>
        public OptionList LoadLabels(int iId, string strName) => Labels = LoadOptionList(iId, strName);

        /// <summary>
        /// Gives the text content a getter and a shifter for each note range, so inserted or
        /// removed text moves the ranges that follow it.
        /// </summary>
        public IReadOnlyList<StoredTextRangeInfoAbstract> GetOwnerStoredTextRangeInfos() =>
            [new StoredTextRangeInfo<Note>(Notes, n => n.Range, (n, i) => n.Range = n.Range.Shift(i))];

        public event EventHandler? TextContentChanged;
        public event EventHandler? TextReadOnlyChanged;
        public event EventHandler? TextChanged;
        public event EventHandler? LanguageChanged;
    }

    public class NotePersister(string strUserName, int iRevision = 2) : DatasetPersister(strUserName)
    {
        public override DatasetKind DatasetKind => DatasetKind.Team;
        public override int DatasetFormatRevisionCurrent => iRevision;
        /// <summary>
        /// The current revision defaults to 2, and only revision 1 is also accepted as an older
        /// format.
        /// </summary>
        public override IEnumerable<int> DatasetFormatRevisionSupported => [1];

        public void Save(NoteDataset ds, string strFilename) => SaveStandAlone(ds, new DatasetProviderInfo(ds), strFilename, true);

        public DatasetWithInfo<NoteDataset> Load(string strFilename)
        {
            (Dataset ds, DatasetProviderInfo dspi, bool bCurrent) = LoadStandAlone(strFilename, true, null);
            return new((NoteDataset)ds, dspi, bCurrent);
        }

        protected override Dataset LoadDataset(int iDatasetRevision, EmbeddedDatasetOwnerInfo? edsoi)
        {
            NoteDataset ds = new(ReadDatasetDetails(), UserName);
            ds.TextContent = ReadPropertyValueTextContent(ds, "TextContent");
            ReadOptionListSet("OptionLists", ds, ds.LoadLabels);
            // Returns the number of elements in the stored array, which drives the loop below.
            int iCount = ReadStartArray("Notes");
            for (int i = 0; i < iCount; i++)
            {
                ReadStartObject();
                int iId = ReadPropertyValue<int>("Id");
                string strText = ReadPropertyValue<string>("Text");
                // A missing range becomes an empty range.
                TextRange tr = ReadPropertyValueTextRange("Range") ?? TextRange.Empty;
                // The label is looked up in the Labels list that was already loaded above.
                ds.AddNote(strText, tr, iId).Label = ReadPropertyValueOptionItem<OptionItem>("Label", ds.Labels);
                ReadEndObject();
            }
            ReadEndArray();
            ReadBookmarkSet("Bookmarks", ds);
            ReadCommentSet("Comments", ds);
            return ds;
        }

        protected override void SaveDataset(Dataset dsToSave)
        {
            NoteDataset ds = (NoteDataset)dsToSave;
            WriteDatasetDetails(ds);
            WritePropertyValue("TextContent", ds.TextContent);
            WriteOptionListSet("OptionLists", ds.OptionLists);
            // The count is written ahead of the notes so the reader knows how many objects follow.
            WriteStartPropertyArray("Notes", ds.Notes.Count);
            foreach (Note n in ds.Notes)
            {
                Writer.WriteStartObject();
                WritePropertyValue("Id", n.Id);
                WritePropertyValue("Text", n.Text);
                WritePropertyValue("Range", n.Range);
                WritePropertyValue("Label", n.Label);
                Writer.WriteEndObject();
            }
            WriteEndPropertyArray();
            WriteBookmarkSet("Bookmarks", ds.Bookmarks);
            WriteCommentSet("Comments", ds.Comments);
        }

        protected override string? FindProviderPath(IDatasetProvider dsp, string strInitialDirectory) => null;
    }
}
