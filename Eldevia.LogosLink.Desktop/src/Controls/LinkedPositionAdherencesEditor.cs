/*
 * Declares the adherence editor control, ties it to its custom designer, and defines a record that
 * reads and replaces the linked position adherences of entities, propositions or response parts
 * through one getter and one setter delegate. The editor and its dialog work only with those
 * delegates, so they never depend on the element kind. Two small enums sit alongside.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Controls
{
    [Designer(typeof(LinkedPositionAdherencesEditorDesigner))]
    public partial class LinkedPositionAdherencesEditor : UserControl
    {
        public LinkedPositionAdherencesEditor()
        {
            // Builds the text box, tool strip and edit button that SetUp and ShowData later use,
            // so it must run before either.
            InitializeComponent();
        }


        /// <summary>
        /// Each element constructor captures one element and passes the delegate constructor a
        /// getter for its LinkedPositionAdherences and a replacing setter.
        /// </summary>
        internal record LinkedContextOps
        {
            private readonly Func<IEnumerable<Adherence>> funcGetPositionAdherences;
            private readonly Action<IEnumerable<Adherence>> acSetPositionAdherences;

            internal LinkedContextOps(Entity en) : this(
                funcGetPositionAdherences: () => en.LinkedPositionAdherences,
                acSetPositionAdherences: ads =>
                {
                    // The old links are cleared before each adherence's position and degree are
                    // added, so the passed list replaces the old one rather than extending it; an
                    // empty list leaves none.
                    en.ClearLinkedPositionAdherences();
                    ads.ForEach(ad => en.AddLinkedPositionAdherence(ad.Position, ad.Degree));
                })
            { }

            internal LinkedContextOps(Proposition prop) : this(
                funcGetPositionAdherences: () => prop.LinkedPositionAdherences,
                acSetPositionAdherences: ads =>
                {
                    prop.ClearLinkedPositionAdherences();
                    ads.ForEach(ad => prop.AddLinkedPositionAdherence(ad.Position, ad.Degree));
                })
            { }



            internal LinkedContextOps(AgencyEngine.ResponsePart rep) : this(
                funcGetPositionAdherences: () => rep.LinkedPositionAdherences,
                acSetPositionAdherences: ads =>
                {
                    rep.ClearLinkedPositionAdherences();
                    ads.ForEach(ad => rep.AddLinkedPositionAdherence(ad.Position, ad.Degree));
                })
            { }

            internal LinkedContextOps(
                Func<IEnumerable<Adherence>> funcGetPositionAdherences,
                Action<IEnumerable<Adherence>> acSetPositionAdherences)
            {
                this.funcGetPositionAdherences = funcGetPositionAdherences;
                this.acSetPositionAdherences = acSetPositionAdherences;
            }


            /// <summary>
            /// Returns the delegate itself, so each call re-reads the element's current adherences.
            /// </summary>
            internal Func<IEnumerable<Adherence>> GetPositionAdherences { get => funcGetPositionAdherences; }

            internal Action<IEnumerable<Adherence>> SetPositionAdherences { get => acSetPositionAdherences; }

        }


        internal enum ElementMode
        {
            Unknown, Themes, Positions, Agents
        }

        public enum EnableMode
        {
            None, Single, Multiple
        }
    }
}
