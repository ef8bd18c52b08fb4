/*
 * Shows and edits one ontology category on a desktop page: its definition text plus five element
 * editors for properties, connections, super-types, sub-types and instances. The constructor
 * forwards each editor's navigation and change events through the page's own raise methods. SetUp
 * must run once with the loaded ontology and the category before ShowData, because ShowData and
 * the editors' providers read the Category property and m_lon. Edits go back through insert calls
 * on the ontology window, delete requests raised to the host, and the category's own super-type
 * and sub-type methods. Instance edits also refresh the page, raise a full change and set the
 * dirty flag.
 */
using System.ComponentModel;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
  internal partial class PageCategoryProperties : PageEntityProperties
  {
    private readonly Eldevia.Basics.WinForms.BetterImageList m_bimglsMain;

    public PageCategoryProperties()
    {
      InitializeComponent();

      // Each editor's events are passed on unchanged, with this page's Panel attached to every
      // navigation request.
      eledProperties.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      eledProperties.ElementChanged += (_, e) => RaiseElementChanged(e.Level);
      eledConnections.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      eledConnections.ElementChanged += (_, e) => RaiseElementChanged(e.Level);
      eledSuperTypes.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      eledSuperTypes.ElementChanged += (_, e) => RaiseElementChanged(e.Level);
      eledSubTypes.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      eledSubTypes.ElementChanged += (_, e) => RaiseElementChanged(e.Level);
      eledInstances.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
      eledInstances.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

      // Wraps the designer image list that all five editors share, so that ProcessDpiScaling can
      // rescale it.
      m_bimglsMain = new Eldevia.Basics.WinForms.BetterImageList(imglsMain);
      // The ontology images are loaded into the wrapper, not into the raw list, once the wrapper
      // exists.
      UiUtils.LoadImageList_Ontology(m_bimglsMain);
    }

    internal void SetUp(LoadedOntology lon, Category ca)
    {
      // Must be set before the editors are set up: Category.AddSuperType, AddSubType and the other
      // method groups below bind to this instance now, while the lambdas read the Category
      // property each time they run.
      Category = ca;

      // With the ShowInherited option on, inherited properties are listed too. The colour callback
      // gets false for any property whose OwnerCategory is another category, so inherited rows can
      // be told apart from owned ones.
      eledProperties.SetUp<Property>(lon,
        () => lon.OntologyWindow.Options.ShowInherited ? Category.AllProperties : Category.OwnedProperties,
        AddNewProperty, RaiseDeleteElementsRequested,
        prop => UiUtils.GetForeColorEnabled(prop.OwnerCategory == Category));
      eledProperties.AddColumn<Property>("Key", UiUtils.ColumnWidth_Key, py => py.Key, py => py.Id);
      eledProperties.AddColumn<Property>("Identifier", UiUtils.ColumnWidth_Identifier, py => py.Identifier);
      eledProperties.AddColumn<Property>("Name", UiUtils.ColumnWidth_Name, py => py.Name);
      eledProperties.AddColumn<Property>("Definition", 150, py => py.Definition);

      // Deleting connections raises a delete request for their owning associations, not for the
      // connections themselves.
      eledConnections.SetUp<Connection>(lon,
        () => lon.OntologyWindow.Options.ShowInherited ? Category.AllConnections : Category.OwnedConnections,
        AddNewAssociation,
        cons => RaiseDeleteElementsRequested(cons.Select(con => con.OwnerAssociation)),
        con => UiUtils.GetForeColorEnabled(con.OwnerCategory == Category));
      // The button is only enabled while at least one connection is selected.
      eledConnections.AddToolStripButton(2, Properties.Resources.GoTo,
        "Navigate to the target categories of the selected connections", false,
        () => eledConnections.GetSelectedElements<Connection>().Any(),
        NavigateToTargetConnections);
      eledConnections.AddColumn<Connection>("Key", UiUtils.ColumnWidth_Key, cn => cn.Key, cn => cn.Id);
      eledConnections.AddColumn<Connection>("Identifier", UiUtils.ColumnWidth_Identifier, cn => cn.Identifier);
      eledConnections.AddColumn<Connection>("Name", UiUtils.ColumnWidth_Name, cn => cn.Name);
      // Unlike the other columns, this one goes through m_lon to turn the target category into
      // display text.
      eledConnections.AddColumn<Connection>("Target", 180, cn => m_lon.OntologyElementToDisplay(cn.TargetCategory));
      eledConnections.AddColumn<Connection>("Definition", 150, cn => cn.Definition);

      // The candidates for a new super-type leave out the category itself, its current super-types
      // and all its descendants, since a descendant as super-type would make the hierarchy
      // circular.
      eledSuperTypes.SetUp<Category>(lon, new ItemTypeName("Super-Type", "Super-Types", ""),
        () => Category.SuperTypes,
        () => m_lon.Ontology.Categories.Where(ca => ca != Category).Except(Category.SuperTypes)
          .Except(Category.GetDescendants()),
        Category.AddSuperType, ca => Category.RemoveSuperType(ca));
      eledSuperTypes.AddColumn<Category>("Key", UiUtils.ColumnWidth_Key, ca => ca.Key, ca => ca.Id);
      eledSuperTypes.AddColumn<Category>("Identifier", UiUtils.ColumnWidth_Identifier, ca => ca.Identifier);
      eledSuperTypes.AddColumn<Category>("Name", UiUtils.ColumnWidth_Name, ca => ca.Name);
      eledSuperTypes.AddColumn<Category>("Definition", 150, ca => ca.Definition);

      // This mirrors the super-type editor: the candidates leave out the category itself, its
      // current sub-types and all its ancestors.
      eledSubTypes.SetUp<Category>(lon, new ItemTypeName("Sub-Type", "Sub-Types", ""),
        () => Category.SubTypes,
        () => m_lon.Ontology.Categories.Where(ca => ca != Category).Except(Category.SubTypes)
          .Except(Category.GetAncestors()),
        Category.AddSubType, ca => Category.RemoveSubType(ca));
      eledSubTypes.AddColumn<Category>("Key", UiUtils.ColumnWidth_Key, ca => ca.Key, ca => ca.Id);
      eledSubTypes.AddColumn<Category>("Identifier", UiUtils.ColumnWidth_Identifier, ca => ca.Identifier);
      eledSubTypes.AddColumn<Category>("Name", UiUtils.ColumnWidth_Name, ca => ca.Name);
      eledSubTypes.AddColumn<Category>("Definition", 150, ca => ca.Definition);

      // No add or delete callbacks are passed here. Instances are added and deleted through the
      // tool strip buttons that follow.
      eledInstances.SetUp<Entity>(lon,
        () => lon.OntologyWindow.Options.ShowInherited ? Category.AllInstances : Category.DirectInstances,
        en => UiUtils.GetForeColorEnabled(en.Type == Category));
      eledInstances.AddToolStripButton(0, Properties.Resources.Category_New32, "Add a new category instance",
        true, null, AddNewCategoryInstance);
      eledInstances.AddToolStripButton(1, Properties.Resources.Atom_New32, "Add a new atom instance",
        true, null, AddNewAtomInstance);
      eledInstances.AddToolStripSeparator(2);
      eledInstances.AddToolStripButton(4, Properties.Resources.Delete, "Delete the selected instances",
        true, () => eledInstances.GetSelectedElements<Entity>().Any(), DeleteInstances);
      eledInstances.AddColumn<Entity>("Key", UiUtils.ColumnWidth_Key, en => en.Key, en => en.Id);
      eledInstances.AddColumn<Entity>("Identifier", UiUtils.ColumnWidth_Identifier, en => en.Identifier);
      // An entity without a type shows an empty cell.
      eledInstances.AddColumn<Entity>("Type", 120, en => en.Type?.Name ?? string.Empty);
      eledInstances.AddColumn<Entity>("Name", UiUtils.ColumnWidth_Name, en => en.Name);

      // Runs after all editors are configured. The m_lon lambdas above are only evaluated when the
      // editors call them.
      SetUp(lon, OntologyEngine.Ontology.GetSuggestedTermKinds(ca.ElementKind), ca);
    }

    /// <summary>
    /// Only SetUp assigns this, and every editor lambda and handler on the page reads it.
    /// </summary>
    internal Category Category { get; private set; }

    /// <summary>
    /// The base page sees this category as its entity.
    /// </summary>
    protected internal override Entity Entity => Category;

    internal override void ProcessDpiScaling(Eldevia.Basics.WinForms.DpiScaler dpisc)
    {
      base.ProcessDpiScaling(dpisc);
      // The base scaling runs first, then the shared image list is rescaled through its wrapper.
      dpisc.ScaleImageList(m_bimglsMain);
    }

    /// <summary>
    /// Each editor re-runs its item provider here, so an option change such as ShowInherited takes
    /// effect on the next call. The base page refreshes last.
    /// </summary>
    protected internal override void ShowData()
    {
      txDefinition.Text = Category.Definition;

      eledProperties.ShowData();
      eledConnections.ShowData();
      eledSuperTypes.ShowData();
      eledSubTypes.ShowData();
      eledInstances.ShowData();

      base.ShowData();
    }

    private Property AddNewProperty()
    {
      // Whatever the ontology window returns, null included, goes straight back to the properties
      // editor.
      return m_lon.OntologyWindow.DoInsertNewProperty(Category);
    }

    private Connection AddNewAssociation()
    {
      var association = m_lon.OntologyWindow.DoInsertNewAssociation(Category);
      if (association == null)
      {
        return null;
      }
      // The new association may hold several connections. Only the one owned by this category
      // belongs in the list. This is null if there is none.
      return association.Connections.FirstOrDefault(con => con.OwnerCategory == Category);
    }

    private void NavigateToTargetConnections()
    {
      // Distinct keeps one request per target. For example, three selected connections, two aimed
      // at category A and one at B, raise two navigation requests.
      eledConnections.GetSelectedElements<Connection>()
        .Select(con => con.TargetCategory)
        .Distinct()
        .ForEach(ca => RaiseNavRequested(ca, Panel));
    }

    /// <summary>
    /// A new category is inserted through the ontology window, with this page's category passed in.
    /// </summary>
    private void AddNewCategoryInstance()
    {
      var cat = m_lon.OntologyWindow.DoInsertNewCategory(Category);
      // A null result leaves the page, the change event and the dirty flag untouched.
      if (cat == null)
      {
        return;
      }
      // The page is refreshed before the change is announced, so listeners see the new instance
      // already listed.
      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_lon.IsDirty = true;
    }

    private void AddNewAtomInstance()
    {
      // This follows the same steps as AddNewCategoryInstance, but inserts an atom.
      var atom = m_lon.OntologyWindow.DoInsertNewAtom(Category);
      if (atom == null)
      {
        return;
      }
      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_lon.IsDirty = true;
    }

    private void DeleteInstances()
    {
      // No result is checked here. After the delete request the page is always refreshed, a full
      // change raised and the ontology marked dirty.
      var selElems = eledInstances.GetSelectedElements<Entity>();
      RaiseDeleteElementsRequested(selElems);
      ShowData();
      RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
      m_lon.IsDirty = true;
    }

    private void txDefinition_Validating(object sender, CancelEventArgs e)
    {
      // Cancelling keeps focus in the text box while the definition cannot be stored.
      e.Cancel = !UiUtils.SetProperty(Category, nameof(Category.Definition), txDefinition.Text,
        nameof(Category.Definition), txDefinition, m_lon);
    }
  }
}
