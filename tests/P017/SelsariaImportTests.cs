/*
 * Checks that a model built in the Sel modelling engine comes through as ontology content once
 * saved to disk and imported. Type models become categories, properties and associations, and
 * instance models become atoms whose values are stored as text. A language-choice callback decides
 * whether an import goes ahead at all. Each test builds its model in memory, saves it to a
 * temporary file, imports it into a fresh ontology and deletes the file afterwards.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.SelsariaExchange;
using Eldevia.Selsaria.DataTypes;
using Sel = Eldevia.Selsaria.ModellingEngine;
using Xunit;

namespace Eldevia.Tests.P017;

public class SelsariaImportTests
{
    /// <summary>
    /// Person carries three attributes of different base types. Employee comes from Person through
    /// Specialize, so the import should show it as a subtype with inherited properties. WorksFor is
    /// an optional link from Person to Company, with Employs as its many-valued reverse.
    /// </summary>
    private static Sel.TypeModel Firms()
    {
        var tmo = Sel.ModelManager.CreateTypeModel("Firms", Sel.VersionInfo.OneZeroZeroZero);
        var clPerson = tmo.AddNewClass("Person", false);
        clPerson.AddNewAttribute("FullName", Sel.Cardinality.One, Sel.BaseDataType.Text);
        clPerson.AddNewAttribute("Born", Sel.Cardinality.ZeroToOne, Sel.BaseDataType.Time);
        clPerson.AddNewAttribute("Photo", Sel.Cardinality.ZeroToOne, Sel.BaseDataType.Data);
        var clCompany = tmo.AddNewClass("Company", false);
        clPerson.Specialize("Role", tmo.AddNewClass("Employee", false));
        tmo.AddNewAssociation(clPerson, "WorksFor", Sel.Cardinality.ZeroToOne, clCompany, "Employs", Sel.Cardinality.ZeroToMany);
        return tmo;
    }

    private static Ontology Import(Sel.Model mo)
    {
        // The extension is picked from the model's kind, which the importer may rely on to tell a
        // type model from an instance model.
        var strFile = Sample.TempFile(Sel.FileModelPersister.GetSuggestedFileExtension(mo is Sel.TypeModel ? Sel.ModelType.TypeModel : Sel.ModelType.InstanceModel));
        // The finally block deletes the temporary file even when saving or importing throws. A
        // null callback is used because these models hold only one language.
        try
        {
            new Sel.FileModelPersister(mo, strFile).SaveModel();
            var on = new Ontology("Imported", "tester");
            SelsariaImporter.ImportSelsariaModel(on, strFile, null);
            return on;
        }
        finally { File.Delete(strFile); }
    }

    [Fact]
    public void TypeModel_BecomesCategoriesPropertiesAndAssociations()
    {
        var on = Import(Firms());
        Assert.Equal(new[] { "Company", "Employee", "Person" }, on.Categories.Select(c => c.Name).OrderBy(s => s));
        var employee = on.FindCategory("Employee");
        // Employee has exactly one supertype, and it is the same Person category the import
        // created, not a copy of it.
        Assert.Same(on.FindCategory("Person"), Assert.Single(employee.SuperTypes));
        // Employee declares nothing of its own, so all three names here reach it through Person.
        Assert.Equal(new[] { "Born", "FullName", "Photo" }, employee.AllProperties.Select(p => p.Name).OrderBy(s => s));
        var an = Assert.Single(on.Associations);
        Assert.Equal(("Person.WorksFor", "Company.Employs"), (an.PrimaryConnection.FullName, an.SecondaryConnection.FullName));
    }

    [Fact]
    public void InstanceModel_BecomesAtomsWithValuesInTextForm()
    {
        var imo = Sel.ModelManager.CreateInstanceModel(Firms(), "Staff", Sel.VersionInfo.OneZeroZeroZero);
        var cl = imo.TypeModel.FindClass("Employee");
        var ann = imo.AddNewObject(cl, "ann");
        ann.ValueSets[cl.FindAttribute("FullName")].SetContents("Ann Smith");
        ann.ValueSets[cl.FindAttribute("Born")].SetContents(FuzzyDateTime.FromDisplayable("1980"));
        ann.ValueSets[cl.FindAttribute("Photo")].SetContents(ByteList.FromBytes(1, 2, 3));

        var on = Import(imo);
        var atAnn = on.FindAtom("ann");
        Assert.Same(on.FindCategory("Employee"), atAnn.Type);
        // Each value is looked up by property name, and Single also proves the atom holds exactly
        // one value of that property.
        string Content(string strProperty) => atAnn.OwnedValues.Single(va => va.Type.Name == strProperty).Content;
        Assert.Equal("Ann Smith", Content("FullName"));
        Assert.Equal("1980", Content("Born"));
        // Binary data comes out as Base64 text, and a fuzzy date comes out in its displayable
        // form.
        Assert.Equal(Convert.ToBase64String(new byte[] { 1, 2, 3 }), Content("Photo"));
    }

    [Fact]
    public void LanguageChoice_CancelledLeavesTheOntologyUntouched()
    {
        var tmo = Firms();
        tmo.AddNewLanguage("Spanish", "es");
        var strFile = Sample.TempFile(".selsaria-tm");
        try
        {
            new Sel.FileModelPersister(tmo, strFile).SaveModel();
            var on = new Ontology("Imported", "tester");
            System.Collections.Generic.Dictionary<string, string> dicOffered = null;
            // The callback gets the offered languages, two once Spanish is added. Returning null
            // cancels the import, and the ontology must stay empty.
            SelsariaImporter.ImportSelsariaModel(on, strFile, dic => { dicOffered = dic; return null; });
            Assert.Equal(2, dicOffered.Count);
            Assert.Empty(on.Categories);
            // Picking any offered key lets the import run and bring in all three categories.
            SelsariaImporter.ImportSelsariaModel(on, strFile, dic => dic.Keys.First());
            Assert.Equal(3, on.Categories.Count);
        }
        finally { File.Delete(strFile); }
    }
}
