/*
 * Builds type and instance models in memory, saves and reloads them, and checks that the reloaded
 * copy matches the original. The copy is checked both by lexical and semantic comparison and by
 * reading back individual values, tags and flags. Further tests seal models, tamper with saved
 * files and make invalid edits, and expect the exceptions the model engine raises. Other tests
 * cover merging, enumerated item deletion, full-text search, sealing on parallel threads and the
 * text shown for a language. Each test starts from its own fresh model, mostly the shared sample
 * type model, so no state is shared between tests.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModellingEngine;
using Xunit;

namespace Eldevia.Tests.P022;

public class ModelRulesTests
{
    [Fact]
    public void EveryValueKind_TagsLanguagesAndGeneralizations_SurviveSaveAndLoad()
    {
        // Covers every base value kind, a nested enumerated item, sorted and multilingual text, a
        // sorted property, a tag, a language and a specialization, so a single round trip
        // exercises all of them.
        var tmo = ModelManager.CreateTypeModel("Kinds", VersionInfo.OneZeroZeroZero);
        var ety = tmo.AddNewEnumeratedType(null, "Colour");
        // The inner call returns the new root item Red, so Crimson is created as a child of Red
        // rather than as a root item.
        ety.AddNewEnumeratedItem(ety.AddNewEnumeratedItem(null, "Red"), "Crimson");
        var cl = tmo.AddNewClass("Thing", false);
        cl.AddNewAttribute("B", Cardinality.ZeroToOne, BaseDataType.Boolean);
        cl.AddNewAttribute("T", Cardinality.ZeroToOne, BaseDataType.Time);
        cl.AddNewAttribute("D", Cardinality.ZeroToOne, BaseDataType.Data);
        cl.AddNewAttribute("E", Cardinality.ZeroToOne, ety);
        cl.AddNewAttribute("M", Cardinality.ZeroToMany, BaseDataType.Text).IsMultilingual = true;
        cl.AddNewAttribute("L", Cardinality.ZeroToMany, BaseDataType.Text).IsSorted = true;
        tmo.AddNewClass("Plan", false).AddNewProperty("P", Cardinality.ZeroToMany).IsSorted = true;
        cl.Tag(tmo.AddNewTag("Important"));
        tmo.AddNewLanguage("Spanish", "es");
        // SubThing specializes Thing under the facet named Kind, so the instance part can store
        // Thing's attributes on a SubThing object.
        cl.Specialize("Kind", tmo.AddNewClass("SubThing", false));

        // The IsSorted flags are asserted on their own as well as through the comparisons; the
        // message argument is only evaluated into the failure text when a comparison is not
        // identical.
        var tmo2 = Sample.SaveAndLoad(tmo);
        Assert.True(tmo2.FindClass("Thing").FindAttribute("L").IsSorted);
        Assert.True(tmo2.FindClass("Plan").FindProperty("P").IsSorted);
        Assert.True(ModelManager.CompareLexical(tmo, tmo2).AreIdentical, Sample.Messages(ModelManager.CompareLexical(tmo, tmo2)));
        Assert.True(ModelManager.CompareSemantic(tmo, tmo2).AreIdentical, Sample.Messages(ModelManager.CompareSemantic(tmo, tmo2)));
        Assert.True(tmo2.FindClass("Thing").IsTaggedWith(tmo2.FindTag("Important")));

        var imo = ModelManager.CreateInstanceModel(tmo, "Data", VersionInfo.OneZeroZeroZero);
        // The class is looked up through the instance model's own type model rather than tmo, so
        // the attributes used as value-set keys belong to the model the object lives in.
        var c = imo.TypeModel.FindClass("SubThing");
        var ob = imo.AddNewObject(c, "x");
        ob.ValueSets[c.FindAttribute("B")].SetContents(true);
        ob.ValueSets[c.FindAttribute("T")].SetContents(FuzzyDateTime.FromDisplayable("2020-05-17"));
        ob.ValueSets[c.FindAttribute("D")].SetContents(ByteList.FromBytes(1, 2, 3));
        // AllItems includes nested items, which is why the child item Crimson can be found here
        // without walking down from Red.
        ob.ValueSets[c.FindAttribute("E")].SetContents(imo.TypeModel.FindEnumeratedType("Colour").AllItems.First(i => i.Name == "Crimson"));
        ob.ValueSets[c.FindAttribute("M")].SetContents(imo.NewMultilingualString("hello"), imo.NewMultilingualString("bye"));
        ob.Tag(imo.AddNewTag("Checked"));

        var imo2 = Sample.SaveAndLoad(imo);
        Assert.True(ModelManager.CompareLexical(imo, imo2).AreIdentical, Sample.Messages(ModelManager.CompareLexical(imo, imo2)));
        Assert.True(ModelManager.CompareSemantic(imo, imo2).AreIdentical, Sample.Messages(ModelManager.CompareSemantic(imo, imo2)));
        var ob2 = imo2.FindObject("x");
        Assert.Equal(true, ob2.GetSingleContent("B"));
        Assert.Equal(FuzzyDateTime.FromDisplayable("2020-05-17"), ob2.GetSingleContent("T"));
        Assert.Equal(new byte[] { 1, 2, 3 }, ((ByteList)ob2.GetSingleContent("D")).ToArray());
        Assert.Equal("Crimson", ((EnumeratedItem)ob2.GetSingleContent("E")).Name);
        // The multilingual values come back in the order they were set, each read through its
        // default localized string.
        Assert.Equal(new[] { "hello", "bye" }, ob2.GetMultipleContents("M").Select(o => ((MultilingualString)o).DefaultLocalizedString.Value));
        Assert.True(ob2.IsTaggedWith(imo2.FindTag("Checked")));
    }

    [Fact]
    public void ExtendedAndSealedModels_SurviveSaveAndLoad_WithAVerifyingSeal()
    {
        // The extension adds Manager over the sample model and makes it a specialization of the
        // inherited Person class, so the loader has to rebuild the link to the base model.
        var ext = ModelManager.CreateExtendedTypeModel(Sample.TypeModel(), "Ext", VersionInfo.OneZeroZeroZero);
        var clManager = ext.AddNewClass("Manager", false);
        ext.FindClass("Person").Specialize("Role", clManager);
        clManager.AddNewAttribute("Level", Cardinality.One, BaseDataType.Number);
        ModelManager.Seal(ext);

        var ext2 = Sample.SaveAndLoad(ext);
        Assert.True(ext2.IsExtended);
        // The test expects the base model to come back sealed and the extension's own seal to
        // verify after reloading.
        Assert.True(ext2.BaseTypeModel.IsSealed);
        Assert.True(ext2.IsSealed && ext2.SealManifest.Verify());
        // FullName is not declared on Manager, so finding it proves inheritance from Person in the
        // base model still works after loading.
        Assert.NotNull(ext2.FindClass("Manager").FindAttribute("FullName"));
        Assert.True(ModelManager.CompareLexical(ext, ext2).AreIdentical, Sample.Messages(ModelManager.CompareLexical(ext, ext2)));
    }

    [Fact]
    public void QualifiedValuesAndLinks_SurviveSaveLoadAndClone()
    {
        var tmo = ModelManager.CreateTypeModel("T", VersionInfo.OneZeroZeroZero);
        // Period becomes the temporal aspect class, so objects of it can act as phase qualifiers
        // for temporal attributes and link ends.
        tmo.TemporalAspect = tmo.AddNewClass("Period", false);
        var clCity = tmo.AddNewClass("City", false);
        clCity.AddNewAttribute("Population", Cardinality.ZeroToOne, BaseDataType.Number).IsTemporal = true;
        tmo.AddNewAssociation(clCity, "Twin", Cardinality.ZeroToMany, clCity, "TwinOf", Cardinality.ZeroToMany).Primary.IsTemporal = true;

        var imo = ModelManager.CreateInstanceModel(tmo, "I", VersionInfo.OneZeroZeroZero);
        var y2000 = imo.AddNewObject(imo.TypeModel.FindClass("Period"), "y2000");
        var rome = imo.AddNewObject(imo.TypeModel.FindClass("City"), "rome");
        var paris = imo.AddNewObject(imo.TypeModel.FindClass("City"), "paris");
        // Adding the phase gives rome a value set qualified by y2000, and the next line picks that
        // value set and fills it.
        rome.AddPhase(y2000);
        rome.GetValueSetsFor(imo.TypeModel.FindClass("City").FindAttribute("Population")).First(v => v.PhaseQualifier == y2000).SetContents(2500000);
        // The link is qualified by y2000 on one end and left unqualified (null) on the other.
        imo.AddNewLink(imo.TypeModel.FindAssociation("Twin"), rome, paris, y2000, null);

        var imo2 = Sample.SaveAndLoad(imo);
        Assert.True(ModelManager.CompareSemantic(imo, imo2).AreIdentical, Sample.Messages(ModelManager.CompareSemantic(imo, imo2)));
        // The clone is taken from the reloaded model, so the phase qualifiers must survive loading
        // and then cloning.
        var clone = ModelManager.CloneModel(imo2, false);
        Assert.Equal("y2000", Assert.Single(clone.Links).Primary.Owner.PhaseQualifier.Identifier);
        // The population is compared as 2500000m because numbers are held as decimals, and the
        // match is made on the value set qualified by y2000.
        Assert.Contains(clone.FindObject("rome").ValueSets, vs => vs.PhaseQualifier?.Identifier == "y2000" && vs.Values.Single().Content.Equals(2500000m));
    }

    [Fact]
    public void Loading_RejectsATamperedSealForeignFilesAndUnsupportedRevisions()
    {
        var tmo = Sample.TypeModel();
        ModelManager.Seal(tmo);
        var file = Sample.TempFile(".selsaria-tm");
        new FileModelPersister(tmo, file).SaveModel();
        var xml = File.ReadAllText(file);
        // The hash is written with the invariant culture so the text matches what the persister
        // wrote into the XML; replacing it with the hash plus one breaks the seal check on load.
        var hash = tmo.SealManifest.IntegrityHash.ToString(System.Globalization.CultureInfo.InvariantCulture);
        File.WriteAllText(file, xml.Replace("<Hash>" + hash + "</Hash>", "<Hash>" + (tmo.SealManifest.IntegrityHash + 1) + "</Hash>"));
        Assert.Throws<ModelPersistenceException>(() => new FileModelPersister(file).LoadTypeModel());

        // Each case starts again from the untouched XML; here the revision attribute is changed to
        // one the loader refuses.
        File.WriteAllText(file, xml.Replace("Revision=\"6\"", "Revision=\"7\""));
        Assert.Throws<ModelPersistenceException>(() => new FileModelPersister(file).LoadTypeModel());
        File.WriteAllText(file, "<Other />");
        // A file whose root element is not a model at all cannot even be classified.
        Assert.Throws<ModelPersistenceException>(() => new FileModelPersister(file).InferModelType());
        File.WriteAllText(file, xml);
        // The file is restored to a valid type model, but reading it as an instance model must
        // still fail.
        Assert.Throws<ModelPersistenceException>(() => new FileModelPersister(file).LoadInstanceModel());
        File.Delete(file);
    }

    [Fact]
    public void Sealing_RefusesInvalidOrSealedModels_AndSealedModelsRefuseEdits()
    {
        var tmo = Sample.TypeModel();
        tmo.FindClass("Person").FindAttribute("Age").IsTemporal = true;   // no temporal aspect class
        // The model is refused at seal time even though the edit itself was accepted.
        Assert.Throws<SealingException>(() => ModelManager.Seal(tmo));

        var ok = Sample.TypeModel();
        ModelManager.Seal(ok);
        // A model that is already sealed can't be sealed again, and after sealing, edits such as
        // adding a class throw.
        Assert.Throws<SealingException>(() => ModelManager.Seal(ok));
        Assert.Throws<SemanticsException>(() => ok.AddNewClass("Late", false));

        // Unsealing needs a sealed model; on a sealed one it still refuses the same version
        // number, so the copy needs a different version.
        Assert.Throws<SealingException>(() => ModelManager.UnsealAndCopy(Sample.TypeModel(), new VersionInfo(2, 0, 0, 0)));
        Assert.Throws<SealingException>(() => ModelManager.UnsealAndCopy(ok, VersionInfo.OneZeroZeroZero));
    }

    [Fact]
    public void Edits_CheckNamesValueTypesAndCardinalities()
    {
        var tmo = Sample.TypeModel();
        // The lower-case name clashes with the sample's Person class in package Core, so class
        // names are checked without regard to case, and a name starting with a digit is refused.
        Assert.Throws<DuplicateElementException>(() => tmo.AddNewClass("person", false, tmo.FindPackage("Core")));
        Assert.Throws<SemanticsException>(() => tmo.AddNewClass("1st", false));

        var imo = Sample.InstanceModel(tmo);
        var ann = imo.FindObject("ann");
        var clPerson = imo.TypeModel.FindClass("Person");
        // Object identifiers clash without regard to case too: ANN duplicates ann.
        Assert.Throws<DuplicateElementException>(() => imo.AddNewObject(clPerson, "ANN"));
        Assert.Throws<SemanticsException>(() => ann.ValueSets[clPerson.FindAttribute("Age")].SetContents("old"));
        Assert.Throws<SemanticsException>(() => ann.ValueSets[clPerson.FindAttribute("Age")].SetContents(1, 2));
        // Both refused writes, one of the wrong type and one with two values for a single-valued
        // attribute, left the sample's value 41 unchanged.
        Assert.Equal(41m, ann.GetSingleContent("Age"));
        ann.ValueSets[clPerson.FindAttribute("Age")].SetContents(42);   // ints are stored as decimals
        Assert.Equal(42m, ann.GetSingleContent("Age"));
    }

    [Fact]
    public void AClassWithAnAbstractSpecializedClass_CannotBeMadeConcrete()
    {
        var tmo = Sample.TypeModel();
        var clParty = tmo.AddNewClass("Party", true);
        var clGroup = tmo.AddNewClass("Group", true);
        clParty.Specialize("Kind", clGroup);
        // Party can't become concrete while its specialization Group is abstract; the failed set
        // leaves it abstract, and once Group is concrete the same change succeeds.
        Assert.Throws<SemanticsException>(() => clParty.IsAbstract = false);
        Assert.True(clParty.IsAbstract);
        clGroup.IsAbstract = false;
        clParty.IsAbstract = false;
        Assert.False(clParty.IsAbstract);
    }

    [Fact]
    public void RenamingRedefinitions_ChecksTheNewName_AndWholeMustMatchTheOriginal()
    {
        var tmo = Sample.TypeModel();
        var clPerson = tmo.FindClass("Person");
        var clStaff = tmo.AddNewClass("Staff", false);
        clPerson.Specialize("Kind", clStaff);
        var att = clStaff.RedefineAttribute(clPerson.FindAttribute("Age"), "Years", Cardinality.One, BaseDataType.Number);
        // The new name of a redefinition is checked against names inherited from Person, so
        // FullName is refused.
        Assert.Throws<DuplicateElementException>(() => att.Name = "FullName");
        var sasoOrig = clPerson.FindSemiAssociation("WorksFor");
        sasoOrig.IsWhole = true;
        var saso = clStaff.RedefineSemiAssociation(sasoOrig, "Job", Cardinality.ZeroToOne, tmo.FindClass("Company"));
        saso.Role = "Hire";
        Assert.Throws<DuplicateElementException>(() => saso.Name = "FullName");
        saso.Name = "Post";
        Assert.Equal("Post", saso.Name);
        // Once a redefinition exists, the original semi-association's whole flag is locked, so
        // turning it off throws.
        Assert.Throws<SemanticsException>(() => sasoOrig.IsWhole = false);
    }

    [Fact]
    public void Merge_ReportsClashes_AndTakesOnlyTheSelectedPackage()
    {
        var src = Sample.TypeModel();
        var dst = ModelManager.CreateTypeModel("D", VersionInfo.OneZeroZeroZero);
        dst.AddNewClass("Person", true, dst.AddNewPackage(null, "Core"));
        // The destination already has an abstract Person in Core, so the merge reports a clash,
        // keeps the destination's class untouched and still copies Company.
        var mr = ModelManager.Merge(src, dst);
        Assert.False(mr.Success);
        Assert.True(dst.FindClass("Person").IsAbstract);
        Assert.NotNull(dst.FindClass("Company"));

        var pkgOther = src.AddNewPackage(null, "Other");
        src.AddNewClass("Lonely", false, pkgOther);
        var dst2 = ModelManager.CreateTypeModel("D2", VersionInfo.OneZeroZeroZero);
        // Passing a package merges only that package, so Lonely arrives and Person does not.
        Assert.True(ModelManager.Merge(src, dst2, pkgOther).Success);
        Assert.NotNull(dst2.FindClass("Lonely"));
        Assert.Null(dst2.FindClass("Person"));
    }

    [Fact]
    public void DeletingAnEnumeratedItem_DeletesAllItsChildren()
    {
        var ety = Sample.TypeModel().FindEnumeratedType("Colour");
        var eitRed = ety.RootItems.First(eit => eit.Name == "Red");
        foreach (var str in new[] { "Dark", "Light", "Pale" })
            ety.AddNewEnumeratedItem(eitRed, str);
        // Deleting Red takes its three new children with it, leaving Green as the only item in the
        // sample enumeration.
        eitRed.Delete();
        Assert.Empty(eitRed.RootSubItems);
        Assert.Equal(new[] { "Green" }, ety.AllItems.Select(eit => eit.Name));
    }

    [Fact]
    public void FullTextSearch_HonoursTargetModeAndCase()
    {
        var tmo = Sample.TypeModel();
        tmo.FindClass("Person").DefinitionML = tmo.NewMultilingualString("A human being");
        // The definition text matches under the Definition target only; name matches with Equals
        // and the flag set compare case-sensitively, so only Employs matches.
        Assert.Single(tmo.FullTextSearch("human", SearchTarget.Definition, TextMatchMode.Contains, false).Matches);
        Assert.Empty(tmo.FullTextSearch("human", SearchTarget.Name, TextMatchMode.Contains, false).Matches);
        Assert.Single(tmo.FullTextSearch("Employs", SearchTarget.Name, TextMatchMode.Equals, true).Matches);
        Assert.Empty(tmo.FullTextSearch("employs", SearchTarget.Name, TextMatchMode.Equals, true).Matches);

        var imo = Sample.InstanceModel(tmo);
        // With the flag off, matching ignores case, so ANN finds ann and smith finds content
        // ending in Smith; the last search is case-sensitive.
        Assert.Single(imo.FullTextSearch("ANN", SearchTarget.Identifier, TextMatchMode.Equals, false).Matches);
        Assert.Single(imo.FullTextSearch("smith", SearchTarget.Content, TextMatchMode.EndsWith, false).Matches);
        Assert.Single(imo.FullTextSearch("Ann", SearchTarget.Content, TextMatchMode.StartsWith, true).Matches);
    }

    [Fact]
    public void Seals_VerifyWhenComputedOnSeveralThreadsAtOnce()
    {
        var models = Enumerable.Range(0, 8).Select(_ => Sample.TypeModel()).ToArray();
        // Eight independent models are sealed at the same time, and each seal must verify
        // afterwards.
        Parallel.ForEach(models, ModelManager.Seal);
        Assert.All(models, m => Assert.True(m.SealManifest.Verify()));
    }

    [Fact]
    public void ALanguageWithoutDescription_ShowsAsText()
    {
        var lang = Sample.TypeModel().AddNewLanguage("es", (MultilingualString)null);
        // With no description, the text is the language code followed by the separator and nothing
        // after it.
        Assert.Equal("es - ", lang.AsText);
    }
}
