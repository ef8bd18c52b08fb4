/*
 * Binds one Agent to a property page. The constructor forwards navigation and change events from
 * the child editors. SetUp loads the pickers, the sub-agent list and the adherence list for that
 * agent, and must run before ShowData reads them. Each Validating handler writes one edited field
 * back through UiUtils.SetProperty and sets e.Cancel when the write is refused, so focus stays on
 * the control. Changing the owner theme also rebuilds the parent-agent choices and writes the
 * parent again.
 */
using System.Linq;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Context;

internal partial class PageAgentProperties : PageContextElementProperties
{
    readonly BetterImageList m_bimglsMain;

    public PageAgentProperties()
    {
        InitializeComponent();

        FocusOnShown = txName;

        // Navigation requests from both pickers and the sub-agent list are raised again from this
        // page, with its Panel attached.
        epknOwnerTheme.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
        epknParentAgent.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
        eledSubAgents.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
        eledSubAgents.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

        // Wraps the designer's image list so it can be filled with context icons here and rescaled
        // later in ProcessDpiScaling.
        m_bimglsMain = new BetterImageList(imglsMain, null);
        UiUtils.LoadImageList_Context(m_bimglsMain);

        UiUtils.SetPrincipalTextColour(txName);
    }

    internal void SetUp(LoadedContext lcx,
            Agent ag)
    {
        Agent = ag;

        epknOwnerTheme.ItemPicker.SetUp(lcx,
                false,
                Agent.Owner.Themes,
                null);

        // Parent candidates leave out the agent itself and anything for which
        // IsDescendantOf(Agent) is true, so the picker never offers a choice that would put the
        // agent under its own subtree.
        epknParentAgent.ItemPicker.SetUp(lcx,
                true,
                Agent.OwnerTheme.Agents.Where(agFilter => agFilter != Agent && !agFilter.IsDescendantOf(Agent)),
                null);

        // Sub-agents are read through a lambda, so each ShowData sees the agent's current
        // SubAgents collection rather than one taken at setup.
        eledSubAgents.SetUp(lcx,
                () => Agent.SubAgents,
                AddNewSubAgent,
                RaiseDeleteElementsRequested);

        eledSubAgents.AddColumn<Agent>("Key",
                UiUtils.ColumnWidth_Key,
                agSub => agSub.Key,
                agSub => agSub.Id,
                false);
        eledSubAgents.AddColumn<Agent>("Identifier",
                UiUtils.ColumnWidth_Identifier,
                agSub => agSub.Identifier,
                null);
        eledSubAgents.AddColumn<Agent>("Name",
                150,
                agSub => agSub.Name,
                null,
                true);
        // The theme and agent passed here are the ones current at setup; a later change of owner
        // theme does not set up this editor again.
        adledAdherences.SetUp(lcx,
                ag.OwnerTheme,
                ag,
                null,
                () => ag.Adherences);

        // Runs last because the base SetUp reaches ContextElement, which returns Agent, so Agent
        // must already be assigned.
        base.SetUp(lcx,
                ag);
    }

    internal Agent Agent
    {
        get;
        private set;
    }

    protected internal override ContextElement ContextElement => Agent;

    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
        base.ProcessDpiScaling(dpisc);

        dpisc.ScaleImageList(m_bimglsMain);
    }

    protected internal override void RefreshSettings()
    {
        base.RefreshSettings();

        UiUtils.SetPrincipalTextColour(txName);
    }

    /// <summary>
    /// Fills this page's own controls first; base.ShowData then fills the identifier from the same
    /// Agent.
    /// </summary>
    protected internal override void ShowData()
    {
        epknOwnerTheme.SelectedElement = Agent.OwnerTheme;
        epknParentAgent.SelectedElement = Agent.ParentAgent;

        txName.Text = Agent.Name;
        txDescription.Text = Agent.Description;

        eledSubAgents.ShowData();

        base.ShowData();
    }

    /// <summary>
    /// Creation is handed to the context window, with this agent's owner theme and the agent itself
    /// as arguments.
    /// </summary>
    Agent AddNewSubAgent() => m_lcx.ContextWindow.DoInsertNewAgent(Agent.OwnerTheme, Agent);

    void epknOwnerTheme_Validating(object sender,
            System.ComponentModel.CancelEventArgs e)
    {
        e.Cancel = !UiUtils.SetProperty(Agent,
                nameof(Agent.OwnerTheme),
                epknOwnerTheme.SelectedElement,
                "Owner",
                epknOwnerTheme,
                m_lcx,
                RaiseElementChanged,
                ElementChangeEventArgs.ChangeUpdateLevel.All);

        // Only after the owner is accepted, the parent choices are rebuilt from the new theme's
        // agents, with the current parent passed in. The parent is then written again, and if that
        // write fails validation is still cancelled.
        if (!e.Cancel)
        {
            epknParentAgent.ItemPicker.SetUp(m_lcx,
                    true,
                    Agent.OwnerTheme.Agents.Where(agFilter => agFilter != Agent && !agFilter.IsDescendantOf(Agent)),
                    Agent.ParentAgent);

            e.Cancel = !UiUtils.SetProperty(Agent,
                    nameof(Agent.ParentAgent),
                    epknParentAgent.SelectedElement,
                    "Parent",
                    epknParentAgent,
                    m_lcx,
                    RaiseElementChanged,
                    ElementChangeEventArgs.ChangeUpdateLevel.All);
        }
    }

    void epknParentAgent_Validating(object sender,
            System.ComponentModel.CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(Agent,
            nameof(Agent.ParentAgent),
            epknParentAgent.SelectedElement,
            "Parent",
            epknParentAgent,
            m_lcx,
            RaiseElementChanged,
            ElementChangeEventArgs.ChangeUpdateLevel.All);

    /// <summary>
    /// Name uses the Element update level, narrower than the All level used for owner and parent.
    /// </summary>
    void txName_Validating(object sender,
            System.ComponentModel.CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(Agent,
            nameof(Agent.Name),
            txName.Text,
            "Name",
            txName,
            m_lcx,
            RaiseElementChanged,
            ElementChangeEventArgs.ChangeUpdateLevel.Element);

    /// <summary>
    /// No change callback or level is passed, so this handler raises no ElementChanged for
    /// description edits.
    /// </summary>
    void txDescription_Validating(object sender,
            System.ComponentModel.CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(Agent,
            nameof(Agent.Description),
            txDescription.Text,
            "Description",
            txDescription,
            m_lcx);
}
