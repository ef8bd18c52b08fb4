namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Which kinds of ontology concepts a window's concept pickers list. Each window holds one, and the
/// pickers' filter menus change it. It starts showing every concept.
/// </summary>
internal class ConceptFilter
{
    internal bool ShowTypes { get; set; } = true;

    internal bool ShowInstances { get; set; } = true;

    internal bool ShowNonEntities { get; set; } = true;
}
