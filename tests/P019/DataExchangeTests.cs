/*
 * Tests a round trip of instance data through delimited text files: objects are exported class by
 * class and imported into a fresh instance model of the same type model. Types builds the schema,
 * Sample fills a model with every kind of value, and DescribeAll flattens a model into sorted text
 * so that two models compare as equal strings. Each test instance creates its own temporary
 * directory and deletes it with everything in it in Dispose. Export jobs infer their column
 * mappings before the caller's setup runs, while import jobs run the setup first, because the
 * separator and header settings decide how the file is read.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.DataExchange;
using Eldevia.Selsaria.ModellingEngine;
using Xunit;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Tests.P019;

/// <summary>
/// xUnit builds a new instance for every test and disposes it afterwards, so each test writes into
/// a directory of its own.
/// </summary>
public sealed class DataExchangeTests : IDisposable
{
    /// <summary>
    /// The "N" format gives the GUID as 32 hex digits without hyphens, so the directory name is
    /// unique, and FullName makes every path built from it absolute.
    /// </summary>
    private readonly string m_strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p019_" + Guid.NewGuid().ToString("N"))).FullName;

    /// <summary>
    /// The recursive delete also removes the files the test exported.
    /// </summary>
    public void Dispose() => Directory.Delete(m_strDir, true);

    /// <summary>
    /// This member named File hides System.IO.File inside the class, which is why the tests spell
    /// out System.IO.File when they read a file back.
    /// </summary>
    private string File(string strName) => Path.Combine(m_strDir, strName);

    /// <summary>City and Person (every kind of value, a collection, an association to City).</summary>
    private static TypeModel Types()
    {
        var tmo = ModelManager.CreateTypeModel("People", VersionInfo.OneZeroZeroZero);
        var ety = tmo.AddNewEnumeratedType(null, "Colour");
        // The outer call gets Red, the result of the inner call, as its first argument, the place
        // where Red itself was given null, so Crimson is added under Red; Describe prints it
        // through AbsoluteName.
        ety.AddNewEnumeratedItem(ety.AddNewEnumeratedItem(null, "Red"), "Crimson");
        var clCity = tmo.AddNewClass("City", false);
        clCity.AddNewAttribute("Title", Cardinality.One, BaseDataType.Text);
        var clPerson = tmo.AddNewClass("Person", false);
        // Only FullName is multilingual, so Sample gives it a MultilingualString while the other
        // text attributes take plain strings.
        clPerson.AddNewAttribute("FullName", Cardinality.One, BaseDataType.Text).IsMultilingual = true;
        clPerson.AddNewAttribute("Age", Cardinality.ZeroToOne, BaseDataType.Number);
        clPerson.AddNewAttribute("Alive", Cardinality.ZeroToOne, BaseDataType.Boolean);
        clPerson.AddNewAttribute("Born", Cardinality.ZeroToOne, BaseDataType.Time);
        clPerson.AddNewAttribute("Photo", Cardinality.ZeroToOne, BaseDataType.Data);
        clPerson.AddNewAttribute("Favourite", Cardinality.ZeroToOne, ety);
        clPerson.AddNewAttribute("Nicknames", Cardinality.ZeroToMany, BaseDataType.Text);
        // Both ends are ZeroToMany, so one person can live in several cities and a city can have
        // several residents; Sample links ann to two cities.
        tmo.AddNewAssociation(clPerson, "LivesIn", Cardinality.ZeroToMany, clCity, "Residents", Cardinality.ZeroToMany);
        return tmo;
    }

    private static InstanceModel NewInstances(TypeModel tmo)
    {
        // Export and import both start from this method, so the fresh import target declares the
        // same languages as the source.
        var imo = ModelManager.CreateInstanceModel(tmo, "Data", VersionInfo.OneZeroZeroZero);
        // Without Spanish in the model, ann's name could not carry its "es" text, and the import
        // could not give it back.
        imo.AddNewLanguage("es", "Spanish");
        return imo;
    }

    private static InstanceModel Sample(TypeModel tmo)
    {
        var imo = NewInstances(tmo);
        var clCity = imo.TypeModel.FindClass("City");
        var clPerson = imo.TypeModel.FindClass("Person");
        var paris = imo.AddNewObject(clCity, "paris");
        // The comma in this title would split a ','-separated column, so the tests that export
        // cities use ';' with quotes or a tab.
        paris.ValueSets[clCity.FindAttribute("Title")].SetContents("Paris, France");
        var rome = imo.AddNewObject(clCity, "rome");
        rome.ValueSets[clCity.FindAttribute("Title")].SetContents("Rome");

        var ann = imo.AddNewObject(clPerson, "ann");
        var mls = imo.NewMultilingualString("Ann Smith");
        mls["es"].Value = "Ana Herrera";
        ann.ValueSets[clPerson.FindAttribute("FullName")].SetContents(mls);
        // A decimal value; the column mapping test reads back exactly 41.5m after the import.
        ann.ValueSets[clPerson.FindAttribute("Age")].SetContents(41.5m);
        ann.ValueSets[clPerson.FindAttribute("Alive")].SetContents(true);
        ann.ValueSets[clPerson.FindAttribute("Born")].SetContents(FuzzyDateTime.FromDate(1980, 5, 17));
        ann.ValueSets[clPerson.FindAttribute("Photo")].SetContents(ByteList.FromBytes(1, 2, 3));
        ann.ValueSets[clPerson.FindAttribute("Favourite")].SetContents(imo.TypeModel.FindEnumeratedType("Colour").AllItems.First(i => i.Name == "Crimson"));
        // Two items in a ZeroToMany collection; the round trip test checks that they return as
        // "Nicknames=Annie,Nan".
        ann.ValueSets[clPerson.FindAttribute("Nicknames")].SetContents("Annie", "Nan");
        // Links are only added from ann; Describe still lists paris and rome with Residents=ann
        // through the opposite semi-association.
        imo.AddNewLink(imo.TypeModel.FindAssociation("LivesIn"), ann, paris);
        imo.AddNewLink(imo.TypeModel.FindAssociation("LivesIn"), ann, rome);

        var bob = imo.AddNewObject(clPerson, "bob");
        // bob's name holds only the default language, so a multilingual string with a single entry
        // must survive as well.
        bob.ValueSets[clPerson.FindAttribute("FullName")].SetContents(imo.NewMultilingualString("Bob"));
        bob.ValueSets[clPerson.FindAttribute("Alive")].SetContents(false);
        // An unknown value is a value whose content is null, which Describe prints as "?"; after
        // the import Age must read "Age=?" and not be empty.
        bob.ValueSets[clPerson.FindAttribute("Age")].AddNewUnknownValue();
        return imo;
    }

    /// <summary>Every value and link of an object as text, so that two models can be compared.</summary>
    private static string Describe(Object ob) => ob.Identifier + ": " + string.Join(" / ",
        ob.Type.AllAttributes.OrderBy(att => att.Name).Select(att => att.Name + "=" + string.Join(",", ob.GetMultipleContents(att).Select(o => o switch
        {
            null => "?",
            MultilingualString mls => string.Join("+", mls.LocalizedStrings.Select(ls => ls.Language.Name + ":" + ls.Value)),
            EnumeratedItem eit => eit.AbsoluteName,
            ByteList bl => bl.AsBase64,
            FuzzyDateTime fzt => fzt.AsStorable,
            _ => o.ToString(),
        })))
        .Concat(ob.Type.AllSemiAssociations.Select(sas => sas.Name + "=" + string.Join(",", ob.GetReferencedObjects(sas).Select(o => o.Identifier).OrderBy(s => s)))));

    /// <summary>
    /// Objects are sorted by identifier, attributes by name and linked identifiers alphabetically,
    /// so the order in which rows were exported or imported doesn't change the text.
    /// </summary>
    private static string DescribeAll(InstanceModel imo) => string.Join("\n", imo.Objects.OrderBy(ob => ob.Identifier).Select(Describe));

    /// <summary>
    /// Returns what Export returns, which the tests compare with the number of objects of the
    /// class, 2 for both City and Person.
    /// </summary>
    private int ExportAll(InstanceModel imo, string strClass, string strFile, Action<TabularExportJob> setUp = null)
    {
        var ej = new TabularExportJob(imo, imo.TypeModel.FindClass(strClass)) { TargetFilename = strFile };
        // The mappings are inferred before setUp runs, so the setup can still delete or change
        // them.
        ej.InferColumnMappings();
        setUp?.Invoke(ej);
        return ej.Export();
    }

    /// <summary>
    /// ToList copies the matching mappings first, so deleting them doesn't change the sequence that
    /// is being enumerated.
    /// </summary>
    private static void DeleteSemiAssociationMappings(TabularExchangeJob job) =>
        job.ColumnMappings.Where(cm => cm.Feature is SemiAssociation).ToList().ForEach(job.DeleteColumnMapping);

    private static TabularImportJob ImportJob(InstanceModel imo, string strClass, string strFile, Action<TabularImportJob> setUp = null)
    {
        // The constructor already opens the file; the error test shows that a missing file throws
        // ModelPersistenceException here.
        var ij = new TabularImportJob(imo, strFile) { TargetClass = imo.TypeModel.FindClass(strClass) };
        // The setup has to come before inference, because the separator, the delimiters and
        // UseColumnHeaders decide which columns the file is read into.
        setUp?.Invoke(ij);
        ij.InferColumnMappings();
        return ij;
    }

    /// <summary>
    /// Cities must be imported before people, because the LivesIn column of the people file names
    /// cities that must already exist when links are made.
    /// </summary>
    [Fact]
    public void ExportedClasses_ImportedIntoAFreshModel_GiveTheSameObjectsValuesAndLinks()
    {
        var tmo = Types();
        var imo = Sample(tmo);
        // ';' separates both the columns and the items of a collection: the quotes keep them apart.
        Action<TabularExchangeJob> setUp = job => { job.ColumnSeparator = ";"; job.ValueDelimiterBegin = job.ValueDelimiterEnd = "\""; };
        // Cities go out with their attributes only: their residents come back with the people.
        Assert.Equal(2, ExportAll(imo, "City", File("cities.txt"), job => { setUp(job); DeleteSemiAssociationMappings(job); }));
        // The person rows carry the LivesIn column, so this file alone holds all of ann's links.
        Assert.Equal(2, ExportAll(imo, "Person", File("people.txt"), setUp));
        // The header quotes every name and puts Identifier first, followed by the features in name
        // order, so Age comes before Alive.
        Assert.StartsWith("\"Identifier\";\"Age\";\"Alive\";", System.IO.File.ReadAllLines(File("people.txt"))[0]);

        var imo2 = NewInstances(tmo);
        // The import target is created empty apart from its language, so every object, value and
        // link compared below comes from the two files.
        Assert.Equal(2, ImportJob(imo2, "City", File("cities.txt"), setUp).Import());
        Assert.Equal(2, ImportJob(imo2, "Person", File("people.txt"), setUp).Import());

        Assert.Equal(DescribeAll(imo), DescribeAll(imo2));
        Assert.Contains("Nicknames=Annie,Nan", DescribeAll(imo2));
    }

    /// <summary>
    /// Without headers, inferred mappings go by position: column 0 holds the identifier, and each
    /// feature takes the next index in name order.
    /// </summary>
    [Fact]
    public void WithoutHeaders_ColumnsAreMatchedByPosition_InFeatureNameOrder()
    {
        var tmo = Types();
        var imo = Sample(tmo);
        // A tab is used as the separator, so the comma in "Paris, France" stays inside its column
        // without delimiters.
        Action<TabularExchangeJob> setUp = job => { job.UseColumnHeaders = false; job.ColumnSeparator = "\t"; };
        ExportAll(imo, "Person", File("people.txt"), setUp);
        // Two lines for two people means that no header line was written.
        Assert.Equal(2, System.IO.File.ReadAllLines(File("people.txt")).Length);

        var imo2 = NewInstances(tmo);
        // Unlike the round trip test, the cities are exported with their Residents column, so the
        // import has to skip a column.
        ExportAll(imo, "City", File("cities.txt"), setUp);
        // The residents column is left out on import; Title stays the second column.
        var ijCities = ImportJob(imo2, "City", File("cities.txt"), setUp);
        DeleteSemiAssociationMappings(ijCities);
        // City's features in name order are Residents (1) and Title (2); after Residents is
        // deleted, Title keeps index 2, so column 1 is simply not read.
        Assert.Equal("Title:2", string.Join(" ", ijCities.ColumnMappings.Select(cm => cm.Feature.Name + ":" + cm.ColumnIndex)));
        ijCities.Import();
        var ij = ImportJob(imo2, "Person", File("people.txt"), setUp);
        // Person's features in name order start Age, Alive, Born, which take columns 1, 2 and 3.
        Assert.Equal(new[] { 1, 2, 3 }, ij.ColumnMappings.Take(3).Select(cm => cm.ColumnIndex));
        Assert.Equal("Age", ij.ColumnMappings[0].Feature.Name);
        ij.Import();

        Assert.Equal(DescribeAll(imo), DescribeAll(imo2));
    }

    /// <summary>
    /// Explicit mappings are used here instead of inference; the caller sets the column names, the
    /// column order and the feature of each column.
    /// </summary>
    [Fact]
    public void ColumnMappings_NameOrderAndFeatureOfTheColumnsAreTheCallers()
    {
        var imo = Sample(Types());
        var clPerson = imo.TypeModel.FindClass("Person");
        var ej = new TabularExportJob(imo, clPerson) { TargetFilename = File("people.txt") };
        ej.AddColumnMapping(clPerson.FindFeature("FullName"), "Name");
        var cmAge = ej.AddColumnMapping(clPerson.FindFeature("Age"), "Years");
        // Title belongs to City and not to the job's class, Person, so the mapping is refused.
        Assert.Throws<InvalidOperationException>(() => ej.AddColumnMapping(imo.TypeModel.FindClass("City").FindFeature("Title"), "Title"));
        // An empty column name is refused as well.
        Assert.Throws<InvalidOperationException>(() => ej.AddColumnMapping(clPerson.FindFeature("Alive"), ""));
        // Moving Years up swaps it with Name, so the indices become Years 1 and Name 2, which is
        // the order in which the columns are written.
        ej.MoveColumnMappingUp(cmAge);
        Assert.Equal(new[] { "Years:1", "Name:2" }, ej.ColumnMappings.Select(cm => cm.ColumnName + ":" + cm.ColumnIndex));
        ej.Export();
        // With the default settings the header is ','-separated and unquoted.
        Assert.Equal("Identifier,Years,Name", System.IO.File.ReadAllLines(File("people.txt"))[0]);

        // "Years" names no feature: the inferred mapping has none, and import waits for one.
        var imo2 = NewInstances(Types());
        // Inference works from the file's header, so the mappings are named after its columns,
        // Years and Name.
        var ij = ImportJob(imo2, "Person", File("people.txt"));
        Assert.Equal(new[] { "Years", "Name" }, ij.ColumnMappings.Select(cm => cm.ColumnName));
        Assert.Null(ij.ColumnMappings[0].Feature);
        // The import is refused while any mapping has no feature.
        Assert.Throws<InvalidOperationException>(() => ij.Import());
        // In an import the column names come from the file, so they can't be renamed; only the
        // feature of a mapping can be set.
        Assert.Throws<InvalidOperationException>(() => ij.ColumnMappings[0].ColumnName = "Age");
        ij.ColumnMappings[0].Feature = ij.TargetClass.FindFeature("Age");
        ij.DeleteColumnMapping(ij.ColumnMappings[1]);
        // The file has no column named "FullName", so the mapping is refused; the column is called
        // "Name".
        Assert.Throws<InvalidOperationException>(() => ij.AddColumnMapping(ij.TargetClass.FindFeature("FullName"), "FullName"));
        ij.AddColumnMapping(ij.TargetClass.FindFeature("FullName"), "Name");
        Assert.Equal(2, ij.Import());
        // ann's age now comes from the Years column through the feature that was set by hand.
        Assert.Equal(41.5m, imo2.FindObject("ann").GetSingleContent("Age"));

        // Changing the header mode drops the mappings; setting it again to the same value does not.
        ij.UseColumnHeaders = true;
        // Setting the same header mode again keeps both mappings.
        Assert.Equal(2, ij.ColumnMappings.Count);
        ij.UseColumnHeaders = false;
        Assert.Empty(ij.ColumnMappings);
    }

    /// <summary>
    /// An import stops at the first bad row and throws, but objects from the rows before it stay in
    /// the model.
    /// </summary>
    [Fact]
    public void Import_ReportsAMissingColumnAndAnUnparsableValue_KeepingTheRowsBefore()
    {
        var imo = NewInstances(Types());
        // The missing file is detected in the constructor, before any class or mapping is set.
        Assert.Throws<ModelPersistenceException>(() => new TabularImportJob(imo, File("none.txt")));

        // Row "y,4" has no value for the Alive column.
        System.IO.File.WriteAllLines(File("short.txt"), new[] { "Identifier,Age,Alive", "x,3,true", "y,4" });
        var ij = ImportJob(imo, "Person", File("short.txt"));
        // Born has no column in this file, so it can't be mapped.
        Assert.Throws<InvalidOperationException>(() => ij.AddColumnMapping(ij.TargetClass.FindFeature("Born"), "Born"));
        // The import fails on row y with ArgumentOutOfRangeException, after row x has been stored.
        Assert.Throws<ArgumentOutOfRangeException>(() => ij.Import());
        Assert.Equal(true, imo.FindObject("x").GetSingleContent("Alive"));

        System.IO.File.WriteAllLines(File("bad.txt"), new[] { "Identifier,Age", "z,many" });
        // "many" is not a number, which gives a FormatException.
        Assert.Throws<FormatException>(() => ImportJob(imo, "Person", File("bad.txt")).Import());
        System.IO.File.WriteAllLines(File("bad.txt"), new[] { "Identifier,Alive", "w,yes" });
        // "yes" is not accepted as a boolean, and this gives ArgumentOutOfRangeException, not
        // FormatException.
        Assert.Throws<ArgumentOutOfRangeException>(() => ImportJob(imo, "Person", File("bad.txt")).Import());
    }
}
