using System;
using System.ComponentModel;
using System.Linq;

using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using BetterEnums = Eldevia.LogosLink.ArgumentationEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

/// <summary>
/// Die Seite mit den Eigenschaften eines Inferenzschritts des Argumentationsmodells
/// </summary>
internal partial class PageInferenceProperties : PageArgumentationRelationProperties
{
    /// <summary>
    /// Die Ikonen des Elementenbereichs
    /// </summary>
    private readonly BetterImageList m_bimglsMain;

    /// <summary>
    /// Initialisiert/instanziiert eine neue Seite mit den Eigenschaften eines Inferenzschritts des Argumentationsmodells
    /// </summary>
    public PageInferenceProperties()
    {
        // The designer creates imglsMain and eledPremises here, so every step below must run after
        // this call.
        InitializeComponent();
        FocusOnShown = eledPremises;
        // Navigation and change events from the premise editor are passed on as this page's own
        // events, so listeners of the page also see them.
        eledPremises.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
        eledPremises.ElementChanged += (_, e) => RaiseElementChanged(e.Level);
        // This wraps the designer's image list, which is why it must follow InitializeComponent;
        // the argumentation model icons are then loaded into it.
        m_bimglsMain = new(imglsMain);
        UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
    }

    /// <summary>
    /// Schließt die Seite einem Inferenzschritt des Argumentationsmodells an
    /// </summary>
    /// <param name="inf">Der Inferenzschritt des Argumentationsmodells</param>
    /// <param name="larm">Die Mengen aller Umsetzungen der Beschreibungen der Elemente des Argumentationsmodells</param>
    internal void SetUp(LoadedArgumentationModel larm, Inference inf)
    {
        // Set this first. The editor's lambdas read Inference and m_larm when they are invoked,
        // not when SetUp runs. The offered candidates are all propositions except the conclusion
        // and the current premises: with A, B and C, conclusion C and premise A, only B is
        // offered. Every add or remove redraws the whole page.
        Inference = inf;
        // Die Prämissen, die Konklusion und der Typ des Inferenzschritts des Argumentationsmodells

        eledPremises.SetUp(larm, new("Premise", "Premises"), () => Inference.Premises,
                           () => m_larm.ArgumentationModel.Propositions.Where(prop => prop != Inference.Conclusion).Except(Inference.Premises),
                           prop => { Inference.AddPremise(prop); ShowData(); },
                           prop => { Inference.RemovePremise(prop); ShowData(); });
        eledPremises.AddColumn<Proposition>("Key", UiUtils.ColumnWidth_Key, prop => prop.Key, prop => prop.Id);
        eledPremises.AddColumn<Proposition>("Content", 150, prop => prop.Content, bIsAutoWidth: true);
        wecbType.SetUp<InferenceType>(BetterEnums.InferenceTypeEnum, Resources.DK_ar_InferenceType);
        // das übergeordnete Element einrichten
        base.SetUp(larm, inf);
    }

    /// <summary>
    /// Liefert oder setzt den Inferenzschritt des Argumentationsmodells
    /// </summary>
    internal Inference Inference { get; private set; }

    /// <summary>
    /// The base relation page reads its relation through this, so it works on the same inference.
    /// </summary>
    protected internal override ArgumentationRelation ArgumentationRelation => Inference;

    /// <summary>
    /// Skaliert die von der Klasse genutzten Bilder/Ikonen anhand eines <see cref="DpiScaler"/>
    /// </summary>
    /// <param name="dpisc">Der zu nutzende <see cref="DpiScaler"/></param>
    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
        // The base page's images are scaled first, then the premise icons of this page.
        base.ProcessDpiScaling(dpisc);
        dpisc.ScaleImageList(m_bimglsMain);
    }

    /// <summary>
    /// Visualisiert die Eigenschaften der Seite
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected internal override void ShowData()
    {
        // Premises, conclusion and type are refreshed before the base fields.
        eledPremises.ShowData();
        dnConclusion.Text = m_larm.ArgumentationModelElementToDisplay(Inference.Conclusion);
        wecbType.SelectedEnumItem = Inference.Type;
        base.ShowData();
    }

    /// <summary>
    /// Sucht die Konklusion des Inferenzschritts im Navigationsbereich
    /// </summary>
    /// <param name="sender">Der Auslöser des Ereignisses vom Typ <see cref="object"/>.</param>
    /// <param name="e">Die Ereignisdaten vom Typ <see cref="EventArgs"/>.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private void dnConclusion_NavRequested(object sender, EventArgs e) => RaiseNavRequested(Inference.Conclusion, Panel);

    /// <summary>
    /// Aktualisiert im Fall einer Änderung den Typ des Inferenzschritts
    /// </summary>
    /// <param name="sender">Der Auslöser des Ereignisses vom Typ <see cref="object"/>.</param>
    /// <param name="e">Die Ereignisdaten vom Typ <see cref="CancelEventArgs"/>.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private void wecbType_Validating(object sender, CancelEventArgs e) => e.Cancel =
      !UiUtils.SetProperty(Inference, nameof(Inference.Type), wecbType.SelectedEnumItem, nameof(Inference.Type), wecbType, m_larm, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
}
