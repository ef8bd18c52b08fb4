/*
 * Lists entities in a drop-down-only combo box by their display texts, with two dictionaries
 * mapping each text to its entity and back. SetUp fills the maps and the item list, optionally
 * adding a none item at index 0 that stands for null. SelectedEntity then translates between the
 * selected text and its entity. When ReadOnly is on, OnSelectedIndexChanged reverts any user pick
 * to the last remembered text, and a flag marks programmatic selections so they are remembered
 * instead of reverted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.Basics.WinForms.Controls
{
    [Description("A combo box that displays entities.")]
    [DefaultEvent(nameof(SelectedIndexChanged))]
    [DefaultProperty(nameof(SelectedEntity))]
    [ToolboxItem(true)]
    public class EntityComboBox : ComboBox
    {
        private const bool km_bDefaultUseNone = false;
        private const string km_strDefaultNoneText = "(none)";
        private const bool km_bDefaultReadOnly = false;
        /// <summary>
        /// Keyed by display text, so two entities with the same text, or a null text, make SetUp
        /// throw. The none text is not added here.
        /// </summary>
        private readonly Dictionary<string, object> m_dicTextToEntity;
        /// <summary>
        /// Keyed by entity under its default equality, so duplicate or null entities make SetUp
        /// throw.
        /// </summary>
        private readonly Dictionary<object, string> m_dicEntityToText;
        /// <summary>
        /// Text of the last accepted selection, or empty when nothing was selected; ReadOnly
        /// reverts to it.
        /// </summary>
        private string m_strLastSelected;
        /// <summary>
        /// True while code sets the selection, so OnSelectedIndexChanged records that selection
        /// rather than reverting it.
        /// </summary>
        private bool m_bIsChangingProgrammatically;



        public EntityComboBox()
        {
            m_dicTextToEntity = new Dictionary<string, object>();
            m_dicEntityToText = new Dictionary<object, string>();
            DropDownStyle = ComboBoxStyle.DropDownList;
            UseNone = km_bDefaultUseNone;
            NoneText = km_strDefaultNoneText;
            ReadOnly = km_bDefaultReadOnly;
            m_strLastSelected = string.Empty;
            m_bIsChangingProgrammatically = false;
        }



        [Description("Gets or sets whether the combo box should use a special 'none' item, meaning null.")]
        [Browsable(true)]
        [DefaultValue(km_bDefaultUseNone)]
        public bool UseNone
        {
            get;
            set;
        }
        [Description("Gets or sets the text to display for the 'none' item.")]
        [Browsable(true)]
        [DefaultValue(km_strDefaultNoneText)]
        public string NoneText
        {
            get;
            set;
        }
        [Description("Gets or sets whether the combo box is read-only.")]
        [Browsable(true)]
        [DefaultValue(km_bDefaultReadOnly)]
        public bool ReadOnly
        {
            get;
            set;
        }
        /// <summary>
        /// Hides ComboBox.Sorted, whose own sorting would move the none item away from index 0.
        /// SetUp sorts the texts itself and keeps the none item first.
        /// </summary>
        [Description("Gets or sets whether the entity texts are sorted.")]
        [Browsable(true)]
        [DefaultValue(false)]
        public new bool Sorted
        {
            get;
            set;
        }
        [Description("Gets or sets the selected entity in the combo box.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedEntity
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                // With UseNone on, the first item is the none entry, which maps to null instead of
                // going through a dictionary lookup.
                if (UseNone && SelectedIndex == 0)
                {
                    return null;
                }
                if (SelectedItem == null)
                {
                    return null;
                }
                return m_dicTextToEntity[(string) SelectedItem];
            }
            set
            {
                m_bIsChangingProgrammatically = true;
                if (DesignMode)
                {
                    SelectedIndex = -1;
                }
                else if (value == null)
                {
                    if (UseNone)
                    {
                        SelectedIndex = 0;
                    }
                    else
                    {
                        SelectedIndex = -1;
                    }
                }
                else
                {
                    // An entity absent from the last SetUp throws KeyNotFoundException.
                    SelectedItem = m_dicEntityToText[value];
                }
                m_bIsChangingProgrammatically = false;
            }
        }
        [Description("Gets the text of the selected entity in the combo box.")]
        [Browsable(false)]
        public string SelectedEntityText
        {
            get
            {
                if (SelectedEntity != null)
                {
                    return m_dicEntityToText[SelectedEntity];
                }
                return string.Empty;
            }
        }



        public void SetUp(IEnumerable<object> entities, Func<object, string> funcDisplay)
        {
            SetUpImpl(entities, funcDisplay);
        }

        public void SetUp<T>(IEnumerable<T> entities, Func<T, string> funcDisplay)
        {
            // Wraps the typed display function in a cast, so both overloads share one
            // implementation.
            SetUpImpl(entities.Cast<object>(), ob => funcDisplay((T) ob));
        }

        private void SetUpImpl(IEnumerable<object> entities, Func<object, string> funcDisplay)
        {
            m_dicTextToEntity.Clear();
            m_dicEntityToText.Clear();
            foreach (object entity in entities)
            {
                string display = funcDisplay(entity);
                m_dicTextToEntity.Add(display, entity);
                m_dicEntityToText.Add(entity, display);
            }
            List<string> onlyEntities = m_dicTextToEntity.Keys.ToList();
            // UseNone, NoneText and Sorted shape the item list only when SetUp runs.
            if (UseNone)
            {
                onlyEntities.Insert(0, NoneText);
            }
            if (Sorted)
            {
                // The none item sorts under the key "", so it stays first, while entity texts sort
                // by themselves. For (none), Beta, Alpha the keys are "", Beta, Alpha, giving
                // (none), Alpha, Beta. An entity text of "" ties with it and, because OrderBy is
                // stable, stays after it.
                onlyEntities = onlyEntities.OrderBy(str => m_dicTextToEntity.ContainsKey(str) ? str : "")
                                           .ToList();
            }
            BeginUpdate();
            Items.Clear();
            foreach (string str in onlyEntities)
            {
                Items.Add(str);
            }
            EndUpdate();
            // Index 0, the none entry when UseNone is on, is selected under the flag. It therefore
            // becomes the remembered selection even in ReadOnly mode.
            if (onlyEntities.Count > 0)
            {
                m_bIsChangingProgrammatically = true;
                SelectedIndex = 0;
                m_bIsChangingProgrammatically = false;
            }
        }



        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // The revert runs after base has raised SelectedIndexChanged, so handlers see the
            // user's pick before it is undone. Setting SelectedIndex re-enters here with the
            // already selected index, so no further change occurs. An empty last selection is
            // not in the list and gives -1, which clears the user's pick.
            if (!m_bIsChangingProgrammatically && ReadOnly)
            {
                SelectedIndex = Items.IndexOf(m_strLastSelected);
            }
            else
            {
                // Records the text after a programmatic change or any change while not read-only;
                // a cleared selection is remembered as empty.
                m_strLastSelected = (SelectedItem == null ? string.Empty : (string) SelectedItem);
            }
        }
    }
}
