/*
 * A combo box over an option list's items, ordered by UiUtils.SortItems and labelled by name, with
 * typed access to the chosen item.
 */
using System.ComponentModel;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Controls
{
    public class OptionListComboBox : EntityComboBox
    {
        public OptionListComboBox()
        {
        }


        internal void SetUp(OptionList opl)
        {
            base.SetUp(
                UiUtils.SortItems(opl.Items).Cast<OptionItem>(),
                opi => opi.Name);
        }


        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal OptionItem? SelectedOptionItem
        {
            // The cast holds because SetUp fills the box only with option items; null means
            // nothing is selected.
            get => (OptionItem?)base.SelectedEntity;
            set => base.SelectedEntity = value;
        }
    }
}
