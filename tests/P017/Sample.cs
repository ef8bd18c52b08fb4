/*
 * Builds a small ontology fixture for other tests: Cat and Mouse under Animal, a Colour property
 * that Cat inherits, an association between Cat and Mouse, one atom of each type joined by a link,
 * denotations, and a term anchored at its place in the stored text. Passing true also adds an
 * embedded context and ties one of its themes, a position and an agent to the atom and the
 * category. TempFile gives each caller a fresh path in the temp folder.
 */
using System.IO;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.Tests.P017;

/// <summary>A small ontology: Animal with sub-types Cat and Mouse, atoms Tom and Jerry, a "chases" link, denotations and a term.</summary>
internal static class Sample
{
    /// <summary>
    /// The term occurrence set up below depends on this sentence containing "mouse".
    /// </summary>
    internal const string Text = "Tom is a grey cat. Tom chases Jerry, and Jerry is a small mouse.";

    internal static Ontology Zoo(bool bWithContext = false)
    {
        var on = new Ontology("Zoo", "tester");
        on.TextContent.Text = Text;
        on.TextContent.Language = Language.English;
        var animal = on.AddNewCategory("Animal");
        var cat = on.AddNewCategory("Cat");
        var mouse = on.AddNewCategory("Mouse");
        cat.AddSuperType(animal);
        mouse.AddSuperType(animal);
        animal.AddNewProperty("Colour");
        var chases = on.AddNewAssociation(cat, "chases", mouse, "chasedBy");
        var tom = on.AddNewAtom(cat, "Tom");
        var jerry = on.AddNewAtom(mouse, "Jerry");
        // Colour is declared on Animal, so this lookup from Cat has to reach the supertype to find
        // it.
        tom.AddNewValue(cat.FindProperty("Colour", true), "grey");
        on.AddNewLink(chases, tom, jerry);
        on.AddNewDenotation("Tom", tom);
        on.AddNewDenotation("Jerry", jerry);
        on.AddNewDenotation("cat", cat);
        var te = on.CategoryNounTermList.AddNewTerm("mouse");
        mouse.Anchor = te;
        // The "mouse" occurrence is looked up in the same constant that was stored as the ontology
        // text, so the anchored range lines up with that text.
        te.AddNewTermOccurrence(Text.FindFirstOccurrence("mouse", true));
        if (bWithContext)
        {
            var ctx = on.CreateEmbeddedContext();
            var th = ctx.AddNewTheme("Hunting");
            var po = th.AddNewPosition("Cats should hunt.");
            var ag = th.AddNewAgent("Owner");
            // The second theme is left unlinked, so the context holds both a linked theme and an
            // unlinked one.
            ctx.AddNewTheme("Sleeping");
            tom.LinkedTheme = th;
            tom.AddLinkedPositionAdherence(po, AdherenceDegree.StrongSupport);
            cat.AddLinkedAgent(ag);
        }
        return on;
    }

    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, so parallel tests each get their own
    /// file name.
    /// </summary>
    internal static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "p017_" + System.Guid.NewGuid().ToString("N") + ext);
}
