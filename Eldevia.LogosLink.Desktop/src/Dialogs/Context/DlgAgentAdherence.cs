/*
 * Collects an agent, a position and an adherence degree in a modal dialog. SetUp must run first:
 * it fills both pickers from the theme's root ancestor and either preselects defaults or loads an
 * existing adherence. The caller then reads the Data_ properties after an OK result, which the OK
 * handler gives only once both pickers pass validation.
 */
using System;
using System.Windows.Forms;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Context;

internal partial class DlgAgentAdherence : Form
{
    LoadedContext m_lcx;
    Theme m_th;
    DialogMode m_dmo;
    
    public DlgAgentAdherence()
    {
        InitializeComponent();
    }

    internal void SetUp(LoadedContext lcx, Theme th, DialogMode dmo,
        Agent agDefault, Position poDefault, AgentAdherence aad)
    {
        m_lcx = lcx;
        m_th = th;
        m_dmo = dmo;

        itpkAgent.SetUp(lcx, false, m_th.RootAncestor.GetOwnOrDescendantAgents(), null);
        itpkPosition.SetUp(lcx, false, m_th.RootAncestor.GetOwnOrDescendantPositions(), null);

        // Add mode starts from the given defaults with degree ModerateSupport and ignores aad.
        // Edit mode needs a non-null aad and locks agent and position, so only the degree can
        // change. Any other mode keeps the designer's title and sets no values.
        switch (m_dmo)
        {
            case DialogMode.AddNew:
                Text = "Add New Adherence";
                itpkAgent.SelectedItem = agDefault;
                itpkPosition.SelectedItem = poDefault;
                adseAdherenceDegree.Value = AdherenceDegree.ModerateSupport;
                break;
            case DialogMode.Edit:
                Text = "Adherence Properties";
                itpkAgent.ReadOnly = true;
                itpkPosition.ReadOnly = true;
                itpkAgent.SelectedItem = aad.Agent;
                itpkPosition.SelectedItem = aad.Position;
                adseAdherenceDegree.Value = aad.Degree;
                break;
        }
    }

    internal Agent Data_Agent
    {
        get
        {
            return (Agent)itpkAgent.SelectedItem;
        }
    }

    internal Position Data_Position
    {
        get
        {
            return (Position)itpkPosition.SelectedItem;
        }
    }

    internal AdherenceDegree Data_Degree
    {
        get
        {
            return adseAdherenceDegree.Value;
        }
    }

    bool ValidateData()
    {
        if (!itpkAgent.ValidatePicker("Agent", false))
            return false;

        if (!itpkPosition.ValidatePicker("Position", false))
            return false;

        return true;
    }

    /// <summary>
    /// Enter also reaches here, because buOk is the AcceptButton. Setting DialogResult to OK closes
    /// the modal dialog, so a failed validation just returns and leaves the dialog open.
    /// </summary>
    private void buOk_Click(object sender, EventArgs e)
    {
        if (!ValidateData())
            return;

        DialogResult = DialogResult.OK;
    }
}
