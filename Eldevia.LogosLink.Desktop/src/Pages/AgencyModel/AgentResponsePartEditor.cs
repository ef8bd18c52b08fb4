/*
 * Edits a response part whose answer is a set of agents: a list view shows the part's response
 * agents, and two toolbar buttons add an agent picked from the agency model's embedded context or
 * remove the selected ones. SetUp stores the part and configures the list columns before calling
 * the base SetUp. Each add or remove goes through the part's own methods. After that, ShowData
 * rebuilds the list, RaiseElementChanged notifies listeners and the loaded model is marked dirty.
 * Selection changes call RefreshUI, which decides which buttons are enabled.
 */
namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel;


using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Dialogs;
using SysCollGen = System.Collections.Generic;


class AgentResponsePartEditor : ResponsePartEditor
{
	// Lifecycle

	public AgentResponsePartEditor()
	{
		InitializeComponent();

		// Key and Identifier take the shared widths from UiUtils; the Name column gets no width
		// here.
		this.chResponseAgentKey.Width = UiUtils.ColumnWidth_Key;
		this.chResponseAgentIdentifier.Width = UiUtils.ColumnWidth_Identifier;
	}



	// Internal properties

	internal AgentResponsePart AgentResponsePart { get; private set; }
		// Provides the single item of data displayed in the panel
	protected internal override ResponsePart ResponsePart => this.AgentResponsePart;



	// Private properties

	private AgentQuestion AgentQuestion => (AgentQuestion) this.ResponsePart.OwnerQuestion;



	// Internal methods

	internal void SetUp(LoadedAgencyModel laym, AgentResponsePart arep)
	{
		this.AgentResponsePart = arep;

		this.lvResponseAgents.PrepareForEntities<Agent>
			(null, null, null, null, null);
		this.lvResponseAgents.SetColumnDetails<Agent>
			(this.chResponseAgentKey, agt => agt.Key, agt => agt.Id, true, false);
		// The Identifier column passes the window's ShowIdentifiers option where the other two
		// columns pass true.
		this.lvResponseAgents.SetColumnDetails<Agent>
			(this.chResponseAgentIdentifier,
			 agt => agt.Identifier, null, laym.AgencyModelWindow.Options.ShowIdentifiers, false);
		this.lvResponseAgents.SetColumnDetails<Agent>
			(this.chResponseAgentName, agt => agt.FullName, null, true, true);

		// AgentResponsePart is assigned first, so the ResponsePart override already returns the
		// part when base.SetUp runs.
		base.SetUp(laym, arep);
	}

	internal override void RefreshOptions()
	{
		UiUtils.SetPrincipalTextColour(this.lvResponseAgents);
	}



	// Protected methods

	protected override void ShowData()
	{
		// Collect the responses agents currently selected

		var agsSelected = this.GetSelectedResponseAgents().ToList();


		// Repopulate the list of agent responses
	
		this.lvResponseAgents.BeginUpdate();

		// Clearing drops the list's selection, which is why it was captured above and is restored
		// afterwards; rows are ordered by the default context's ViewBy setting rather than the
		// part's own order.
		this.lvResponseAgents.ClearEntities();
		this.lvResponseAgents.AddEntities(UiUtils.SortAgents(this.AgentResponsePart.ResponseAgents,
		 ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy));

		this.lvResponseAgents.EndUpdate();


		// Reselect the agent responses that were selected before

		SetSelectedResponseAgents(agsSelected);

		base.ShowData();
	}

	protected override void RefreshUI()
	{
		base.RefreshUI();

		var agsSelected = this.GetSelectedResponseAgents();
	
		// AgentQuestion casts the owning question, so the part's owner must be an AgentQuestion.
		// Add stays enabled while the part is empty or the question allows multiple agents: a
		// single-answer question with one agent already chosen disables it.
		this.tsbuAddAgent.Enabled = (this.AgentResponsePart.ResponseAgents.Count == 0)
		 || this.AgentQuestion.AllowsMultiple;

		this.tsbuRemoveAgents.Enabled = agsSelected.Any();
	}




	#region Private methods

	private IEnumerable<Agent> GetSelectedResponseAgents()
	{
		return this.lvResponseAgents.GetSelectedEntities<Agent>();
	}

	private void SetSelectedResponseAgents(IEnumerable<Agent> agsSelected)
	{
		this.lvResponseAgents.SetSelectedEntities(agsSelected, false);
	}
    #endregion
    

    #region Event handling

    private void tsbuAddAgent_Click(object sender, EventArgs e)
	{
		// Prepare the dialog for selecting the agent to add as a response

		var dp = new DlgPickItem();
		// The picker offers only embedded-context agents not already in the part, sorted like the
		// list, so the same agent cannot be added twice.
		dp.SetUp("Add Response Agent", "Select the agent to add:",
		 LoadedContext.FromEmbedded(this.m_laym.AgencyModel.EmbeddedContext, false),
		 UiUtils.SortAgents(this.m_laym.AgencyModel.EmbeddedContext.Agents.Except(this.AgentResponsePart.ResponseAgents),
		  ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy), false, null);

		if (dp.ShowDialog() != DialogResult.OK)
			return;


		// Add the response as dictated by the user

		var agAdded = (Agent) dp.Data_Item;

		this.AgentResponsePart.AddResponseAgent(agAdded);

		this.ShowData();
		this.RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.Element);
		// The new agent only has a row after ShowData above, so selecting it any earlier would
		// find nothing.
		this.SetSelectedResponseAgents(new Agent[]{agAdded});

		this.m_laym.IsDirty = true;
	}


	private void tsbuRemoveAgents_Click(object sender, EventArgs e)
	{
		// ToList takes a snapshot of the selection before any agent is removed from the part;
		// ShowData then rebuilds once after all removals.
		this.GetSelectedResponseAgents().ToList().ForEach(this.AgentResponsePart.RemoveResponseAgent);

		this.ShowData();
		this.RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.Element);

		this.m_laym.IsDirty = true;
	}
	

	private void lvResponseAgents_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.RefreshUI();
	}
	#endregion



	// Protected methods

	protected override void Dispose(bool disposing)
	{
		if ((disposing) && (this.components != null))
		    this.components.Dispose();

		base.Dispose(disposing);
	}



    #region Windows Form Designer generated code



    private System.ComponentModel.IContainer components;

    private ToolStrip tsAgents;
    private ToolStripButton tsbuAddAgent;
    private ToolStripButton tsbuRemoveAgents;
    private Eldevia.Basics.WinForms.Controls.BetterListView lvResponseAgents;
    private ColumnHeader chResponseAgentKey;
    private ColumnHeader chResponseAgentIdentifier;
    private ColumnHeader chResponseAgentName;



    /// <summary>
    /// The list is added to the base editor's splMain panel before the toolbar, so under WinForms
    /// docking order the right-docked toolbar takes its strip and the fill-docked list takes the
    /// rest.
    /// </summary>
    private void InitializeComponent()
    {
              this.tsAgents = new System.Windows.Forms.ToolStrip();
       this.tsbuAddAgent = new System.Windows.Forms.ToolStripButton();
       this.tsbuRemoveAgents = new System.Windows.Forms.ToolStripButton();
       this.lvResponseAgents = new Eldevia.Basics.WinForms.Controls.BetterListView();
       this.chResponseAgentKey = new System.Windows.Forms.ColumnHeader();
       this.chResponseAgentIdentifier = new System.Windows.Forms.ColumnHeader();
       this.chResponseAgentName = new System.Windows.Forms.ColumnHeader();

       ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
       this.splMain.Panel1.SuspendLayout();
       this.splMain.SuspendLayout();
       this.tsAgents.SuspendLayout();
       this.SuspendLayout();

       this.splMain.Panel1.Controls.Add(this.lvResponseAgents);
       this.splMain.Panel1.Controls.Add(this.tsAgents);

       this.tsAgents.Dock = System.Windows.Forms.DockStyle.Right;
       this.tsAgents.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
       this.tsAgents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.tsbuAddAgent, this.tsbuRemoveAgents});
       this.tsAgents.Location = new System.Drawing.Point(201, 0);
       this.tsAgents.Name = "tsAgents";
       this.tsAgents.Size = new System.Drawing.Size(24, 250);
       this.tsAgents.TabIndex = 1;

       this.tsbuAddAgent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       this.tsbuAddAgent.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Add;
       this.tsbuAddAgent.ImageTransparentColor = System.Drawing.Color.Magenta;
       this.tsbuAddAgent.Name = "tsbuAddAgent";
       this.tsbuAddAgent.Size = new System.Drawing.Size(29, 20);
       this.tsbuAddAgent.ToolTipText = "Add a response agent";
       this.tsbuAddAgent.Click += new System.EventHandler(this.tsbuAddAgent_Click);

       this.tsbuRemoveAgents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       this.tsbuRemoveAgents.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Remove;
       this.tsbuRemoveAgents.ImageTransparentColor = System.Drawing.Color.Magenta;
       this.tsbuRemoveAgents.Name = "tsbuRemoveAgents";
       this.tsbuRemoveAgents.Size = new System.Drawing.Size(29, 20);
       this.tsbuRemoveAgents.ToolTipText = "Remove the selected response agents";
       this.tsbuRemoveAgents.Click += new System.EventHandler(this.tsbuRemoveAgents_Click);

       this.lvResponseAgents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chResponseAgentKey,
            this.chResponseAgentIdentifier,
            this.chResponseAgentName});
       this.lvResponseAgents.Dock = System.Windows.Forms.DockStyle.Fill;
       this.lvResponseAgents.FullRowSelect = true;
       this.lvResponseAgents.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
       this.lvResponseAgents.Location = new System.Drawing.Point(0, 0);
       this.lvResponseAgents.Name = "lvResponseAgents";
       this.lvResponseAgents.Size = new System.Drawing.Size(201, 250);
       this.lvResponseAgents.TabIndex = 0;
       this.lvResponseAgents.UseCompatibleStateImageBehavior = false;
       this.lvResponseAgents.View = System.Windows.Forms.View.Details;
       this.lvResponseAgents.SelectedIndexChanged += new System.EventHandler(this.lvResponseAgents_SelectedIndexChanged);

       this.chResponseAgentKey.Text = "Key";

       this.chResponseAgentIdentifier.Text = "Identifier";

       this.chResponseAgentName.Text = "Name";

       this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

       this.Name = "AgentResponsePartEditor";
       this.splMain.Panel1.ResumeLayout(false);
       this.splMain.Panel1.PerformLayout();
       ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
       this.splMain.ResumeLayout(false);
       this.tsAgents.ResumeLayout(false);
       this.tsAgents.PerformLayout();
       this.ResumeLayout(false);
    }
    #endregion
}
