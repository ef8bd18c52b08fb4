/*
 * Checks corpus behaviour outside the analysers: saving and reloading, author name uniqueness,
 * date statistics, the write lock, filters, collections, replacing text and deleting topics. Each
 * test builds its own TempCorpus, which the using declaration disposes at the end. Many tests
 * change the corpus and then check the result through the corpus's own queries, such as
 * FindDocument, ActiveDocuments and FindCollection.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Xunit;

namespace Eldevia.Tests.P011
{
    /// <summary>
    /// No fixture is shared, because every test builds and changes its own corpus.
    /// </summary>
    public class CorpusTests
    {
        [Fact]
        public void ElementsSurviveSaveAndLoad()
        {
            // Creates as many kinds of element and link as possible before the corpus is saved.
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            Folder fo = cor.AddNewFolder("Essays");
            // The folder structure is persisted before a document is placed in the folder.
            cor.PersistFolderStructure();
            Document doc1 = tc.AddTextDocument("River essay", "The river is long and cold.", fo);
            Document doc2 = cor.AddNewDocument("Lake notes");
            Label la = cor.AddNewLabel("Important");
            doc1.AddLabel(la);
            Topic toWater = cor.AddNewTopic("Water");
            doc1.AddTopic(cor.AddNewTopic("Rivers", toWater));
            Author au = cor.AddNewAuthor("Ada", "Lovelace");
            au.Gender = cor.GendersOptionList.Items.First();
            doc2.AddAuthor(au);
            doc1.AddNewDocumentReference(doc2);
            cor.AddNewManualCollection("Picked").AddDocument(doc2);
            SmartCollection scol = cor.AddNewSmartCollection("Labelled");
            scol.Filter.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.Includes, la);
            // The added OR part repeats the same label test, so the collection should still select
            // only the labelled document after loading; the reload checks that nested criteria are
            // saved too.
            scol.Filter.RootCriterion.AddNewCompoundCriterion(CompoundCriterionPartBoolOp.Or).AddNewCriterionForLabels(ReferenceCriterionOp.Includes, la);
            cor.Persister.SaveCorpus();
            // The lock is released before the corpus is loaded again, and the lock file must be
            // gone.
            cor.Persister.ReleaseLock();
            Assert.False(File.Exists(tc.PathOf(CorpusPersister.CorpusLockFilename)));

            // Loads a fresh corpus object from the same directory, so the checks below read saved
            // data rather than the objects built above.
            Corpus corLoaded = CorpusPersister.LoadCorpus(tc.Directory, "tester", AccessMode.ReadWrite).Dataset;

            Document docRiver = corLoaded.FindDocument("River essay");
            Assert.Equal("Essays", docRiver.Folder.Name);
            Assert.Equal("The river is long and cold.", docRiver.Content);
            Assert.Equal(new[] { "Important" }, docRiver.AllLabels.Select(l => l.Name));
            Assert.Equal("Water", docRiver.AllTopics.Single().ParentTopic.Name);
            Document docLake = corLoaded.FindDocument("Lake notes");
            Assert.Equal(docLake, docRiver.AllDocumentReferences.Single().TargetDocument);
            Author auLoaded = docLake.AllAuthors.Single();
            // Gender is compared by name because the loaded author is a separate object.
            Assert.Equal(("Ada", "Lovelace", au.Gender.Name), (auLoaded.GivenName, auLoaded.FamilyName, auLoaded.Gender.Name));
            Assert.Equal(new[] { docLake }, corLoaded.FindCollection("Picked").Documents);
            // The smart collection rebuilds its selection from the saved filter.
            Assert.Equal(new[] { docRiver }, corLoaded.FindCollection("Labelled").Documents);
        }

        [Fact]
        public void AuthorsWithTheSameGivenNameAndNoFamilyNameClash()
        {
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            cor.AddNewAuthor("Plato", "");
            // A second author with the same given name and an empty family name is refused.
            Assert.Throws<DataValidationException>(() => cor.AddNewAuthor("Plato", ""));
            // Once a family name makes the name different, the author is accepted, and FullName
            // joins both parts with a space.
            Assert.Equal("Plato Smith", cor.AddNewAuthor("Plato", "Smith").FullName);
        }

        [Fact]
        public void FullNameIsCheckedAsAWhole()
        {
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            Author au = cor.AddNewAuthor("Ann", "Roe");
            cor.AddNewAuthor("Bob", "Lee");
            // A full name that matches another author is refused, and the old name stays.
            Assert.Throws<DataValidationException>(() => au.FullName = "Bob Lee");
            Assert.Equal("Ann Roe", au.FullName);
            // Another author now shares the family name, but not the whole name.
            cor.AddNewAuthor("Ann", "Lee");
            // Setting FullName splits it into a given name and a family name.
            au.FullName = "Cy Lee";
            Assert.Equal(("Cy", "Lee"), (au.GivenName, au.FamilyName));
        }

        [Fact]
        public void StatisticsCountDatesPerMonth()
        {
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            cor.AddNewDocument("River").PublicationDate = FuzzyDateTime.FromDate(2020, 3, 2);
            cor.AddNewDocument("Lake").PublicationDate = FuzzyDateTime.FromDateHourMinute(2020, 3, 20, 14, 5);
            cor.AddNewAuthor("Ada", "Lovelace").DateOfBirth = FuzzyDateTime.FromDecade(1810);
            var sta = new CorpusStatistics(cor);
            sta.Collect();
            // Dates of different precision in the same month are counted under one year-month key.
            Assert.Equal(2, sta.DocumentCountByPublicationMonthYear[FuzzyDateTime.FromYearMonth(2020, 3)]);
            // An author with only a decade of birth is still counted, in exactly one bucket.
            Assert.Equal(1, sta.AuthorCountByMonthYearOfBirth.Values.Single());
        }

        [Fact]
        public void LockLetsOneUserWriteAtATime()
        {
            // Creating the corpus as "anna" writes both the database and the lock file.
            using var tc = new TempCorpus("anna");
            string strLockFile = tc.PathOf(CorpusPersister.CorpusLockFilename);
            Assert.True(File.Exists(tc.PathOf(CorpusPersister.CorpusDatabaseFilename)));
            Assert.True(File.Exists(strLockFile));

            // Another user cannot open the corpus for writing while the lock is held.
            Assert.Throws<LockingException>(() => CorpusPersister.LoadCorpus(tc.Directory, "bert", AccessMode.ReadWrite));
            // A lock left by the same user on this machine is taken over.
            Assert.NotNull(CorpusPersister.LoadCorpus(tc.Directory, "anna", AccessMode.ReadWrite).Dataset);
            // Read-only access works despite the lock, but every write attempt throws.
            Corpus corReadOnly = CorpusPersister.LoadCorpus(tc.Directory, "bert", AccessMode.ReadOnly).Dataset;
            Assert.Throws<AccessModeException>(() => corReadOnly.Persister.SaveCorpus());
            Assert.Throws<AccessModeException>(() => corReadOnly.AddNewDocument("x").CreateTextFile("text"));

            // Forced unlock deletes the lock file, so any user can then take the write lock.
            CorpusPersister.ForceCorpusUnlock(tc.Directory);
            Assert.False(File.Exists(strLockFile));
            Corpus corBert = CorpusPersister.LoadCorpus(tc.Directory, "bert", AccessMode.ReadWrite).Dataset;
            // The new write lock now records "bert" as its user.
            Assert.Equal("bert", corBert.Persister.GetWriteLockInfo().UserName);
            corBert.Persister.SaveCorpus();
        }

        [Fact]
        public void ActiveFilterSelectsDocumentsAndGuardsItsElements()
        {
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            Document docRiver = tc.AddTextDocument("River", "The river is long.");
            Document docLake = tc.AddTextDocument("Lake", "The lake is deep.");
            Label la = cor.AddNewLabel("Water");
            docRiver.AddLabel(la);
            docLake.AddLabel(la);

            Filter fil = cor.CreateFilter();
            fil.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.Includes, la);
            fil.RootCriterion.AddNewCriterionForContent(TextCriterionOp.Contains, "river");
            cor.SetActiveFilter(fil);
            // Both documents carry the label but only River contains "river", so the root
            // criterion requires all its parts to hold.
            Assert.Equal(new[] { docRiver }, cor.ActiveDocuments);
            // The label's own active documents are narrowed by the filter as well.
            Assert.Equal(new[] { docRiver }, la.ActiveDocuments);

            // An element that the active filter refers to cannot be deleted.
            Assert.Throws<SemanticsException>(() => la.Delete());
            // Negating the label part leaves no document that lacks the label and still contains
            // "river".
            fil.RootCriterion.Parts.First().IsNegated = true;
            // The change to the criterion only shows after the filter is refreshed.
            cor.RefreshActiveFilter();
            Assert.Empty(cor.ActiveDocuments);

            cor.SetNoActiveCollectionOrFilter();
            Assert.Equal(2, cor.ActiveDocuments.Count);
            // With no active filter, the label can be deleted, and it is removed from its
            // documents.
            la.Delete();
            Assert.Empty(docRiver.AllLabels);
        }

        [Fact]
        public void NumberPropertyFiltersByTextAndBlank()
        {
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            var scp = cor.CustomPropertyManager.AddNewSimpleProperty<Document, int>("Pages");
            Document docRiver = cor.AddNewDocument("River");
            cor.CustomPropertyManager.GetSimpleValues(docRiver)["Pages"].Content = 42;
            Document docLake = cor.AddNewDocument("Lake");

            Filter fil = cor.CreateFilter();
            // Contains tests the number as text, so 4 matches 42.
            var scpfc = fil.RootCriterion.AddNewCriterionForSimpleCustomProperty(scp, SimpleCustomPropertyCriterionOp.Contains, 4);
            cor.SetActiveFilter(fil);
            Assert.Equal(new[] { docRiver }, cor.ActiveDocuments);
            scpfc.Operator = SimpleCustomPropertyCriterionOp.IsBlank;
            cor.RefreshActiveFilter();
            // IsBlank matches the document that has no value for the property.
            Assert.Equal(new[] { docLake }, cor.ActiveDocuments);
        }

        [Fact]
        public void CollectionsSelectDocuments()
        {
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            Document[] docs = Enumerable.Range(1, 4).Select(i => cor.AddNewDocument("Document " + i)).ToArray();
            ManualCollection mcol = cor.AddNewManualCollection("Manual");
            mcol.AddDocuments(docs.Take(3));
            // Draws two of the manual collection's three documents.
            RandomCollection rcol = cor.AddNewRandomCollection("Random", mcol, 2, false);
            Assert.Equal(2, rcol.Documents.Count);
            Assert.All(rcol.Documents, doc => Assert.Contains(doc, mcol.Documents));

            cor.SetActiveCollection(mcol);
            // Activating a collection limits the active documents to its members.
            Assert.Equal(docs.Take(3), cor.ActiveDocuments);
            // The copy holds the same documents and is found by its new name.
            Collection colCopy = cor.CloneCollection(mcol, "Copy");
            Assert.Equal(mcol.Documents, colCopy.Documents);
            Assert.Same(colCopy, cor.FindCollection("Copy"));

            // A document of a collection can be deleted; it leaves the collection.
            docs[0].Delete(false);
            // The refresh is what makes the deleted document disappear from the active documents.
            cor.RefreshActiveCollection();
            Assert.Equal(docs.Skip(1).Take(2), cor.ActiveDocuments);
        }

        [Fact]
        public void ReplaceChangesEachFoundTextOnce()
        {
            using var tc = new TempCorpus();
            // The title holds "aa" at two overlapping places, and the content holds none.
            Document doc = tc.AddTextDocument("Baaa", "The river is long.");
            var srs = tc.Corpus.SearchDocuments("aa").ToList();
            tc.Corpus.ReplaceInDocuments(srs, "x");
            // Only one replacement is made, the first overlapping match, which turns "Baaa" into
            // "Bxa".
            Assert.Equal("Bxa", doc.Title);
        }

        [Fact]
        public void DifferenceLeavesTheSourceCollectionAsItWas()
        {
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            Document docRiver = cor.AddNewDocument("River");
            Document docLake = cor.AddNewDocument("Lake");
            Label la = cor.AddNewLabel("Flowing");
            docRiver.AddLabel(la);
            SmartCollection scolFlowing = cor.AddNewSmartCollection("Flowing");
            scolFlowing.Filter.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.Includes, la);
            // Gets no criteria, and after the difference it holds the one unlabelled document.
            SmartCollection scolAll = cor.AddNewSmartCollection("All");

            // Takes the difference with the labelled collection on scolAll only.
            scolAll.AggregateDifference(new[] { scolFlowing });
            Assert.Equal(new[] { docLake }, scolAll.Documents);
            // The collection subtracted keeps its own selection.
            Assert.Equal(new[] { docRiver }, scolFlowing.Documents);
        }

        [Fact]
        public void DeletedTopicLeavesItsParentAndSubTopics()
        {
            using var tc = new TempCorpus();
            Corpus cor = tc.Corpus;
            Topic toWater = cor.AddNewTopic("Water");
            Topic toRivers = cor.AddNewTopic("Rivers", toWater);
            Topic toBrooks = cor.AddNewTopic("Brooks", toRivers);
            Topic toStreams = cor.AddNewTopic("Streams", toRivers);

            // Deletes the middle topic of a three-level chain.
            toRivers.Delete();
            Assert.Empty(toWater.AllSubTopics);
            // The deleted topic's subtopics become root topics rather than moving up to its
            // parent.
            Assert.True(toBrooks.IsRoot && toStreams.IsRoot);
            // The remaining topics show plain names as FullName once they are roots.
            Assert.Equal(new[] { "Brooks", "Streams", "Water" }, cor.AllTopics.Select(to => to.FullName).OrderBy(s => s));
        }
    }
}
