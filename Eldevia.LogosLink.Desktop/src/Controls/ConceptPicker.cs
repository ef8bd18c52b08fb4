using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Controls
{
    /// <summary>
    /// Control to select a LogosLink ontology Concept.
    /// </summary>
    public partial class ConceptPicker : UserControl
    {
        private LoadedOntology m_lon = null;
        private ConceptFilter m_conf = null;


        /// <summary>
        /// Builds the control.
        /// </summary>
        public ConceptPicker()
        {
            InitializeComponent();
            // The filter menu handlers read m_conf, which stays null until SetUp, so the button
            // stays disabled until then.
            tsddbuFilter.Enabled = false;
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="lon">Loaded ontology for which to pick a concept.</param>
        /// <param name="conf">Filter of elements to show in the control.</param>
        /// <param name="bUseNone"><see langword="true"/> to add value to select no concept; <see langword="false"/> otherwise.</param>
        /// <param name="conSelected">Initially selected concept, if any.</param>
        internal void SetUp(LoadedOntology lon, ConceptFilter conf, bool bUseNone, Concept conSelected)
        {
            m_lon = lon;
            m_conf = conf;
            // ApplyFilter reads m_lon and m_conf, so both must be assigned first. The initial
            // selection is passed in so it stays in the list even if the filter excludes it.
            itpkMain.SetUp(lon, bUseNone, this.ApplyFilter(conSelected), conSelected);
            tsddbuFilter.Enabled = true;
        }

        /// <summary>
        /// Sets up the control using the ontology of the given argumentation model.
        /// </summary>
        /// <param name="larm">Argumentation model loaded.</param>
        /// <param name="conf">Filter of elements to show in the control.</param>
        /// <param name="bUseNone"><see langword="true"/> to add value to select no concept; <see langword="false"/> otherwise.</param>
        /// <param name="conSelected">Initially selected concept, if any.</param>
        internal void SetUp(LoadedArgumentationModel larm, ConceptFilter conf, bool bUseNone, Concept conSelected)
        {
            this.SetUp(LoadedOntology.FromEmbedded(larm.ArgumentationModel.EmbeddedOntology, false), conf, bUseNone, conSelected);
        }

        /// <summary>
        /// Sets up the control using the ontology of the given corpus.
        /// </summary>
        /// <param name="lcor">Loaded corpus.</param>
        /// <param name="conf">Filter of elements to show in the control.</param>
        /// <param name="bUseNone"><see langword="true"/> to add value to select no concept; <see langword="false"/> otherwise.</param>
        /// <param name="conSelected">Initially selected concept, if any.</param>
        internal void SetUp(LoadedCorpus lcor, ConceptFilter conf, bool bUseNone, Concept conSelected)
        {
            this.SetUp(LoadedOntology.FromEmbedded(lcor.Corpus.EmbeddedOntology, false), conf, bUseNone, conSelected);
        }

        /// <summary>
        /// Sets up the control using the ontology of the given agency model.
        /// </summary>
        /// <param name="laym">Agency model loaded.</param>
        /// <param name="conf">Filter of elements to show in the control.</param>
        /// <param name="bUseNone"><see langword="true"/> to add value to select no concept; <see langword="false"/> otherwise.</param>
        /// <param name="conSelected">Initially selected concept, if any.</param>
        internal void SetUp(LoadedAgencyModel laym, ConceptFilter conf, bool bUseNone, Concept conSelected)
        {
            this.SetUp(LoadedOntology.FromEmbedded(laym.AgencyModel.EmbeddedOntology, false), conf, bUseNone, conSelected);
        }

        /// <summary>
        /// Event to indicate that the <see cref="SelectedConcept"/> attribute value has changed.
        /// </summary>
        internal event EventHandler SelectedConceptChanged;

        /// <summary>
        /// Concept selected, if any.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Concept SelectedConcept
        {
            // Items are only ever set from ApplyFilter, so the cast holds. With no selection the
            // getter returns null.
            get { return (Concept)itpkMain.SelectedItem; }
            set { itpkMain.SelectedItem = value; }
        }

        /// <summary>
        /// Enumerates the concepts currently displayed.
        /// </summary>
        internal IEnumerable<Concept> Items
        {
            get { return itpkMain.Items.Cast<Concept>(); }
        }

        /// <summary>
        /// Checks the validity of the content of the concept picker.
        /// </summary>
        /// <param name="strName">Name of the concept picker.</param>
        /// <param name="bAllowEmpty"><see langword="true"/> to allow the <see cref="SelectedConcept"/> to be <see langword="null"/>, <see langword="false"/> to invalidate a <see langword="null"/> <see cref="SelectedConcept"/>.</param>
        /// <returns><see langword="true"/> if the concept picker contents is valid, else <see langword="false"/>.</returns>
        internal bool ValidatePicker(string strName, bool bAllowEmpty = false)
        {
            return itpkMain.ValidatePicker(strName, bAllowEmpty);
        }

        /// <summary>
        /// Update the combobox selection using a unique string.
        /// </summary>
        /// <param name="strText">The string indicating which item have to be selected.</param>
        internal void SetSelectionFromText(string strText)
        {
            // A null strText is not accepted, because Length is read without a check. An empty
            // string clears the selection.
            if (strText.Length == 0)
            {
                itpkMain.SelectedItem = null;
                return;
            }
            
            // The first item matching the text wins. With no match the selection becomes null, so
            // the previous selection is never kept.
            Common.Item itToSelect = itpkMain.Items.FirstOrDefault(it => it.MatchesText(strText, false, false));
            itpkMain.SelectedItem = itToSelect;
        }


        /// <summary>
        /// Reloads the items from the matching kind lists.
        /// </summary>
        private void ReLoadItems()
        {
            // The current selection is read before the items are replaced, so it is kept even when
            // the new filter would exclude it.
            IEnumerable<Concept> ienConcepts = this.ApplyFilter(this.SelectedConcept);
            itpkMain.Items = ienConcepts;
        }

        /// <summary>
        /// Return the enumerable of concepts corresponding to the <see cref="m_conf"/> and the conSelected one eventually.
        /// </summary>
        /// <returns>The enumerable of concepts to be displayed.</returns>
        /// <remarks>Called by <c>ReLoadItems</c> and <c>SetUp</c>.</remarks>
        private IEnumerable<Concept> ApplyFilter(Concept conSelected)
        {
            // Filter table, starting from all concepts. With types and instances both shown, only
            // Entity is kept unless non-entities are shown. With types only, Category is kept,
            // plus Feature with non-entities. With instances only, Atom is kept, plus Facet with
            // non-entities. With neither, the list is empty. Example: types off, instances on,
            // non-entities off shows only Atom.
            IEnumerable<Concept> ienConcepts = m_lon.Ontology.Concepts;

            if (m_conf.ShowTypes)
            {
                if (m_conf.ShowInstances)
                {
                    if (! m_conf.ShowNonEntities)
                        ienConcepts = ienConcepts.OfType<Entity>();
                }
                else if (m_conf.ShowNonEntities)
                    ienConcepts = ienConcepts.Where(one => (one is Category) || (one is Feature));
                else
                    ienConcepts = ienConcepts.OfType<Category>();
            }
            else if (m_conf.ShowInstances)
            {
                if (m_conf.ShowNonEntities)
                    ienConcepts = ienConcepts.Where(one => (one is Atom) || (one is Facet));
                else
                    ienConcepts = ienConcepts.OfType<Atom>();
            }
            else
                ienConcepts = new Concept[] { };

            // A selected concept outside the filter is appended last, so the current value stays
            // selectable. ToList materializes the lazy query before the append.
            if ( (conSelected != null) && (! ienConcepts.Contains(conSelected)) )
            {
                List<Concept> lcon = ienConcepts.ToList();
                lcon.Add(conSelected);
                ienConcepts = lcon;
            }

            return ienConcepts;
        }

        /// <summary>
        /// Event handler invoked when the filter menu is opening,
        /// to update item selected state from the corresponding m_conf Boolean values.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void tsddbuFilter_DropDownOpening(object sender, EventArgs e)
        {
            // Check states are not stored in the menu. They are refreshed from m_conf on every
            // opening, so the menu always shows the filter in use.
            miShowTypes.Checked = m_conf.ShowTypes;
            miShowInstances.Checked = m_conf.ShowInstances;
            miShowNonEntities.Checked = m_conf.ShowNonEntities;
        }

        /// <summary>
        /// Event handler invoked when the show types menu item value changes,
        /// to update the m_conf Boolean value and reload the items accordingly.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void miShowTypes_Click(object sender, EventArgs e)
        {
            // With CheckOnClick, Checked is already toggled when Click fires, so this reads the
            // new state. The write goes into the ConceptFilter passed to SetUp, so its owner sees
            // the change.
            m_conf.ShowTypes = miShowTypes.Checked;
            this.ReLoadItems();
        }

        /// <summary>
        /// Event handler invoked when the show instances menu item value changes,
        /// to update the m_conf Boolean value and reload the items accordingly.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void miShowInstances_Click(object sender, EventArgs e)
        {
            m_conf.ShowInstances = miShowInstances.Checked;
            this.ReLoadItems();
        }

        /// <summary>
        /// Event handler invoked when the show non-entities menu item value changes,
        /// to update the m_conf Boolean value and reload the items accordingly.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void miShowNonEntities_Click(object sender, EventArgs e)
        {
            m_conf.ShowNonEntities = miShowNonEntities.Checked;
            this.ReLoadItems();
        }


        private void itpkMain_EditValueChanged(object sender, EventArgs e)
        {
            // No details are carried; listeners read SelectedConcept.
            this.SelectedConceptChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
