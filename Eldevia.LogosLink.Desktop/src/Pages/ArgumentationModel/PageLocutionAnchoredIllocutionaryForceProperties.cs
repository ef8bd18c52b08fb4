using System;
using System.ComponentModel;

using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Die Seite mit den Eigenschaften einer äußerungszeitpunktbezogenen illokutionären
/// Kraft
/// </summary>
internal partial class PageLocutionAnchoredIllocutionaryForceProperties : PageArgumentationModelElementProperties
{
    /// <summary>
    /// Initialisiert/instanziiert eine neue Seite mit den Eigenschaften einer
    /// äußerungszeitpunktbezogenen illokutionären Kraft
    /// </summary>
    public PageLocutionAnchoredIllocutionaryForceProperties() : base()
    {
        InitializeComponent();
        // The anchor jump field takes the focus when the page is shown.
        FocusOnShown = dnAnchorLocution;
    }

    /// <summary>
    /// Schließt die Seite einer äußerungszeitpunktbezogenen illokutionären Kraft
    /// an
    /// </summary>
    /// <param name="larm">Die Mengen an umgesetzten Instanzen von Klassen des
    /// Argumentationsmodells</param>
    /// <param name="lifo">Die äußerungszeitpunktbezogene illokutionäre Kraft</param>
    protected void SetUp(LoadedArgumentationModel larm, LocutionAnchoredIllocutionaryForce lifo) => base.SetUp(larm, lifo);

    /// <summary>
    /// SetUp only passes the element to the base and keeps nothing here. ShowData and both jumps
    /// read the element through this property, so a derived page must override it or they throw.
    /// </summary>
    protected internal virtual LocutionAnchoredIllocutionaryForce LocutionAnchoredIllocutionaryForce => throw ExceptionUtils.NewNotImplementedException_Derived();

    /// <summary>
    /// The base page reads its element through this, so it follows the derived override as well.
    /// </summary>
    protected internal override ArgumentationModelElement ArgumentationModelElement => LocutionAnchoredIllocutionaryForce;

    /// <summary>
    /// Visualisiert die Eigenschaften der Seite
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected internal override void ShowData()
    {
        // Both fields show the model's display text for the element; the base fields are drawn
        // afterwards.
        dnAnchorLocution.Text = m_larm.ArgumentationModelElementToDisplay(LocutionAnchoredIllocutionaryForce.Anchor);
        dnContentProposition.Text = m_larm.ArgumentationModelElementToDisplay(LocutionAnchoredIllocutionaryForce.Content);
        base.ShowData();
    }

    /// <summary>
    /// Stellt den äußerungszeitpunktbezogenen Sprechakt im Navigationsbereich dar
    /// </summary>
    /// <param name="sender">Der Auslöser des Ereignisses vom Typ <see cref="object"/>.</param>
    /// <param name="e">Die Ereignisdaten vom Typ <see cref="EventArgs"/>.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private void dnAnchorLocution_NavRequested(object sender, EventArgs e) => RaiseNavRequested(LocutionAnchoredIllocutionaryForce.Anchor, Panel);

    /// <summary>
    /// Stellt den geäußerten Sprechaktgehalt, welcher eine Proposition ist, im
    /// Navigationsbereich dar
    /// </summary>
    /// <param name="sender">Der Auslöser des Ereignisses vom Typ <see cref="object"/>.</param>
    /// <param name="e">Die Ereignisdaten vom Typ <see cref="EventArgs"/>.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private void dnContentProposition_NavRequested(object sender, EventArgs e) => RaiseNavRequested(LocutionAnchoredIllocutionaryForce.Content, Panel);
}
