/*
 * Round-trips the NoteDataset helper through NotePersister: saving and loading back must keep
 * details, text, labels, notes, bookmarks, comments and the id counter. Format revisions are
 * checked on load, and a file whose structure does not match is refused. Provider info from one
 * dataset kind cannot be located by a persister for another kind. Each test writes to its own
 * temporary file, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.LogosLink.Common;
using Xunit;

namespace Eldevia.Tests.P018
{
    public class DatasetPersisterTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates the file itself, and xUnit makes a new instance for each test,
        /// so each test gets its own file.
        /// </summary>
        private readonly string m_strFile = Path.GetTempFileName();

        public void Dispose() => File.Delete(m_strFile);

        [Fact]
        public void SavedDatasetLoadsBack()
        {
            NoteDataset ds = new("Field notes", "ana");
            ds.Description = "Notes from the visit";
            ds.TextContent.Text = "The river runs slowly through the old town.";
            ds.TextContent.Language = Language.English;
            OptionItem opi = ds.Labels.AddNewItem("Place");
            opi.Description = "Where it happens";
            // The range 4..8 covers "river" in the text set above.
            Note n1 = ds.AddNote("river", TextRange.FromStartAndLength(4, 5));
            n1.Label = opi;
            // "town" starts at offset 38 of that text.
            ds.AddNote("town", TextRange.FromStartAndLength(38, 4));
            ds.AddNewBookmark(n1);
            Comment com = ds.AddNewComment(n1, "Check the name");
            ds.AddNewComment(com, "Done");

            // A different user saves than the one who created the dataset, so both names can be
            // checked after loading.
            new NotePersister("bea").Save(ds, m_strFile);
            DatasetWithInfo<NoteDataset> dwi = new NotePersister("bea").Load(m_strFile);
            NoteDataset ds2 = dwi.Dataset;

            Assert.True(dwi.IsCurrentRevision);
            Assert.Equal(ds.Guid, dwi.DatasetProviderInfo.ProviderDatasetGuid);
            Assert.Equal(ds, ds2);
            Assert.Equal(("Field notes", "Notes from the visit", "ana", "bea"), (ds2.Name, ds2.Description, ds2.CreatorName, ds2.LastSavedByName));
            Assert.Equal(ds.TextContent, ds2.TextContent);
            Assert.Equal(new[] { "river", "town" }, ds2.Notes.Select(n => n.Text));
            Note n2 = ds2.Notes[n1.Id];
            Assert.Equal(n1.Range, n2.Range);
            Assert.Equal("Where it happens", n2.Label!.Description);
            Assert.Same(ds2.Labels, n2.Label.OwnerOptionList);
            Assert.Equal(n2, ds2.Bookmarks.Single().TargetElement);
            Comment reply = ds2.Comments.Single(c => c.Text == "Done");
            Assert.Equal("Check the name", reply.SourceComment!.Text);
            // The reply is the only comment with no reply of its own.
            Assert.Equal(reply, ds2.LeafComments.Single());
            // New ids go on from the stored counter.
            Assert.Equal(ds.LastAssignedId + 1, ds2.GetNewId());
        }

        [Fact]
        public void RevisionsAreCheckedOnLoad()
        {
            NoteDataset ds = new("Notes", "ana");
            // A revision 1 file is older than the persister's current revision 2 but is listed as
            // supported.
            new NotePersister("ana", 1).Save(ds, m_strFile);
            // An older but supported revision loads and says so.
            Assert.False(new NotePersister("ana", 2).Load(m_strFile).IsCurrentRevision);

            // Revision 3 is newer than what a revision 2 persister knows, so loading throws.
            new NotePersister("ana", 3).Save(ds, m_strFile);
            var ex = Assert.Throws<PersistenceException>(() => new NotePersister("ana", 2).Load(m_strFile));
            Assert.Contains("newer version", ex.Message);
        }

        [Fact]
        public void MalformedFileIsRefused()
        {
            new NotePersister("ana").Save(new NoteDataset("Notes", "ana"), m_strFile);
            // Only the property key is renamed. The dataset name "Notes" is never followed
            // directly by a colon, so the Notes array can no longer be found.
            File.WriteAllText(m_strFile, File.ReadAllText(m_strFile).Replace("\"Notes\":", "\"Memos\":"));
            Assert.Throws<PersistenceException>(() => new NotePersister("ana").Load(m_strFile));
        }

        [Fact]
        public void ProviderOfAnotherKindCannotBeLocated()
        {
            NoteDataset ds = new("Notes", "ana");
            // The provider info comes from a Team dataset, so the Corpus persister below refuses
            // to locate it with InvalidOperationException.
            IDatasetProvider dsp = new DatasetProviderInfo(ds.AddNote("x", TextRange.Empty));
            Assert.Equal($"Note 'x' ({dsp.ProviderElementId}) of Team 'Notes' ({ds.Guid})", dsp.ProviderDescription);
            Assert.Throws<InvalidOperationException>(() => new OtherKindPersister().LocateFromProviderInfo(dsp, Path.GetTempPath()));
        }

        private class OtherKindPersister() : NotePersister("ana")
        {
            public override DatasetKind DatasetKind => DatasetKind.Corpus;
        }
    }
}
