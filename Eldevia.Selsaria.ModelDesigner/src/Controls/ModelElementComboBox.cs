/*
 * A drop-down list of ModelElements whose visible text comes from a caller-supplied function, with
 * an optional "(none)" entry at index 0 that stands for null. SetUp stores the elements and the
 * text function, then LoadCombo rebuilds the items together with a dictionary from item index to
 * element. ReadOnly is enforced by putting any index change back to the last accepted index. Every
 * index change raises SelectedModelElementChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
    internal class ModelElementComboBox : ComboBox
    {
        private bool m_bUseNone;
        private bool m_bReadOnly;
        /// <summary>
        /// Keys are the indexes Items.Add returned; the "(none)" entry at index 0 has no key.
        /// </summary>
        private Dictionary<int, ModelElement> m_dicContents;
        private Func<ModelElement, string> m_funGetText;
        /// <summary>
        /// The last index accepted while not read-only, which read-only mode restores; it starts at
        /// 0.
        /// </summary>
        private int m_iSelectedIndex;
        private IContainer components;

        public ModelElementComboBox()
        {
            InitializeComponent();

            m_dicContents = new Dictionary<int, ModelElement>();
            DropDownStyle = ComboBoxStyle.DropDownList;
            m_bUseNone = false;
            m_bReadOnly = false;
        }

        /// <summary>
        /// ModelElements and the text function must both be stored before LoadCombo, because it
        /// calls the function once per element.
        /// </summary>
        public void SetUp(IEnumerable<ModelElement> mes, Func<ModelElement, string> funGetText)
        {
            ModelElements = mes;
            m_funGetText = funGetText;
            LoadCombo();
        }

        public event EventHandler SelectedModelElementChanged;

        [Description("Specifies whether a 'none' entry should be used in the drop-down list.")]
        [DefaultValue(false)]
        public bool UseNone
        {
            get
            {
                return m_bUseNone;
            }
            set
            {
                m_bUseNone = value;
                // The designer skips the reload. Setting UseNone before SetUp loads only "(none)",
                // because ModelElements is still null.
                if (!this.DesignMode)
                    LoadCombo();
            }
        }

        [Description("Get or set whether the combo box is read-only.")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return m_bReadOnly;
            }
            set
            {
                m_bReadOnly = value;
            }
        }

        public IEnumerable<ModelElement> ModelElements { get; private set; }

        public ModelElement SelectedModelElement
        {
            get
            {
                if (SelectedIndex == -1)
                    return null;

                // Index 0 is the "(none)" entry whenever UseNone is on.
                if (m_bUseNone == true && SelectedIndex == 0)
                    return null;

                // Example: UseNone on, elements A and B give items "(none)"=0, A=1, B=2, so
                // SelectedIndex 2 returns B.
                return m_dicContents[SelectedIndex];
            }
            set
            {
                // Null selects "(none)" when it exists, or clears the selection with -1 when it
                // does not.
                if (value == null)
                {
                    if (m_bUseNone == true)
                        SelectedIndex = 0;
                    else
                        SelectedIndex = -1;
                    return;
                }

                // An element not loaded by the last LoadCombo throws instead of leaving the
                // selection unchanged.
                if (m_dicContents.ContainsValue(value) == false)
                    throw new ArgumentException("The provided value is not in the list.");

                // Finds the index by a linear scan over the dictionary.
                SelectedIndex = m_dicContents.First(kvp => kvp.Value == value).Key;
            }
        }

        private void LoadCombo()
        {
            Items.Clear();
            m_dicContents.Clear();

            // Adding "(none)" first gives it index 0 and moves the elements to indexes 1 through
            // n.
            if (m_bUseNone == true)
                Items.Add("(none)");

            if (ModelElements != null)
            {
                foreach (ModelElement me in ModelElements)
                {
                    int key = Items.Add(m_funGetText(me));
                    m_dicContents.Add(key, me);
                }
            }

            // Selects the first item, either "(none)" or the first element, which runs
            // OnSelectedIndexChanged.
            if (Items.Count > 0)
                SelectedIndex = 0;
        }

        protected void RaiseSelectedModelElementChanged()
        {
            SelectedModelElementChanged?.Invoke(this, new EventArgs());
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Putting SelectedIndex back re-enters this method once. This also reverts selections
            // made by code, including the one in LoadCombo.
            if (m_bReadOnly == true)
                SelectedIndex = m_iSelectedIndex;
            else
                m_iSelectedIndex = SelectedIndex;

            RaiseSelectedModelElementChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
