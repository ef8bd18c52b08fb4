/*
 * Exercises the modelling engine without any user interface. Sample builds a small "Firms" type
 * model and a "Staff" instance model on it. It also saves and reloads a model through a temporary
 * file, and joins comparison texts for assertion messages. Each call to Sample builds fresh
 * objects, so a test that changes its models does not affect the others. The tests cover
 * persistence, validation, sealing, unsealed copies, cloning, comparison, merging, statistics,
 * routes, temporal phases, constant values, navigation and text search.
 */
using System.IO;
using System.Linq;
using Eldevia.Selsaria.ModellingEngine;
using Xunit;

namespace Eldevia.Tests.P022;

/// <summary>A small type model (package, enum, two classes, an association) and an instance model on it.</summary>
internal static class Sample
{
    /// <summary>
    /// Builds the package Core, holding the Colour enumeration with Red and Green and the classes
    /// Person and Company. Person has FullName, Age and Favourite, and Company has Title, four
    /// attributes in all. WorksFor links Person to at most one Company, and its opposite end
    /// Employs allows many.
    /// </summary>
    internal static TypeModel TypeModel()
    {
        var tmo = ModelManager.CreateTypeModel("Firms", VersionInfo.OneZeroZeroZero);
        var pkg = tmo.AddNewPackage(null, "Core");
        var ety = tmo.AddNewEnumeratedType(null, "Colour", pkg);
        ety.AddNewEnumeratedItem(null, "Red");
        ety.AddNewEnumeratedItem(null, "Green");
        var clPerson = tmo.AddNewClass("Person", false, pkg);
        clPerson.AddNewAttribute("FullName", Cardinality.One, BaseDataType.Text);
        clPerson.AddNewAttribute("Age", Cardinality.ZeroToOne, BaseDataType.Number);
        clPerson.AddNewAttribute("Favourite", Cardinality.ZeroToOne, ety);
        var clCompany = tmo.AddNewClass("Company", false, pkg);
        clCompany.AddNewAttribute("Title", Cardinality.One, BaseDataType.Text);
        tmo.AddNewAssociation(clPerson, "WorksFor", Cardinality.ZeroToOne, clCompany, "Employs", Cardinality.ZeroToMany);
        return tmo;
    }

    internal static InstanceModel InstanceModel(TypeModel tmo)
    {
        var imo = ModelManager.CreateInstanceModel(tmo, "Staff", VersionInfo.OneZeroZeroZero);
        // Lookups go through the instance model's own type model, not through tmo.
        var tm = imo.TypeModel;
        var ann = imo.AddNewObject(tm.FindClass("Person"), "ann");
        ann.ValueSets[tm.FindClass("Person").FindAttribute("FullName")].SetContents("Ann Smith");
        // The decimal literal matches the 41m that the reload test expects back for the Number
        // attribute.
        ann.ValueSets[tm.FindClass("Person").FindAttribute("Age")].SetContents(41m);
        var acme = imo.AddNewObject(tm.FindClass("Company"), "acme");
        acme.ValueSets[tm.FindClass("Company").FindAttribute("Title")].SetContents("Acme Ltd");
        // ann works for acme, the only link in the model.
        imo.AddNewLink(tm.FindAssociation("WorksFor"), ann, acme);
        return imo;
    }

    /// <summary>
    /// The GUID makes every temporary name unique.
    /// </summary>
    internal static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "p022_" + System.Guid.NewGuid().ToString("N") + ext);

    /// <summary>Saves through FileModelPersister and loads the file again.</summary>
    internal static T SaveAndLoad<T>(T mo) where T : Model
    {
        // The extension follows the kind of model being saved.
        var file = TempFile(FileModelPersister.GetSuggestedFileExtension(mo is TypeModel ? ModelType.TypeModel : ModelType.InstanceModel));
        try
        {
            new FileModelPersister(mo, file).SaveModel();
            // The reading persister is given only the file. InferModelType chooses which loader to
            // use.
            var per = new FileModelPersister(file);
            // The cast goes through Model, so a T that does not match the loaded model throws
            // InvalidCastException. The finally block deletes the file in every case.
            return (T)(Model)(per.InferModelType() == ModelType.TypeModel ? per.LoadTypeModel() : per.LoadInstanceModel());
        }
        finally { File.Delete(file); }
    }

    /// <summary>
    /// The texts are joined one per line, so a failed identity check shows the differences.
    /// </summary>
    internal static string Messages(CompareResults cr) => string.Join("\n", cr.ResultsEntries.Select(e => e.Text));
}

public class ModelJobsTests
{
    [Fact]
    public void TypeModel_SavedAndLoaded_KeepsItsElements()
    {
        var tmo = Sample.TypeModel();
        var loaded = Sample.SaveAndLoad(tmo);
        Assert.Equal(tmo.Guid, loaded.Guid);
        Assert.Equal("Firms", loaded.Name);
        Assert.NotNull(loaded.FindClass("Person").FindAttribute("Age"));
        Assert.NotNull(loaded.FindAssociation("WorksFor"));
        Assert.Equal(2, loaded.FindEnumeratedType("Colour").AllItems.Count());
        // A lexical comparison with no entries shows that the round trip lost nothing the
        // comparison looks at.
        var cr = ModelManager.CompareLexical(tmo, loaded);
        Assert.True(cr.AreIdentical, Sample.Messages(cr));
    }

    [Fact]
    public void InstanceModel_SavedAndLoaded_KeepsObjectsValuesAndLinks()
    {
        var loaded = Sample.SaveAndLoad(Sample.InstanceModel(Sample.TypeModel()));
        var ann = loaded.FindObject("ann");
        Assert.Equal("Ann Smith", ann.GetSingleContent("FullName"));
        Assert.Equal(41m, ann.GetSingleContent("Age"));
        Assert.Equal("acme", ann.GetReferencedObject("WorksFor").Identifier);
        Assert.Single(loaded.Links);
        // The loaded instance model refers to a type model that is sealed.
        Assert.True(loaded.TypeModel.IsSealed);
    }

    [Fact]
    public void Validate_ReportsTemporalFeaturesWithoutATemporalAspect()
    {
        var tmo = Sample.TypeModel();
        Assert.True(tmo.Validate().Success);
        Assert.True(Sample.InstanceModel(tmo).Validate().Success);
        // A temporal attribute with no temporal aspect gives one info message naming Person.
        // Setting Period as the aspect afterwards makes the model valid again.
        tmo.FindClass("Person").FindAttribute("Age").IsTemporal = true;
        Assert.Contains("Person", Assert.Single(tmo.Validate().InfoMessages).Text);
        tmo.TemporalAspect = tmo.AddNewClass("Period", false);
        Assert.True(tmo.Validate().Success);
    }

    [Fact]
    public void Seal_ComputesAManifestThatVerifies()
    {
        var tmo = Sample.TypeModel();
        ModelManager.Seal(tmo);
        Assert.True(tmo.IsSealed);
        // The manifest computed by sealing must check out against the sealed model.
        Assert.True(tmo.SealManifest.Verify());
    }

    [Fact]
    public void UnsealAndCopy_GivesAnEditableCopyWithTheNewVersion()
    {
        var imo = Sample.InstanceModel(Sample.TypeModel());
        ModelManager.Seal(imo);
        var copy = ModelManager.UnsealAndCopy(imo, new VersionInfo(1, 1, 0, 0));
        Assert.False(copy.IsSealed);
        Assert.Equal(new VersionInfo(1, 1, 0, 0), copy.Version);
        Assert.Equal(imo.Guid, copy.Guid);
        // The copy must accept a new object. An exception here would fail the test.
        copy.AddNewObject(copy.TypeModel.FindClass("Company"), "other");
    }

    [Fact]
    public void Clone_KeepsOrRenewsTheGuid()
    {
        var tmo = Sample.TypeModel();
        // True keeps the Guid and false gives a new one. The attributes and the instance model's
        // link survive the clone either way.
        Assert.Equal(tmo.Guid, ModelManager.CloneModel(tmo, true).Guid);
        var other = ModelManager.CloneModel(tmo, false);
        Assert.NotEqual(tmo.Guid, other.Guid);
        Assert.NotNull(other.FindClass("Person").FindAttribute("Favourite"));

        var imoClone = ModelManager.CloneModel(Sample.InstanceModel(tmo), false);
        Assert.Equal("acme", imoClone.FindObject("ann").GetReferencedObject("WorksFor").Identifier);
    }

    [Fact]
    public void Clone_KeepsConstantPropertiesAndSemiAssociations()
    {
        var tmo = Sample.TypeModel();
        // Both the constant property and the constant association end must keep their flag in the
        // clone.
        tmo.FindClass("Person").AddNewProperty("Badge", Cardinality.ZeroToOne).IsConstant = true;
        tmo.FindAssociation("WorksFor").Primary.IsConstant = true;
        var clone = ModelManager.CloneModel(tmo, false);
        Assert.True(clone.FindClass("Person").FindProperty("Badge").IsConstant);
        Assert.True(clone.FindAssociation("WorksFor").Primary.IsConstant);
    }

    [Fact]
    public void Compare_LexicalAndSemantic_FindAnAddedClass()
    {
        var tmo1 = Sample.TypeModel();
        // The clone keeps the Guid, so only the new version and the added Department class tell
        // the two models apart. The semantic comparison reports both of them.
        var tmo2 = ModelManager.CloneModel(tmo1, true);
        tmo2.Version = new VersionInfo(1, 1, 0, 0);
        tmo2.AddNewClass("Department", false);

        var lex = ModelManager.CompareLexical(tmo1, tmo2);
        Assert.False(lex.AreIdentical);
        Assert.Contains(lex.CompareMessages, m => m.Text.Contains("Department"));
        var sem = ModelManager.CompareSemantic(tmo1, tmo2);
        Assert.Contains(sem.CompareDifferences, d => d.DifferenceKind == SemanticDifferenceKind.CreateClass);
        Assert.Contains(sem.CompareDifferences, d => d.DifferenceKind == SemanticDifferenceKind.EditModel_Version);
    }

    [Fact]
    public void Merge_CopiesTheElementsOfAnotherModel()
    {
        var dst = ModelManager.CreateTypeModel("Target", VersionInfo.OneZeroZeroZero);
        // The target starts empty, so every element found afterwards came from the merge.
        Assert.True(ModelManager.Merge(Sample.TypeModel(), dst).Success);
        Assert.NotNull(dst.FindClass("Company").FindAttribute("Title"));
        Assert.NotNull(dst.FindAssociation("WorksFor"));
        Assert.NotNull(dst.FindEnumeratedType("Colour"));
    }

    [Fact]
    public void Statistics_CountTheModelElements()
    {
        var tmo = Sample.TypeModel();
        var tst = ModelManager.GetModelStats(tmo);
        // Collect is called before any count is read. Four attributes means Person's three plus
        // Company's Title. The instance counts are ann and acme and their one link.
        tst.Collect();
        Assert.Equal(2, tst.ClassCount);
        Assert.Equal(1, tst.AssociationCount);
        Assert.Equal(4, tst.AttributeCount);

        var ist = ModelManager.GetModelStats(Sample.InstanceModel(tmo));
        ist.Collect();
        Assert.Equal(2, ist.ObjectCount);
        Assert.Equal(1, ist.LinkCount);
    }

    [Fact]
    public void FindRoutes_BetweenClassesAndBetweenObjects()
    {
        var tmo = Sample.TypeModel();
        // The same limit of 3 is used for classes and for objects. "lone" has no link at all, so
        // no route reaches it.
        Assert.NotEmpty(tmo.FindRoutes(tmo.FindClass("Person"), tmo.FindClass("Company"), 3).Routes);
        var imo = Sample.InstanceModel(tmo);
        Assert.NotEmpty(imo.FindRoutes(imo.FindObject("ann"), imo.FindObject("acme"), 3).Routes);
        var lone = imo.AddNewObject(imo.TypeModel.FindClass("Company"), "lone");
        Assert.Empty(imo.FindRoutes(imo.FindObject("ann"), lone, 3).Routes);
    }

    [Fact]
    public void Phases_GiveAllTheirValues_AreAllValidated_AndTakeTheirLinksWhenDeleted()
    {
        var tmo = ModelManager.CreateTypeModel("T", VersionInfo.OneZeroZeroZero);
        tmo.TemporalAspect = tmo.AddNewClass("Period", false);
        var clCity = tmo.AddNewClass("City", false);
        clCity.AddNewAttribute("Population", Cardinality.One, BaseDataType.Number).IsTemporal = true;
        // Both Population and the primary end of Twin are temporal, so each phase has its own
        // value sets and its own links.
        tmo.AddNewAssociation(clCity, "Twin", Cardinality.ZeroToOne, clCity, "TwinOf", Cardinality.ZeroToMany).Primary.IsTemporal = true;
        var imo = ModelManager.CreateInstanceModel(tmo, "I", VersionInfo.OneZeroZeroZero);
        // From here on the class is taken from the instance model's type model.
        clCity = imo.TypeModel.FindClass("City");
        var y1 = imo.AddNewObject(imo.TypeModel.FindClass("Period"), "y1");
        var y2 = imo.AddNewObject(imo.TypeModel.FindClass("Period"), "y2");
        var rome = imo.AddNewObject(clCity, "rome");
        var paris = imo.AddNewObject(clCity, "paris");
        rome.AddPhase(y1);
        rome.AddPhase(y2);
        // Only y2's Population is set. Set as the int 2, it reads back as the decimal 2m, and y1's
        // stays null, giving null then 2m in phase order.
        rome.GetValueSetsFor(clCity.FindAttribute("Population")).First(v => v.PhaseQualifier == y2).SetContents(2);
        Assert.Equal(new object[] { null, 2m }, rome.GetMultipleContents("Population"));
        Assert.Equal(new object[] { null, 2m }, rome.GetProxy().GetMultipleContents("Population"));

        var twin = imo.TypeModel.FindAssociation("Twin");
        imo.AddNewLink(twin, rome, paris, y1, null);
        imo.AddNewLink(twin, rome, imo.AddNewObject(clCity, "oslo"), y2, null);
        // In y2 rome has two twins, oslo and bern, where ZeroToOne allows one. Deleting y2 removes
        // both of those links and leaves only the y1 link to paris.
        imo.AddNewLink(twin, rome, imo.AddNewObject(clCity, "bern"), y2, null);   // two twins where one is allowed
        Assert.False(rome.IsValid());
        rome.DeletePhase(y2);
        Assert.Single(imo.Links);
        Assert.True(rome.IsValid());
        rome.GetValueSetsFor(clCity.FindAttribute("Population")).Single().SetToNull();   // allowed for a qualified set
        Assert.True(rome.IsValid());
    }

    [Fact]
    public void ConstantValues_RefuseAmends()
    {
        var tmo = Sample.TypeModel();
        tmo.FindClass("Person").FindAttribute("FullName").IsConstant = true;
        var imo = ModelManager.CreateInstanceModel(tmo, "S", VersionInfo.OneZeroZeroZero);
        var ann = imo.AddNewObject(imo.TypeModel.FindClass("Person"), "ann");
        // The constant value refuses the amend with SemanticsException, and its content stays
        // null.
        Assert.Throws<SemanticsException>(() => ann.GetSingleValue("FullName").AmendTo("Ann"));
        Assert.Null(ann.GetSingleContent("FullName"));
    }

    [Fact]
    public void Navigation_ThroughAnEmptyAssociation_GivesEmptyCollections()
    {
        var imo = Sample.InstanceModel(Sample.TypeModel());
        var lone = imo.AddNewObject(imo.TypeModel.FindClass("Company"), "lone");
        // lone has no Employs link, so both the objects and the path through them to Age give
        // empty results, not null.
        Assert.Empty(lone.NavigateToObjects("Employs"));
        Assert.Empty(lone.NavigateToValues("Employs.Age"));
    }

    [Fact]
    public void FullTextSearch_FindsNamesAndContents()
    {
        var tmo = Sample.TypeModel();
        // With these settings, "pers" matches only the Person class by name. The content search
        // for "Acme Ltd" finds only acme's Title value.
        var res = tmo.FullTextSearch("pers", SearchTarget.Name, TextMatchMode.StartsWith, false);
        Assert.Equal(tmo.FindClass("Person"), Assert.Single(res.Matches).RelatedModelElement);

        var imo = Sample.InstanceModel(tmo);
        var resi = imo.FullTextSearch("Acme Ltd", SearchTarget.Content, TextMatchMode.Equals, true);
        Assert.Equal("Value", Assert.Single(resi.Matches).RelatedModelElement.Kind);
    }
}
