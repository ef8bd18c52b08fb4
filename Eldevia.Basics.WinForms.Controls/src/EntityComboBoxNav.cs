using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms.Design;

namespace Eldevia.Basics.WinForms.Controls
{

	// The designer for the entity combo box with navigation
	internal class EntityComboBoxNavDesigner:ControlDesigner
	{
		/// <summary>
		/// Only horizontal resizing and moving are offered in the designer, so the height stays
		/// fixed.
		/// </summary>
		public override SelectionRules SelectionRules => SelectionRules.Visible|SelectionRules.LeftSizeable|SelectionRules.RightSizeable|SelectionRules.Moveable;


		public override System.Collections.IList SnapLines {
			get {
				var sll=base.SnapLines;
				sll.Add(new SnapLine(SnapLineType.Baseline,15));
				return sll;
			}
		}
	}

	/// <summary>An entity combo box with a navigation button.</summary>
	[Description("An entity combo box with a navigation button.")]
	[Designer(typeof(EntityComboBoxNavDesigner))]
	[DefaultEvent("SelectedIndexChanged")]
	[DefaultProperty("SelectedEntity")]
	[ToolboxItem(true)]
	public partial class EntityComboBoxNav:UserControl
	{
		private const bool km_bDefaultUseNone=false;				// The default UseNone
		private const string km_strDefaultNoneText="(none)";		// The default NoneText
		private const bool km_bDefaultReadOnly=false;				// The default ReadOnly (combo)


		/// <summary>Instantiates a new EntityComboBoxNav control.</summary>
		public EntityComboBoxNav() {
			// Must run first: ReadOnly and ShowData both reach into ecbMain and tsbuNav, which
			// exist only after this call.
			InitializeComponent();

			ReadOnly=km_bDefaultReadOnly;
			// Brings the navigation button in line with the initial selection.
			ShowData();
		}

		/// <summary>Indicates that navigation has been requested.</summary>
		[Description("Indicates that navigation has been requested.")]
		[Browsable(true)]
		public event EventHandler NavRequested;

		/// <summary>Indicates that the selected index in the combo box has changed.</summary>
		[Description("Indicates that the selected index in the combo box has changed.")]
		[Browsable(true)]
		public event EventHandler SelectedIndexChanged;



		/// <summary>Gets or sets whether the combo box should use a special 'none' item, meaning null.</summary>
		[Description("Gets or sets whether the combo box should use a special 'none' item, meaning null.")]
		[Browsable(true)]
		[DefaultValue(km_bDefaultUseNone)]
		public bool UseNone {
			// No local state; the value lives only in the inner combo box.
			get => ecbMain.UseNone; set => ecbMain.UseNone=value; }


		/// <summary>Gets or sets the text to display for the 'none' item.</summary>
		[Description("Gets or sets the text to display for the 'none' item.")]
		[Browsable(true)]
		[DefaultValue(km_strDefaultNoneText)]
		public string NoneText {
			get => ecbMain.NoneText; set => ecbMain.NoneText=value; }


		/// <summary>Gets or sets whether the combo box is read-only.</summary>
		[Description("Gets or sets whether the combo box is read-only.")]
		[Browsable(true)]
		[DefaultValue(km_bDefaultReadOnly)]
		public bool ReadOnly {
			get => ecbMain.ReadOnly;
			set {
				ecbMain.ReadOnly=value;
				// Re-syncs the navigation button after the inner combo box has changed.
				RefreshUI();
			} }

		/// <summary>Gets or sets the selected entity in the combo box.</summary>
		/// <remarks>DesignMode always assumes no value set.</remarks>
		[Description("Gets or sets the selected entity in the combo box.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]	// Do not save the selected entity, as we probably will not be able to cast it back later
		public object SelectedEntity {
			// Forwarded to the inner combo box; the navigation button is refreshed through its
			// SelectedIndexChanged event.
			get => ecbMain.SelectedEntity; set => ecbMain.SelectedEntity=value; }


		/// <summary>Gets the text of the selected entity in the combo box.</summary>
		[Description("Gets the text of the selected entity in the combo box.")]
		[Browsable(false)]
		public string SelectedEntityText => ecbMain.SelectedEntityText;



		/// <summary>Sets up the control with the given entities and display function.</summary>
		/// <param name="entities">The collection of entities to display.</param>
		/// <param name="funcDisplay">A function that takes an entity and returns its display string.</param>
		public void SetUp(IEnumerable<object>entities,Func<object,string>funcDisplay) {
			ecbMain.SetUp(entities,funcDisplay);
		}

		/// <summary>Sets up the control with the given entities and display function.</summary>
		/// <param name="entities">The collection of entities to display.</param>
		/// <param name="funcDisplay">A function that takes an entity and returns its display string.</param>
		public void SetUp<T>(IEnumerable<T>entities,Func<T,string>funcDisplay) {
			ecbMain.SetUp(entities,funcDisplay);
		}



		


		/// <summary>Shows the data on UI and refreshes UI.</summary>
		protected void ShowData() {
			RefreshUI();
		}


		/// <summary>Refreshes the UI.</summary>
		protected void RefreshUI() {
			// The button is enabled only when an entity is selected, so a null selection (the
			// 'none' item or nothing chosen) disables it and clears the tooltip.
			tsbuNav.Enabled=ecbMain.SelectedEntity!=null;
			if(tsbuNav.Enabled)
				tsbuNav.ToolTipText="Go to "+ecbMain.SelectedEntityText;
			else
				tsbuNav.ToolTipText=null;
		}




		/// <summary>Handles the control's SelectedIndexChanged event.</summary>
		private void ecbMain_SelectedIndexChanged(object sender,EventArgs e) {
			// Refreshes the button before raising the event so handlers see it in its new state;
			// the sender passed on is this control, not the inner combo box.
			RefreshUI();
			SelectedIndexChanged?.Invoke(this,e);
		}

		/// <summary>Handles the control's Click event on tsbuNav.</summary>
		private void tsbuNav_Click(object sender,EventArgs e) {
			// Carries no entity; handlers read SelectedEntity, which is non-null because the
			// button is disabled otherwise.
			NavRequested?.Invoke(this,EventArgs.Empty);
		}
	}
}
