/*
 * Shows a stored route-search result without editing: SetUp hands the result's model to the base
 * page, keeps the result in m_frr and fills the controls through ShowData. ShowData writes the
 * source and target element texts, the hop limit and the search time, then rebuilds the route list
 * with one row per route, holding the route in the row's Tag. The two link boxes activate the
 * source or target element in the model through Facade. ReloadData simply runs SetUp again with
 * the stored result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal
    partial class UctlFindRoutesResults : UctlPageBase
    {
        /// <summary>
        /// Set only by SetUp; ShowData, the properties and both link handlers read it, so they
        /// expect SetUp to have run first.
        /// </summary>
        protected FindRoutesResults m_frr;

        public UctlFindRoutesResults()
        {
            InitializeComponent();

            tstsepOne.Visible = false; // End of CTOR (don't support editing).
            tstbuDelete.Visible = false; // End of CTOR (don't support editing).
        }

        internal
        void SetUp(FindRoutesResults frr)
        {
            // The base page is set up with the result's model before the result is stored and
            // shown.
            base.SetUp(frr.ModelAbstract);

            this.m_frr = (FindRoutesResults) frr;

            ShowData();
        }

        protected internal
        FindRoutesResults FoundRouteResults
        {
            get
            {
                return (m_frr);
            }
        }

        protected internal override
        object EditedEntity
        {
            get
            {
                return (FoundRouteResults);
            }
        } // EditedEntity

        protected override
        string HelpTag
        {
            get
            {
                return ("FindRoutesResults");
            } // Get
        } // HelpTag

        protected internal override
        void ReloadData()
        {
            // Reloading repeats the full SetUp with the same result, so the base page is reset and
            // the list rebuilt.
            SetUp(m_frr);
        } // ReloadData

        protected internal override
        void ShowData()
        {
            lktxSourceModelElement.TextBox.Text = m_frr.SourceModelElement.AsText;
            lktxSourceModelElement.CanUseLinkButton = true;

            lktxTargetModelElement.TextBox.Text = m_frr.TargetModelElement.AsText;
            lktxTargetModelElement.CanUseLinkButton = true;

            laMaxHops.Text = m_frr.MaxHopCount.ToString();

            // The F format gives the current culture's full date and long time pattern.
            laSearchInfo.Text = String.Format("Route search performed on {0:F}.", m_frr.SearchTime);

            // Clearing first stops rows from piling up when ShowData runs again on reload.
            lvRoutes.Items.Clear();

            foreach (FoundRoute fr in m_frr.RoutesAbstract)
            {
                ListViewItem lvi = lvRoutes.Items.Add(UIHelpers.GetModelElementAsFullText(fr.StartModelElement));
                // Hops with texts A, B and C give "A > B > C"; a route with no hops gets an empty
                // cell.
                lvi.SubItems.Add(String.Join(" > ", fr.HopsAbstract.Select(h => h.AsText)));
                // The Tag lets GetSelectedFoundRoute map a selected row back to its route.
                lvi.Tag = fr;
            }

            laRouteCount.Text = UIHelpers.GetCountAsText(lvRoutes.Items.Count, "route", "routes");
        } // ShowData

        FoundRoute GetSelectedFoundRoute()
        {
            // Returns null when nothing is selected; with several rows selected only the first is
            // used.
            if (lvRoutes.SelectedItems.Count == 0) return (null);
            FoundRoute frSel = (lvRoutes.SelectedItems[0].Tag as FoundRoute);
            return (frSel);
        } // GetSelectedFoundRoute

        void lktxSourceModelElement_LinkClick(object sender, EventArgs e)
        {
            Facade.ActivateModel(Model, m_frr.SourceModelElement);
        } // lktxSourceModelElement_LinkClick

        void lktxTargetModelElement_LinkClick(object sender, EventArgs e)
        {
            Facade.ActivateModel(Model, m_frr.TargetModelElement);
        } // lktxTargetModelElement_LinkClick
    }
}
