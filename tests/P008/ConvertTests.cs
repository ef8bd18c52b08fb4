/*
 * Runs the legacy-format converter end to end and checks what comes out. Most tests use Sample to
 * write an old-format file or corpus folder, build the main window without showing it, and call
 * one of its private convert methods by reflection. A conversion passes or fails on the returned
 * boolean, on the text gathered in the window's message list, and on loading the written target
 * with the current persisters to check the elements that came across. Malformed or unsupported
 * input must give a false result, an error line in the log and no target file. The last test calls
 * the association pair-up logic and its dialog directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink2VersionConvert;
using Eldevia.LogosLink2VersionConvert.Legacy;
using Xunit;

namespace Eldevia.Tests.P008;

/// <summary>
/// The three conversion jobs run through the main window's own convert steps; the results are
/// read back by the current persisters.
/// </summary>
public class ConvertTests
{
    /// <summary>
    /// Converts the sample ontology with automatic pair-up. The sample holds three connections: 4
    /// (Person to Pet), 5 (Pet to Person) and 6 (Pet to Pet). Connections 4 and 5 point at each
    /// other's categories and merge into one association, and 6 gets a generated inverse, so three
    /// connections make two associations.
    /// </summary>
    [Fact]
    public void Ontology_IsConvertedWithItsElements()
    {
        string strFolder = Sample.NewFolder();
        string strSource = Sample.Write(strFolder, "pets.llo", Sample.Ontology());
        string strTarget = Path.Combine(strFolder, "pets - converted.llo");
        using var wnd = Sample.Window();

        // The log is passed as the assertion message, so a failed conversion shows what the window
        // reported.
        Assert.True((bool)Sample.Call(wnd, "ConvertOntology", null, strSource, strTarget, true, 0), Sample.Log(wnd));

        // Loading through the current persister shows that the target was written in the new
        // format, not just that the convert call returned true.
        Ontology on = new OntologyPersister(Sample.User).LoadOntology(strTarget).Dataset;
        Assert.Equal(["Person", "Pet"], on.Categories.Select(ca => ca.Name).OrderBy(s => s));
        Assert.Equal(["Alice", "Rex"], on.Atoms.Select(at => at.Name).OrderBy(s => s));
        // owns/ownedBy pair up; "likes" has no partner and gets a generated inverse.
        Assert.Equal(2, on.Associations.Count());
        Assert.Contains(on.Categories.SelectMany(ca => ca.OwnedConnections), cn => cn.Name == "Inverse of likes");
        Assert.Single(on.Links);
        // The value's content was stored as a binary-serialised string and must come back as plain
        // text.
        Assert.Equal("30", on.Atoms.Single(at => at.Name == "Alice").OwnedValues.Single().Content);
        // The log names the old id of the connection that found no partner.
        Assert.Contains("Association 6 is unpaired", Sample.Log(wnd));
    }

    /// <summary>
    /// Runs two conversions into the same target path. The first, with an integer content, must
    /// succeed. The second, with a System.Version content, must return false and name that type in
    /// the log.
    /// </summary>
    [Fact]
    public void Ontology_ValueContent_IsReadOnlyAsAPlainValue()
    {
        string strFolder = Sample.NewFolder();
        string strTarget = Path.Combine(strFolder, "pets - converted.llo");
        using var wnd = Sample.Window();

        // A number converts as its text; an object of any other type is refused, not built.
        Assert.True((bool)Sample.Call(wnd, "ConvertOntology", null, Sample.Write(strFolder, "age.llo", Sample.Ontology(oContent: 30)), strTarget, true, 0), Sample.Log(wnd));
        // The integer 30 must read back as the string "30", the same as the default sample's
        // string content.
        Assert.Equal("30", new OntologyPersister(Sample.User).LoadOntology(strTarget).Dataset.Atoms.Single(at => at.Name == "Alice").OwnedValues.Single().Content);
        Assert.False((bool)Sample.Call(wnd, "ConvertOntology", null, Sample.Write(strFolder, "version.llo", Sample.Ontology(oContent: new Version(1, 2))), strTarget, true, 0));
        Assert.Contains("System.Version is not supported", Sample.Log(wnd));
    }

    /// <summary>
    /// Here the first atom's reference is left out, so reference 11 on the second atom points at
    /// atom 7 and nothing points back. The converter must still produce one link by keeping the
    /// read reference and creating the other end.
    /// </summary>
    [Fact]
    public void Ontology_UnpairedSecondaryReference_StaysWithItsOwner()
    {
        string strFolder = Sample.NewFolder();
        string strSource = Sample.Write(strFolder, "pets.llo", Sample.Ontology(bUnpairedReference: true));
        string strTarget = Path.Combine(strFolder, "pets - converted.llo");
        using var wnd = Sample.Window();

        Assert.True((bool)Sample.Call(wnd, "ConvertOntology", null, strSource, strTarget, true, 0), Sample.Log(wnd));

        // Rex's "ownedBy" reference 11 is read from the file; Alice's end of the link is the new one.
        Ontology on = new OntologyPersister(Sample.User).LoadOntology(strTarget).Dataset;
        // The identifier R11 comes from Sample's Ref helper, which puts R before the old id, so
        // equality shows the read reference kept its identifier.
        Assert.Equal("R11", on.Atoms.Single(at => at.Name == "Rex").OwnedReferences.Single().Identifier);
        Assert.NotEqual("R11", on.Atoms.Single(at => at.Name == "Alice").OwnedReferences.Single().Identifier);
        Assert.Single(on.Links);
        Assert.Contains("Reference 11 is unpaired", Sample.Log(wnd));
    }

    /// <summary>
    /// Converts the revision-21 model and checks that the old enum names map to new ones:
    /// Continuing to Adding, Empirical and Descriptional to Fact and Realis, and Pure to Literal.
    /// </summary>
    [Fact]
    public void ArgumentationModel_IsConvertedWithItsElementsAndRenamedValues()
    {
        string strFolder = Sample.NewFolder();
        string strSource = Sample.Write(strFolder, "debate.llm", Sample.ArgumentationModel());
        string strTarget = Path.Combine(strFolder, "debate - converted.lla");
        using var wnd = Sample.Window();

        Assert.True((bool)Sample.Call(wnd, "ConvertArgModel", null, strSource, strTarget, 0), Sample.Log(wnd));

        ArgumentationModel arm = new ArgumentationModelPersister(Sample.User).LoadArgumentationModel(strTarget).Dataset;
        // The text content must equal the sample model's Content string unchanged.
        Assert.Equal(Sample.Text, arm.TextContent.Text);
        Assert.Equal(["Cats are nice.", "Dogs bark."], arm.Locutions.Select(lo => lo.Content));
        Assert.Equal(TransitionType.Adding, arm.Transitions.Single().Type);
        Assert.All(arm.Propositions, pr => Assert.Equal((StatementType.Fact, Modality.Realis), (pr.StatementType, pr.Modality)));
        Assert.All(arm.Assertings, asg => Assert.Equal(AssertingType.Literal, asg.Type));
        Assert.Single(arm.Arguings);
        Assert.Equal("Animal", arm.EmbeddedOntology!.Categories.Single().Name);
        // The old file names the analyst only by user name, so the given name here comes from the
        // analyst options that Sample.Window sets.
        Assert.Equal("Tess", arm.EmbeddedTeam.Analysts.Single().GivenName);
    }

    /// <summary>
    /// Converts a whole old corpus folder and checks its folder, label, topic, author, collection,
    /// copied text file and converted model.
    /// </summary>
    [Fact]
    public void Corpus_IsConvertedWithItsFilesAndArgumentationModels()
    {
        string strSource = Sample.CorpusFolder();
        string strTarget = Path.Combine(Sample.NewFolder(), "corpus - converted");
        using var wnd = Sample.Window();

        // The return value is not checked, so a failure shows only as an "***Error" line in the
        // log.
        Sample.Call(wnd, "ConvertCorpus", strSource, strTarget);

        Assert.False(Sample.Log(wnd).Contains("***Error"), Sample.Log(wnd));
        // The null-forgiving operator means a null load result fails the test with an exception at
        // Dataset.
        Corpus cor = CorpusPersister.LoadCorpus(strTarget, Sample.User, AccessMode.ReadOnly)!.Dataset;
        Document doc = cor.AllDocuments.Single();
        Assert.Equal(("Debate", "Texts"), (doc.Title, doc.Folder.Name));
        // Label, topic and author are resolved from the old ids 4, 9 and 6 listed on the document,
        // and the gender from option id 21.
        Assert.Equal(("Important", "Pets", "Ann"), (doc.AllLabels.Single().Name, doc.AllTopics.Single().Name, doc.AllAuthors.Single().GivenName));
        Assert.Equal("Female", doc.AllAuthors.Single().Gender!.Name);
        Assert.Equal("Debate", cor.ManualCollections.Single().Documents.Single().Title);
        // The text file is copied to the same relative folder with the same content.
        Assert.Equal(Sample.Text, File.ReadAllText(Path.Combine(strTarget, "Texts", "debate.txt")));
        // The old model file itself is not copied; the document reaches its new-format replacement
        // through ArgumentationModelFile.
        Assert.False(File.Exists(Path.Combine(strTarget, "Texts", "debate.llm")));
        // Two propositions, as in the sample model, show that the document's model was converted,
        // not just referred to.
        Assert.Equal(2, new ArgumentationModelPersister(Sample.User).LoadArgumentationModel(doc.ArgumentationModelFile!.FullPath).Dataset.Propositions.Count());
    }

    /// <summary>
    /// The old root's description and its direct document must end up on the new root, and the
    /// subfolder must keep its own document.
    /// </summary>
    [Fact]
    public void Corpus_WhoseRootFolderIdIsTheNewRootsId_KeepsItsDocumentsInTheirFolders()
    {
        // 5 is also the id that the new corpus gives its own root folder.
        string strSource = Sample.CorpusFolder(iRoot: 5, bRootDocument: true);
        string strTarget = Path.Combine(Sample.NewFolder(), "corpus - converted");
        using var wnd = Sample.Window();

        Sample.Call(wnd, "ConvertCorpus", strSource, strTarget);

        Assert.False(Sample.Log(wnd).Contains("***Error"), Sample.Log(wnd));
        Folder fo = CorpusPersister.LoadCorpus(strTarget, Sample.User, AccessMode.ReadOnly)!.Dataset.RootFolder;
        // The document that sat in the old root stays in the new root, not in the subfolder.
        Assert.Equal(("root", "Notes"), (fo.Description, fo.AllDocuments.Single().Title));
        Assert.Equal(("Texts", "Debate"), (fo.SubFolders.Single().Name, fo.SubFolders.Single().AllDocuments.Single().Title));
    }

    /// <summary>
    /// Each case gives one criterion whose test value is an old id, and expects the ToString of the
    /// element it now names. That text shows both the kind and the new id. In each case the
    /// document or collection not being tested keeps its default id of 10 or 8.
    /// </summary>
    [Theory]
    // The parentless folder 2 is redirected to the new root 5; "Notes" or "Mine" at id 5 clash with that root and move to 22.
    [InlineData(10, 8, "{\"Reference\":{\"IsNegated\":false,\"Property\":\"CollectedIn\",\"Operator\":\"Includes\",\"TestValue\":2}}", "Folder [FO5] (root)")]
    [InlineData(5, 8, "{\"DocumentReference\":{\"IsNegated\":false,\"Operator\":\"HasIncomingFrom\",\"TestValue\":5}}", "Document [DO22] Notes")]
    [InlineData(10, 5, "{\"Collection\":{\"IsNegated\":false,\"Operator\":\"IsIn\",\"TestValue\":5}}", "ManualCollection [22] Mine")]
    public void Corpus_SmartCollectionCriterion_NamesItsElementUnderTheRemappedId(int iNotes, int iMine, string strPart, string strExpected)
    {
        string strSource = Sample.CorpusFolder(bRootDocument: true, iNotes: iNotes, iMine: iMine, strSmartPart: strPart);
        string strTarget = Path.Combine(Sample.NewFolder(), "corpus - converted");
        using var wnd = Sample.Window();

        Sample.Call(wnd, "ConvertCorpus", strSource, strTarget);

        Assert.False(Sample.Log(wnd).Contains("***Error"), Sample.Log(wnd));
        // The sample filter is a compound with exactly one part, so Single finds the criterion
        // under test.
        FilterCriterion fc = CorpusPersister.LoadCorpus(strTarget, Sample.User, AccessMode.ReadOnly)!.Dataset.SmartCollections.Single().Filter.RootCriterion.Parts.Single();
        // Each criterion class exposes its test value under a different member. The default arm
        // casts, so any other criterion type fails with an InvalidCastException.
        object? oTestValue = fc switch
        {
            ReferenceFilterCriterion rfc => rfc.TestValueAbstract,
            DocumentReferenceFilterCriterion drfc => drfc.TestValue,
            _ => ((CollectionFilterCriterion)fc).TestValue,
        };
        Assert.Equal(strExpected, oTestValue?.ToString());
    }

    /// <summary>
    /// Clicking the model convert button with both file names empty must show a message box and
    /// write nothing to the log.
    /// </summary>
    [Fact]
    public void Convert_WithEmptySource_IsRefusedWithItsMessage()
    {
        using var wnd = Sample.Window();
        var lstTexts = new List<string>();
        // A WinForms timer ticks on the UI thread, and the modal message box keeps pumping that
        // thread's messages while the click handler waits inside it.
        using var tmr = new System.Windows.Forms.Timer { Interval = 200 };
        // The message box is modal; read its strings and close it from its own message loop.
        tmr.Tick += (_, _) =>
        {
            // Every open form other than the main window is taken to be the message box. ToList
            // takes a copy because Close changes Application.OpenForms during the loop.
            foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f != wnd).ToList())
            {
                // The box's type is not known here, so its text is read from all its private
                // string fields, with null fields turned into empty strings.
                lstTexts.AddRange(frm.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Where(fi => fi.FieldType == typeof(string)).Select(fi => (string?)fi.GetValue(frm) ?? ""));
                frm.Close();
            }
        };
        tmr.Start();

        // Without the timer this call would block until the box was closed by hand.
        Sample.Call(wnd, "buArgModelConvert_Click", null, EventArgs.Empty);

        Assert.Contains("Please specify the source and destination file names.", lstTexts);
        Assert.Empty(Sample.Log(wnd));
    }

    /// <summary>
    /// The first case cuts the JSON off after a property name, so the reader reports what it
    /// expected. The second has a well-formed body but a revision the reader refuses.
    /// </summary>
    [Theory]
    [InlineData("{\"LogosLinkInfo\":{\"PersistentFormatRevision\":21},\"Model\":{\"Guid\":", "expected, but")]
    [InlineData("{\"LogosLinkInfo\":{\"PersistentFormatRevision\":7},\"Model\":{}}", "persistent format revision 7, which is not supported")]
    public void MalformedOldFile_IsReportedAndNotSaved(string strContent, string strMessage)
    {
        string strFolder = Sample.NewFolder();
        string strSource = Sample.Write(strFolder, "bad.llm", strContent);
        string strTarget = Path.Combine(strFolder, "bad.lla");
        using var wnd = Sample.Window();

        Assert.False((bool)Sample.Call(wnd, "ConvertArgModel", null, strSource, strTarget, 0));

        Assert.Contains("***Error: " , Sample.Log(wnd));
        Assert.Contains(strMessage, Sample.Log(wnd));
        // Reading failed, so no target file may be created.
        Assert.False(File.Exists(strTarget));
    }

    /// <summary>
    /// Calls the old ontology reader directly. Revision 1 is refused by an exception here, not
    /// through the window's logging.
    /// </summary>
    [Fact]
    public void OldOntology_OfUnsupportedRevision_Throws()
    {
        string strSource = Sample.Write(Sample.NewFolder(), "old.llo", Sample.Ontology(iRevision: 1));

        var ex = Assert.Throws<SerializationException>(() => new OldOntologyPersister().Load(strSource, [], null!, Sample.Analyst));
        Assert.Contains("revision 1", ex.Message);
    }

    /// <summary>
    /// Person-to-Pet "owns" and "feeds" both match Pet-to-Person "ownedBy" by reversed category
    /// ends.
    /// </summary>
    [Fact]
    public void PairUp_KeepsOnlyUnambiguousPairs_AndTheDialogOffersEachOnce()
    {
        AssociationSpec owns = new(4, "N4", "Person", "owns", "Pet"), ownedBy = new(5, "N5", "Pet", "ownedBy", "Person"),
            feeds = new(6, "N6", "Person", "feeds", "Pet");
        var tusPairs = new List<(int, int)>();

        // "ownedBy" matches both "owns" and "feeds", so it stays unpaired; they match only it.
        AssociationPairUpManager.PairUpAssociations([owns, ownedBy, feeds], tusPairs);
        // Each association with a single candidate yields one (association, partner) pair, so 4
        // and 6 each pair with 5, while 5 adds none.
        Assert.Equal([(4, 5), (6, 5)], tusPairs);

        // Given only 4 and 5, which match each other, the dialog lists that pair once rather than
        // twice.
        using var dlg = new DlgPairUpAssociations();
        dlg.SetUp("Ontology", [owns, ownedBy]);
        Assert.Equal([(4, 5)], dlg.Data_AssociationPairs);
    }
}
