using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.Desktop.Controls {
    /// <summary>
    /// Editing component for a BDIX type; basically a specialised <see cref="MultiEnumPicker"/>.
    /// </summary>
    public class BdiPicker : MultiEnumPicker {
        //--- internals
        //---   initialisation
        internal void SetUp() {
            //--- set up control
            base.SetUp<MentalStateType>(mst => {
                //--- default
                return BetterEnums.MentalStateTypeEnum.AllItems[mst].Text; });

            //--- set default value
            base.SetFlagsComboEnumSelection(default(MentalStateType));
        }

        //--- interface
        internal IEnumerable<MentalStateType> SelectedValues {
            get {
                //--- get flags to exhaust
                MentalStateType mstSrc = base.GetFlagsComboEnumSelection<MentalStateType>();

                //--- iterate all enum flags, generating list here
                List<MentalStateType> lstResult = new List<MentalStateType>();
                // HasFlag is true for a member whose value is zero, and for a combined member
                // whose bits are all set, so such members are listed too.
                foreach(MentalStateType mstThis in Enum.GetValues<MentalStateType>()) {
                    //--- is this one present in source flags?
                    if(mstSrc.HasFlag(mstThis)) {
                        //--- yes: append it to list
                        lstResult.Add(mstThis);
                    }
                }

                // A new list on every read, in the enum's ascending numeric order.
                return lstResult;
            }
        }

        //--- implementation
        protected override void OnEditValueChanged() {
            //--- call base
            base.OnEditValueChanged();

            //--- if selection equals default, show "(no filter)", else let it untouched
            if(!this.SelectedValues.Any()) {
                // An empty selection is the default value; only then is the text overridden, and
                // any other selection keeps the picker's own text.
                this.Text = "(no filter)";
            }
        }
    }
}
