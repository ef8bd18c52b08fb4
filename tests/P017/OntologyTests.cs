/*
 * Exercises the ontology on the Zoo sample: a Cat and a Mouse under Animal, the atoms Tom and
 * Jerry, a colour value, a "chases" link, denotations and terms. The tests check how inherited
 * properties, values and links are resolved and which additions are refused. They also cover how
 * deletions cascade and how ranges keep the text read-only. Copying, merging, pruning and
 * persistence are checked by comparing element keys, identifiers or strings between models.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using Xunit;

namespace Eldevia.Tests.P017;

public class OntologyTests
{
    [Fact]
    public void Ontology_HoldsCategoriesAtomsFeaturesFacetsLinksDenotationsAndTerms()
    {
        var on = Sample.Zoo();
        Category cat = on.FindCategory("Cat"), mouse = on.FindCategory("Mouse");
        Atom tom = on.FindAtom("Tom"), jerry = on.FindAtom("Jerry");

        // Colour is owned by Animal and inherited by Cat; Tom's value is typed by it.
        Assert.Equal("Animal.Colour", Assert.Single(cat.AllProperties).FullName);
        Assert.Equal("Tom.Colour = grey", Assert.Single(tom.AllValues).SimpleText);
        // Tom is a direct instance of Cat and conforms to Animal through Cat's supertype.
        Assert.True(tom.ConformsTo(on.FindCategory("Animal")));
        Assert.False(jerry.ConformsTo(cat));

        // The link's primary reference targets Jerry, while the association's secondary connection
        // targets the Cat category.
        var lk = Assert.Single(on.Links);
        Assert.Equal("chases", lk.Type.Name);
        Assert.Same(jerry, lk.PrimaryReference.TargetEntity);
        Assert.Same(cat, lk.Type.SecondaryConnection.TargetCategory);
        Assert.Same(lk, Assert.Single(jerry.AllLinks));

        Assert.Equal(new[] { "Tom", "Jerry", "cat" }, on.Denotations.Select(den => den.Content));
        // The term is found even with the name given in upper case.
        Assert.Same(mouse, on.FindTerm("MOUSE").Concept);
        Assert.Equal("mouse", on.TermOccurrences.Single().Content);
        Assert.Same(tom, on.FindConcept(tom.Identifier));
        // 3 categories, 2 atoms, 1 value, 2 references, 1 property, 2 connections, 1 association, 1 link.
        Assert.Equal(13, on.Concepts.Count);
        Assert.Equal(16, on.OntologyElements.Count);
    }

    [Fact]
    public void Validator_RunsAndReportsOk()
    {
        var v = new OntologyValidator(Sample.Zoo());
        Assert.False(v.IsValidated);
        v.Validate();
        Assert.True(v.IsValidatedOk);
    }

    [Fact]
    public void Rules_RefuseDuplicatesCyclesAndUntypedFacets()
    {
        var on = Sample.Zoo();
        Category animal = on.FindCategory("Animal"), cat = on.FindCategory("Cat");
        Atom tom = on.FindAtom("Tom"), jerry = on.FindAtom("Jerry");

        // Entity names are unique across categories and atoms; a rename to its own name passes.
        Assert.Throws<DataValidationException>(() => on.AddNewAtom(cat, "Animal"));
        // The refused atom is not left among the category's instances.
        Assert.Same(tom, Assert.Single(cat.DirectInstances));
        // Setting an entity's name to its current value does not count as a duplicate.
        tom.Name = "Tom";
        Assert.Throws<DataValidationException>(() => animal.AddNewProperty("Colour"));
        // Cat is already a subtype of Animal, so making Animal a subtype of Cat would form a
        // cycle.
        Assert.Throws<SemanticsException>(() => animal.AddSuperType(cat));
        // Tom is put in the primary place, where the association expects Jerry's side. The link is
        // refused.
        Assert.Throws<SemanticsException>(() => on.AddNewLink(on.Associations.Single(), tom, jerry));
        // Rex is created without a category, so it has no property to type a value.
        var untyped = on.AddNewAtom("Rex");
        Assert.Throws<SemanticsException>(() => untyped.AddNewValue(animal.FindProperty("Colour", false), "brown"));
        // The refused value leaves nothing behind on the atom.
        Assert.Empty(untyped.OwnedValues);
        // A denotation needs its text in the ontology text.
        Assert.Throws<SemanticsException>(() => on.AddNewDenotation("dog", cat));
        // Context links need an embedded context.
        Assert.Throws<DataValidationException>(() => tom.LinkedTheme = null);
    }

    [Fact]
    public void Deletion_CascadesAndTextUnlocksWithTheLastRange()
    {
        var on = Sample.Zoo();
        Assert.True(on.TextContent.IsTextReadOnly);
        Category cat = on.FindCategory("Cat");
        Assert.Throws<SemanticsException>(() => cat.Delete());
        // A connection cannot be deleted by itself, but only as part of its association below.
        Assert.Throws<InvalidOperationException>(() => cat.OwnedConnections.Single().Delete());

        // Deleting the association takes its connections, links, references and their denotations.
        on.Associations.Single().Delete();
        Assert.Empty(on.Links);
        Assert.Empty(on.FindAtom("Jerry").OwnedReferences);
        Assert.Empty(cat.OwnedConnections);

        on.DeleteAllDenotations();
        // The text stays locked after the denotations go, because term occurrences still hold
        // ranges.
        Assert.True(on.TextContent.IsTextReadOnly);
        on.DeleteAllTerms();
        Assert.False(on.TextContent.IsTextReadOnly);

        on.FindAtom("Tom").Delete();
        // Tom was Cat's only instance, so Cat can now be deleted, which was refused earlier.
        Assert.Empty(cat.AllInstances);
        cat.Delete();
        Assert.Null(on.FindCategory("Cat"));
        Assert.Single(on.FindCategory("Animal").SubTypes);
    }

    [Fact]
    public void ContextLinks_FollowTheEmbeddedContext()
    {
        // The true argument gives the Zoo an embedded context with a theme, a position and an
        // agent.
        var on = Sample.Zoo(true);
        on.EmbeddedContext.Agents.Single().Delete();
        Assert.Empty(on.FindCategory("Cat").LinkedAgents);
        Assert.NotNull(on.FindAtom("Tom").LinkedTheme);

        on.DeleteEmbeddedContext();
        Assert.Null(on.EmbeddedContext);
        Assert.Null(on.FindAtom("Tom").LinkedTheme);
        Assert.Empty(on.FindAtom("Tom").LinkedPositionAdherences);
    }

    [Fact]
    public void Prune_DropsUnusedCategoriesPropertiesAndAssociations()
    {
        var on = Sample.Zoo();
        var bird = on.AddNewCategory("Bird");
        on.AddNewCategory("Sparrow").AddSuperType(bird);
        on.FindCategory("Mouse").AddNewProperty("Size");
        on.AddNewAssociation(bird, "eats", on.FindCategory("Mouse"), "eatenBy");

        // Bird is removed even though Sparrow names it as its supertype, since neither is used by
        // any atom. Mouse's Size property and the "eats" association go as well.
        on.Prune(new OntologyPruneOptions());
        Assert.Equal(new[] { "Animal", "Cat", "Mouse" }, on.Categories.Select(c => c.Name));
        Assert.Equal(new[] { "Colour" }, on.Categories.SelectMany(c => c.OwnedProperties).Select(p => p.Name));
        Assert.Equal("chases", Assert.Single(on.Associations).Name);
    }

    [Fact]
    public void CloneAndMerge_CopyTheElements()
    {
        var on = Sample.Zoo(true);
        // A clone with false for the first flag gets a new Guid but keeps every element key. With
        // true, the Guid is kept.
        var onClone = OntologyCopier.Clone(on, false, false);
        Assert.NotEqual(on.Guid, onClone.Guid);
        Assert.Equal(on.OntologyElements.Select(oe => oe.Key), onClone.OntologyElements.Select(oe => oe.Key));
        Assert.Equal(OntologyCopier.Clone(on, true, false).Guid, on.Guid);

        var onTarget = new Ontology("Target", "tester");
        onTarget.AddNewCategory("Plant");
        // The merge returns an empty result, and the target gains the three Zoo categories next to
        // Plant.
        Assert.Empty(OntologyCopier.Merge(on, onTarget, true, false));
        Assert.Equal(Sample.Text, onTarget.TextContent.Text);
        Assert.Equal(4, onTarget.Categories.Count);
        // Tom's value is found in the target by the source value's identifier, so identifiers
        // survive the merge.
        Assert.Equal("grey", onTarget.FindAtom("Tom").FindValue(on.FindAtom("Tom").OwnedValues.Single().Identifier, false).Content);
        Assert.Single(onTarget.Links);
        Assert.Equal(3, onTarget.Denotations.Count);

        // Merging again with deletion drops what the source lacks and adds nothing twice.
        Assert.Empty(OntologyCopier.Merge(on, onTarget, false, true));
        // Kind and identifier are compared as sorted strings. This shows Plant was removed and no
        // element was doubled.
        Assert.Equal(on.OntologyElements.Select(oe => oe.ElementKind + " " + oe.Identifier).OrderBy(s => s), onTarget.OntologyElements.Select(oe => oe.ElementKind + " " + oe.Identifier).OrderBy(s => s));
    }

    [Fact]
    public void Persister_SavesAndLoadsTheSameElements()
    {
        var on = Sample.Zoo(true);
        var strFile = Sample.TempFile("." + OntologyPersister.OntologyFileExtension);
        try
        {
            new OntologyPersister("tester").SaveOntology(on, null, strFile);
            var onLoaded = new OntologyPersister("tester").LoadOntology(strFile).Dataset;

            Assert.Equal(on.Guid, onLoaded.Guid);
            Assert.Equal(on.OntologyElements.Select(oe => oe.ToString()), onLoaded.OntologyElements.Select(oe => oe.ToString()));
            Assert.Equal(Sample.Text, onLoaded.TextContent.Text);
            Assert.Equal(Language.English, onLoaded.TextContent.Language);
            // The loaded denotations and terms lock the text again, just as in the saved model.
            Assert.True(onLoaded.TextContent.IsTextReadOnly);
            Assert.Same(onLoaded.FindCategory("Mouse"), onLoaded.FindTerm("mouse").Concept);
            var tom = onLoaded.FindAtom("Tom");
            Assert.Equal("Hunting", tom.LinkedTheme.Name);
            Assert.Equal(AdherenceDegreeOf(tom), AdherenceDegreeOf(on.FindAtom("Tom")));
            Assert.Equal("Owner", onLoaded.FindCategory("Cat").LinkedAgents.Single().Name);
        }
        finally { File.Delete(strFile); }
    }

    /// <summary>
    /// Degree and statement are compared as one string because the two models hold separate
    /// objects.
    /// </summary>
    private static string AdherenceDegreeOf(Entity en) => en.LinkedPositionAdherences.Single().Degree + " " + en.LinkedPositionAdherences.Single().Position.Statement;

    [Fact]
    public void Persister_RefusesAFileOfAnotherKind()
    {
        var strFile = Sample.TempFile(".llo");
        try
        {
            // The file has the expected extension but contains unrelated JSON. Any exception from
            // loading it is accepted.
            File.WriteAllText(strFile, "{ \"Something\": 1 }");
            Assert.ThrowsAny<Exception>(() => new OntologyPersister("tester").LoadOntology(strFile));
        }
        finally { File.Delete(strFile); }
    }
}
