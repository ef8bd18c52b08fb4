/*
 * A WinForms user control that shows, in a read-only text box, the themes, positions and agents
 * linked to some object, and lets the user change them from a drop-down menu. The host sets the
 * three Enable modes, then calls SetUp with a Context and a LinkedContextOps record, whose getter
 * delegates supply the starting selections. Each pick item opens DlgPickLinkedContextElements with
 * that record, stores the dialog's result in the matching Selected property, redraws the text and
 * raises Validating so the host can react. The control itself never calls the record's setter
 * delegates; it only hands the record to the dialog.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls
{
	[System.ComponentModel.Designer(typeof(LinkedContextElementEditorDesigner))]
	public class LinkedContextElementEditor : UserControl
	{
		#region Nested types

		internal enum ElementMode
		{
			Unknown,
			Themes,
			Positions,
			Agents
		}

		public enum EnableMode
		{
			None,
			Single,
			Multiple
		}

		#endregion

		#region Private fields

		private Context m_cx = null;
		private LinkedContextOps m_lkcxops = null;

		private System.ComponentModel.IContainer components = null;
		private Panel paMain;
		private TextBox txMain;
		private ToolStrip tsMain;
		private ToolStripDropDownButton tsddbuPick;
		private ToolStripMenuItem miPickThemes;
		private ToolStripMenuItem miPickPositions;
		private ToolStripMenuItem miPickAgents;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem miClearAll;

		#endregion

		#region Constructors and destructor

		public LinkedContextElementEditor()
		{
			InitializeComponent();
			// These values match the DefaultValue attributes below, which the designer uses to
			// decide whether a setting differs from the default and must be written out.
			EnableThemes = EnableMode.Single;
			EnablePositions = EnableMode.Single;
			EnableAgents = EnableMode.Single;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Public interface

		/// <summary>
		/// The Enable modes must be set before this call, because the menu labels are built here
		/// and are not rebuilt later. The lkcxops argument must not be null, but any getter in it
		/// may be null, which gives an empty selection. A null context disables the pick button
		/// while still loading the data.
		/// </summary>
		internal void SetUp(Context cx, LinkedContextOps lkcxops)
		{
			m_cx = cx;
			m_lkcxops = lkcxops;

			// Check if we can edit the context here
			tsddbuPick.Enabled = m_cx != null;

			// Set up the data
			SelectedThemes = m_lkcxops.GetThemes?.Invoke() ?? Array.Empty<Theme>();
			SelectedPositions = m_lkcxops.GetPositions?.Invoke() ?? Array.Empty<Position>();
			SelectedAgents = m_lkcxops.GetAgents?.Invoke() ?? Array.Empty<Agent>();

			// Set up the user interface
			miPickThemes.Text = GetModeText(ElementMode.Themes, EnableThemes) + "...";
			miPickPositions.Text = GetModeText(ElementMode.Positions, EnablePositions) + "...";
			miPickAgents.Text = GetModeText(ElementMode.Agents, EnableAgents) + "...";
			ShowData();
		}

		[System.ComponentModel.DefaultValue(EnableMode.Single)]
		public EnableMode EnableThemes { get; set; }

		[System.ComponentModel.DefaultValue(EnableMode.Single)]
		public EnableMode EnablePositions { get; set; }

		[System.ComponentModel.DefaultValue(EnableMode.Single)]
		public EnableMode EnableAgents { get; set; }

		/// <summary>
		/// Starting empty lets ShowData run safely before SetUp has been called.
		/// </summary>
		internal IEnumerable<Theme> SelectedThemes { get; private set; } = Array.Empty<Theme>();
		internal IEnumerable<Position> SelectedPositions { get; private set; } = Array.Empty<Position>();
		internal IEnumerable<Agent> SelectedAgents { get; private set; } = Array.Empty<Agent>();

		/// <summary>
		/// This swaps only the context and keeps the ops record. A null context clears all three
		/// selections and disables picking. A non-null context keeps the current selections instead
		/// of reading them again through the getters.
		/// </summary>
		internal void RefreshSetUp(Context cx)
		{
			m_cx = cx;
			if (m_cx == null)
			{
				SelectedThemes = Array.Empty<Theme>();
                SelectedPositions = Array.Empty<Position>();
                SelectedAgents = Array.Empty<Agent>();
            }
			tsddbuPick.Enabled = m_cx != null;
			ShowData();
		}

		/// <summary>
		/// Only Single gives the singular word; None and Multiple both give the plural, so SetUp
		/// labels a Multiple theme item "Themes...". Unknown throws.
		/// </summary>
		internal static string GetModeText(ElementMode em, EnableMode enm) =>
			em switch
			{
				ElementMode.Themes => enm == EnableMode.Single ? "Theme" : "Themes",
				ElementMode.Positions => enm == EnableMode.Single ? "Position" : "Positions",
				ElementMode.Agents => enm == EnableMode.Single ? "Agent" : "Agents",
				_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<ElementMode>("element mode", em)
			};

		#endregion

		#region Private methods

		/// <summary>
		/// Each kind whose mode is not None and whose selection is not empty adds one group of
		/// display names joined by ", ". Example: themes A and B, no positions and agent X give the
		/// groups "A, B" and "X", which MakeItemList then combines. The ShowIdentifiers setting is
		/// read on every call, so a changed setting shows only after the next redraw.
		/// </summary>
		private void ShowData()
		{
			List<string> texts = new List<string>();
			if (EnableThemes == EnableMode.Single || EnableThemes == EnableMode.Multiple)
			{
				// Show selected themes, if any
				var themes = SelectedThemes;
				if (themes.Any()) texts.Add(string.Join(", ", themes.Select(th =>
                    UiUtils.ThemeToDisplay(th, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true))));
			}
			if (EnablePositions == EnableMode.Single || EnablePositions == EnableMode.Multiple)
			{
				// Show selected positions, if any
				var positions = SelectedPositions;
				if (positions.Any()) texts.Add(string.Join(", ", positions.Select(po =>
                    UiUtils.PositionToDisplay(po, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers))));
			}
			if (EnableAgents == EnableMode.Single || EnableAgents == EnableMode.Multiple)
			{
				// Show selected agents, if any
				var agents = SelectedAgents;
				if (agents.Any()) texts.Add(string.Join(", ", agents.Select(ag => UiUtils.AgentToDisplay(ag, 
					ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true))));
			}
			txMain.Text = UiUtils.MakeItemList(texts);
		}

		private void InitializeComponent()
		{
			this.paMain = new Panel();
			this.tsMain = new ToolStrip();
			this.tsddbuPick = new ToolStripDropDownButton();
			this.miPickThemes = new ToolStripMenuItem();
			this.miPickPositions = new ToolStripMenuItem();
			this.miPickAgents = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.miClearAll = new ToolStripMenuItem();
			this.txMain = new TextBox();
			this.paMain.SuspendLayout();
			this.tsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// paMain
			// 
			this.paMain.Controls.Add(this.tsMain);
			this.paMain.Controls.Add(this.txMain);
			this.paMain.Dock = DockStyle.Fill;
			this.paMain.Location = new System.Drawing.Point(0, 0);
			this.paMain.Name = "paMain";
			this.paMain.Size = new System.Drawing.Size(279, 23);
			this.paMain.TabIndex = 0;
			// 
			// tsMain
			// 
			this.tsMain.Dock = DockStyle.Right;
			this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new ToolStripItem[] { this.tsddbuPick });
			this.tsMain.Location = new System.Drawing.Point(247, 0);
			this.tsMain.Name = "tsMain";
			this.tsMain.RenderMode = ToolStripRenderMode.System;
			this.tsMain.Size = new System.Drawing.Size(32, 23);
			this.tsMain.TabIndex = 1;
			// 
			// tsddbuPick
			// 
			this.tsddbuPick.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsddbuPick.DropDownItems.AddRange(new ToolStripItem[] {
				this.miPickThemes,
				this.miPickPositions,
				this.miPickAgents,
				this.toolStripMenuItem1,
				this.miClearAll });
			this.tsddbuPick.Image = Properties.Resources.Pick;
			this.tsddbuPick.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbuPick.Name = "tsddbuPick";
			this.tsddbuPick.Size = new System.Drawing.Size(29, 20);
			this.tsddbuPick.ToolTipText = "Select linked context elements";
			this.tsddbuPick.DropDownOpening += new EventHandler(this.tsddbuPick_DropDownOpening);
			// 
			// miPickThemes
			// 
			this.miPickThemes.Image = Properties.Resources.Theme;
			this.miPickThemes.Name = "miPickThemes";
			this.miPickThemes.Size = new System.Drawing.Size(166, 22);
			this.miPickThemes.Text = "(miPickThemes)";
			this.miPickThemes.ToolTipText = "Select linked context themes";
			this.miPickThemes.Click += new EventHandler(this.miPickThemes_Click);
			// 
			// miPickPositions
			// 
			this.miPickPositions.Image = Properties.Resources.Position;
			this.miPickPositions.Name = "miPickPositions";
			this.miPickPositions.Size = new System.Drawing.Size(166, 22);
			this.miPickPositions.Text = "(miPickPositions)";
			this.miPickPositions.ToolTipText = "Select linked context positions";
			this.miPickPositions.Click += new EventHandler(this.miPickPositions_Click);
			// 
			// miPickAgents
			// 
			this.miPickAgents.Image = Properties.Resources.Agent;
			this.miPickAgents.Name = "miPickAgents";
			this.miPickAgents.Size = new System.Drawing.Size(166, 22);
			this.miPickAgents.Text = "(miPickAgents)";
			this.miPickAgents.ToolTipText = "Select linked context agents";
			this.miPickAgents.Click += new EventHandler(this.miPickAgents_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 6);
			// 
			// miClearAll
			// 
			this.miClearAll.Image = Properties.Resources.Clear;
			this.miClearAll.Name = "miClearAll";
			this.miClearAll.Size = new System.Drawing.Size(166, 22);
			this.miClearAll.Text = "Clear All";
			this.miClearAll.ToolTipText = "Clear all the linked context elements";
			this.miClearAll.Click += new EventHandler(this.miClearAll_Click);
			// 
			// txMain
			// 
			this.txMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txMain.Location = new System.Drawing.Point(0, 0);
			this.txMain.Name = "txMain";
			this.txMain.ReadOnly = true;
			this.txMain.Size = new System.Drawing.Size(246, 23);
			this.txMain.TabIndex = 0;
			// 
			// LinkedContextElementEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.paMain);
			this.Name = "LinkedContextElementEditor";
			this.Size = new System.Drawing.Size(279, 23);
			this.paMain.ResumeLayout(false);
			this.paMain.PerformLayout();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#region Private event handling

		/// <summary>
		/// Visibility is worked out each time the menu opens, so a mode changed after SetUp hides
		/// or shows its item but keeps the old label.
		/// </summary>
		private void tsddbuPick_DropDownOpening(object sender, EventArgs e)
		{
			txMain.Focus();
			miPickThemes.Visible = EnableThemes != EnableMode.None;
			miPickPositions.Visible = EnablePositions != EnableMode.None;
			miPickAgents.Visible = EnableAgents != EnableMode.None;
		}

		/// <summary>
		/// Cancelling the dialog leaves the selection and the text unchanged. The Cancel flag of
		/// the event arguments is never read afterwards, so a handler cannot undo the pick.
		/// </summary>
		private void miPickThemes_Click(object sender, EventArgs e)
		{
			var dlg = new DlgPickLinkedContextElements();
			dlg.SetUp(m_cx, EnableThemes, ElementMode.Themes, m_lkcxops);
			if (dlg.ShowDialog() != DialogResult.OK) return;

			SelectedThemes = dlg.Data_Themes;
			ShowData();
			OnValidating(new System.ComponentModel.CancelEventArgs());
		}

		private void miPickPositions_Click(object sender, EventArgs e)
		{
			var dlg = new DlgPickLinkedContextElements();
			dlg.SetUp(m_cx, EnablePositions, ElementMode.Positions, m_lkcxops);
			if (dlg.ShowDialog() != DialogResult.OK) return;

			SelectedPositions = dlg.Data_Positions;
			ShowData();
			OnValidating(new System.ComponentModel.CancelEventArgs());
		}

		private void miPickAgents_Click(object sender, EventArgs e)
		{
			var dlg = new DlgPickLinkedContextElements();
			dlg.SetUp(m_cx, EnableAgents, ElementMode.Agents, m_lkcxops);
			if (dlg.ShowDialog() != DialogResult.OK) return;

			SelectedAgents = dlg.Data_Agents;
			ShowData();
			OnValidating(new System.ComponentModel.CancelEventArgs());
		}

		/// <summary>
		/// Only the control's own selections are emptied; nothing is written back to the target
		/// object here.
		/// </summary>
		private void miClearAll_Click(object sender, EventArgs e)
		{
			// Clear the state
			SelectedThemes = Array.Empty<Theme>();
			SelectedPositions = Array.Empty<Position>();
			SelectedAgents = Array.Empty<Agent>();

			// Update the user interface
			ShowData();
			OnValidating(new System.ComponentModel.CancelEventArgs());
		}

		#endregion

		#region Nested sub-types

		/// <summary>
		/// Bundles get and set delegates for each element kind, so the control and the dialog can
		/// work on different target types through one shape. A null delegate means the target
		/// offers no such link. None of the typed constructors supply position delegates.
		/// </summary>
		internal record LinkedContextOps
		{
			#region Constructors and destructor

			/// <summary>
			/// A theme link holds at most one value: the getter wraps it in a list of zero or one,
			/// and the setter keeps only the first given theme, or null when the list is empty. The
			/// agent setter clears the existing links and then adds each given agent in order.
			/// </summary>
			internal LinkedContextOps(Eldevia.LogosLink.OntologyEngine.Entity en) : this(
				funcGetThemes: () => en.LinkedTheme?.ToSingletonList() ?? new(),
				acSetThemes: (ths) => { en.LinkedTheme = ths.FirstOrDefault(); },
				funcGetAgents: () => en.LinkedAgents,
				acSetAgents: (ags) => { en.ClearLinkedAgents(); ags.ForEach(ag => en.AddLinkedAgent(ag)); }
				)
			{ }

			/// <summary>
			/// Only agent links are offered; the agent setter clears and then adds, as in the
			/// entity case.
			/// </summary>
			internal LinkedContextOps(Eldevia.LogosLink.ArgumentationEngine.Speaker sp) : this(
				funcGetAgents: () => sp.LinkedAgents,
				acSetAgents: (ags) => { sp.ClearLinkedAgents(); ags.ForEach(ag => sp.AddLinkedAgent(ag)); }
				)
			{ }

			/// <summary>
			/// Only a single theme link is offered, with the same first-or-null setter as the
			/// entity case.
			/// </summary>
			internal LinkedContextOps(Eldevia.LogosLink.ArgumentationEngine.Proposition prop) : this(
				funcGetThemes: () => prop.LinkedTheme?.ToSingletonList() ?? new(),
				acSetThemes: (ths) => { prop.LinkedTheme = ths.FirstOrDefault(); }
				)
			{ }

			/// <summary>
			/// Only agent links are offered, replaced by clearing and then adding.
			/// </summary>
			internal LinkedContextOps(Eldevia.LogosLink.AgencyEngine.Speaker sp) : this(
				funcGetAgents: () => sp.LinkedAgents,
				acSetAgents: (ags) => { sp.ClearLinkedAgents(); ags.ForEach(ag => sp.AddLinkedAgent(ag)); }
				)
			{ }

			/// <summary>
			/// Only a single theme link is offered, with the same first-or-null setter.
			/// </summary>
			internal LinkedContextOps(Eldevia.LogosLink.CorpusEngine.Topic to) : this(
				funcGetThemes: () => to.LinkedTheme?.ToSingletonList() ?? new(),
				acSetThemes: (ths) => { to.LinkedTheme = ths.FirstOrDefault(); }
				)
			{ }

			/// <summary>
			/// Only agent links are offered, replaced by clearing and then adding.
			/// </summary>
			internal LinkedContextOps(Eldevia.LogosLink.CorpusEngine.Author au) : this(
				funcGetAgents: () => au.LinkedAgents,
				acSetAgents: (ags) => { au.ClearLinkedAgents(); ags.ForEach(ag => au.AddLinkedAgent(ag)); }
				)
			{ }

			/// <summary>
			/// Every delegate is optional and defaults to null, so a caller can name just the kinds
			/// it supports.
			/// </summary>
			internal LinkedContextOps(
				Func<IEnumerable<Theme>> funcGetThemes = null, Action<IEnumerable<Theme>> acSetThemes = null,
				Func<IEnumerable<Position>> funcGetPositions = null, Action<IEnumerable<Position>> acSetPositions = null,
				Func<IEnumerable<Agent>> funcGetAgents = null, Action<IEnumerable<Agent>> acSetAgents = null)
			{
				GetThemes = funcGetThemes;
				SetThemes = acSetThemes;
				GetPositions = funcGetPositions;
				SetPositions = acSetPositions;
				GetAgents = funcGetAgents;
				SetAgents = acSetAgents;
			}

			#endregion

			#region Properties

			internal Func<IEnumerable<Theme>> GetThemes { get; }
			internal Action<IEnumerable<Theme>> SetThemes { get; }
			internal Func<IEnumerable<Position>> GetPositions { get; }
			internal Action<IEnumerable<Position>> SetPositions { get; }
			internal Func<IEnumerable<Agent>> GetAgents { get; }
			internal Action<IEnumerable<Agent>> SetAgents { get; }

			#endregion
		}

		#endregion
	}
}
