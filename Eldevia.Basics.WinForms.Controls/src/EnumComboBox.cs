using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Basics.WinForms.Controls
{

	/// <summary>A combo box that displays enum types.</summary>
	[Description("A combo box that displays enum types.")]
	[DefaultEvent("SelectedIndexChanged")]
	[DefaultProperty("SelectedEnumItem")]
	[ToolboxItem(true)]
	public class EnumComboBox:ComboBox
	{
		private const bool km_bDefaultUseNone=false;				// The default UseNone
		private const string km_strDefaultNoneText="(none)";		// The default NoneText
		private const bool km_bDefaultReadOnly=false;				// The default ReadOnly


		/// <summary>Instantiates a new EnumComboBox control.</summary>
		public EnumComboBox():base() {
			// The two maps are kept in step. Display texts and enum values must both be unique, or
			// Add throws during SetUp.
			m_dicTextToEnum=new Dictionary<string,Enum>();
			m_dicEnumToText=new Dictionary<Enum,string>();

			// List-only style, so SelectedItem is always one of the display strings that the
			// getter casts back.
			DropDownStyle=ComboBoxStyle.DropDownList;

			UseNone=km_bDefaultUseNone;
			NoneText=km_strDefaultNoneText;
			ReadOnly=km_bDefaultReadOnly;
			// Empty means no previous selection to restore in read-only mode.
			m_strLastSelected=string.Empty;
			m_bIsChangingProgrammatically=false;

			// Applies the initial background colour.
			RefreshUI();
		}

		/// <summary>Gets or sets whether the combo box should use a special 'none' item, meaning null.</summary>
		[Description("Gets or sets whether the combo box should use a special 'none' item, meaning null.")]
		[Browsable(true)]
		[DefaultValue(km_bDefaultUseNone)]
		public bool UseNone { get; set; }

		/// <summary>Gets or sets the text to display for the 'none' item.</summary>
		[Description("Gets or sets the text to display for the 'none' item.")]
		[Browsable(true)]
		[DefaultValue(km_strDefaultNoneText)]
		public string NoneText { get; set; }

		/// <summary>Hides ComboBox.Sorted, whose own sorting would move the 'none' item away from index 0; SetUp sorts the texts itself.</summary>
		[Description("Gets or sets whether the enum texts are sorted.")]
		[Browsable(true)]
		[DefaultValue(false)]
		public new bool Sorted { get; set; }

		bool m_bReadOnly;
		/// <summary>Gets or sets whether the combo box is read-only.</summary>
		[Description("Gets or sets whether the combo box is read-only.")]
		[Browsable(true)]
		[DefaultValue(km_bDefaultReadOnly)]
		public bool ReadOnly {
			get => m_bReadOnly;
			set {
				m_bReadOnly=value;
				// Read-only does not disable the control; it only greys the background and reverts
				// user changes in OnSelectedIndexChanged.
				RefreshUI();
			}
		}


		/// <summary>Gets or sets the selected enum item in the combo box.</summary>
		/// <remarks>DesignMode always assumes no value set.</remarks>
		[Description("Gets or sets the selected enum item in the combo box.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]	// Do not save the selected enum, as we probably will not be able to cast it back later
		public Enum SelectedEnumItem {
			get {
				if(DesignMode) return null;
				// Index 0 is the 'none' entry only if UseNone was already true when SetUp ran, so
				// UseNone must be set before SetUp.
				if(UseNone&&SelectedIndex==0) return null;
				if(SelectedItem==null) return null;
				return m_dicTextToEnum[(string)SelectedItem];
			}
			set {
				// The flag stops OnSelectedIndexChanged from reverting this change, so code can
				// set the selection even while ReadOnly.
				m_bIsChangingProgrammatically=true;
				if(DesignMode) SelectedIndex=-1;
				else if(value==null) {
					if(UseNone) SelectedIndex=0;
					else SelectedIndex=-1;
				} else
					SelectedItem=m_dicEnumToText[value];
				m_bIsChangingProgrammatically=false;
			}
		}



		


		
		/// <summary>A dictionary mapping combo box value strings to enum values.</summary>
		private readonly Dictionary<string,Enum> m_dicTextToEnum;

		/// <summary>A dictionary mapping enum values to combo box strings.</summary>
		private readonly Dictionary<Enum,string> m_dicEnumToText;





		#region SetUp

		/// <summary>Sets up the control with the given type of enum and display function.</summary>
		/// <param name="tyEnum">The enum type to display.</param>
		/// <param name="funcDisplay">A function that takes an enum value and returns its display string.</param>
		/// <param name="funcFilter">A function that takes an enum value and returns whether it should be displayed, or null to display all.</param>
		public void SetUp(Type tyEnum,Func<Enum,string>funcDisplay,Func<Enum,bool>funcFilter=null) {
			// Get the collection
			var es=System.Enum.GetValues(tyEnum).Cast<Enum>();
			SetUpImpl(es,funcDisplay,funcFilter);
		}


		/// <summary>Sets up the control with the given type of enum and display function.</summary>
		/// <param name="funcDisplay">A function that takes an enum value and returns its display string.</param>
		/// <param name="funcFilter">A function that takes an enum value and returns whether it should be displayed, or null to display all.</param>
		public void SetUp<T>(Func<Enum,string>funcDisplay,Func<Enum,bool>funcFilter=null) where T:Enum {
			// Get the collection
			var es=System.Enum.GetValues(typeof(T)).Cast<Enum>();
			SetUpImpl(es,funcDisplay,funcFilter);
		}


		/// <summary>Sets up the control with the given type of enum and display function.</summary>
		/// <param name="funcDisplay">A function that takes an enum value and returns its display string.</param>
		/// <param name="funcFilter">A function that takes an enum value and returns whether it should be displayed, or null to display all.</param>
		public void SetUp<T>(BetterEnumType<T>bet,Func<BetterEnumItem<T>,bool>funcFilter=null) where T:Enum {
			// Get the collection
			var eis=bet.AllItems.ToArray();
			// The filter runs over the materialized array.
			var eisf=funcFilter==null
				?(IEnumerable<BetterEnumItem<T>>)eis
				:eis.Where(e=>funcFilter(e));

			m_dicTextToEnum.Clear();
			m_dicEnumToText.Clear();
			foreach(var e in eisf) {
				// IndentedText is the display string; two items with the same text make Add throw.
				var strDisplay=e.IndentedText;
				m_dicTextToEnum.Add(strDisplay,e.Value);
				m_dicEnumToText.Add(e.Value,strDisplay);
			}
			var Items=m_dicTextToEnum.Keys.ToList();
			if(UseNone)
				Items.Insert(0,NoneText);

			BeginUpdate();
			base.Items.Clear();
			foreach(var Item in Items)
				base.Items.Add(Item);
			EndUpdate();

			if(Items.Count>0) {
				m_bIsChangingProgrammatically=true;
				// Set under the flag so the read-only revert is skipped and this item is recorded
				// as the last selection. With UseNone, this selects the 'none' entry.
				SelectedIndex=0;
				m_bIsChangingProgrammatically=false;
			}
		}


		
		/// <summary>Implementation of SetUp.</summary>
		/// <param name="es">The collection of enum items to display.</param>
		/// <param name="funcDisplay">A function that takes an enum value and returns its display string.</param>
		/// <param name="funcFilter">A function that takes an enum value and returns whether it should be displayed, or null to display all.</param>
		private void SetUpImpl(IEnumerable<Enum>es,Func<Enum,string>funcDisplay,Func<Enum,bool>funcFilter) {
			// Apply the filter function if necessary
			if(funcFilter!=null)
				es=es.Where(e=>funcFilter(e));

			// Apply the display function, saving the values in the dictionaries
			m_dicTextToEnum.Clear();
			m_dicEnumToText.Clear();
			foreach(var e in es) {
				var strDisplay=funcDisplay(e);
				m_dicTextToEnum.Add(strDisplay,e);
				m_dicEnumToText.Add(e,strDisplay);
			}
			var Items=m_dicTextToEnum.Keys.ToList();
			if(UseNone)
				Items.Insert(0,NoneText);

			// Sort the list if necessary
			if(Sorted) {
				// Entries that are not enum texts, i.e. the 'none' entry, sort on "" and so stay
				// first. For example, with "(none)", "Beta" and "Alpha", the order becomes
				// "(none)", "Alpha", "Beta". OrderBy is stable.
				Items=(from str in Items
						orderby (m_dicTextToEnum.ContainsKey(str)?str:"")		// This will order according to internal structure (the data feeding this will have the structure ordered already, such that sorting will respect it)
						select str).ToList();
			}

			BeginUpdate();
			base.Items.Clear();
			foreach(var Item in Items)
				base.Items.Add(Item);
			EndUpdate();

			if(Items.Count>0) {
				m_bIsChangingProgrammatically=true;
				// Same as in the other SetUp: selects the first entry without triggering the
				// read-only revert.
				SelectedIndex=0;
				m_bIsChangingProgrammatically=false;
			}
		}
		#endregion








		#region IO

		/// <summary>Validates combo box with regard to selection.</summary>
		/// <param name="strName">The name of the combo box for the purpose of display.</param>
		/// <param name="bAllowNoSelection">Whether it is allowed not to select any element in the combo box.</param>
		/// <returns>True if validation successful, false otherwise.</returns>
		public bool ValidateEnumComboBox(string strName,bool bAllowNoSelection) {
			if(!bAllowNoSelection)
				if(SelectedIndex==-1||SelectedEnumItem==null) {
					CommonDialogs.ShowDlgExclamation("Validation","Please select a value for "+strName+".");
					// Moves focus to the combo box so the user can correct the selection right
					// away.
					Focus();
					return false;
				}
			return true;
		}


		/// <summary>Refreshes the UI.</summary>
		private void RefreshUI() {
			// Control colour when read-only, Window colour otherwise.
			BackColor=(ReadOnly?SystemColors.Control:SystemColors.Window);
		}
		#endregion




		
		/// <summary>Handles the SelectedIndexChanged event of the base combo box (read-only handling).</summary>
		protected override void OnSelectedIndexChanged(EventArgs e) {
			// 'm_bIsChangingProgrammatically' can be set only programmatically, so if it is false, it means that the changes happened in response to user's action
			base.OnSelectedIndexChanged(e);
			// A user change in read-only mode is undone by reselecting the last item. Subscribers
			// see both the user's change and the revert. The nested call reselects the same item,
			// so it does not recurse further.
			if(!m_bIsChangingProgrammatically&&ReadOnly) SelectedIndex=Items.IndexOf(m_strLastSelected);
			else m_strLastSelected=base.SelectedItem==null?string.Empty:(string)SelectedItem;
		}

		/// <summary>
		/// The display string of the last accepted selection, or empty when nothing was selected.
		/// </summary>
		private string m_strLastSelected;
		private bool m_bIsChangingProgrammatically;
	}
}
