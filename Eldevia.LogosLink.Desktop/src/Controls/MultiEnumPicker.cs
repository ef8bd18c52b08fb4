/*
 * A checked combo box listing members of an enum, converting between the checked items and one
 * combined flags value.
 */
using DevExpress.XtraEditors;

namespace Eldevia.LogosLink.Desktop.Controls
{
    public class MultiEnumPicker : CheckedComboBoxEdit
    {
        public MultiEnumPicker()
        {
        }


        internal void SetUp<T>(Func<T, string> funcDisplay, Func<T, bool>? funcFilter = null) where T : Enum
        {
            IEnumerable<T> values = Enum.GetValues(typeof(T)).Cast<T>();
            if (funcFilter != null)
            {
                values = values.Where(e => funcFilter(e));
            }
            // Enums compare by their numeric value, so items appear in value order, not name
            // order.
            values = values.OrderBy(e => e);

            Properties.BeginUpdate();
            Properties.Items.Clear();
            foreach (T e in values)
            {
                Properties.Items.Add(e, funcDisplay(e));
            }
            Properties.EndUpdate();
        }


        internal T GetFlagsComboEnumSelection<T>() where T : Enum
        {
            // Checked values are unboxed as byte, so this expects an enum whose underlying type is
            // byte.
            IEnumerable<byte> selected = Properties.Items.GetCheckedValues().Cast<byte>();
            int org = 0;
            foreach (byte b in selected)
            {
                int i = b;
                // Adding acts like OR only while each checked member is a distinct single bit:
                // checking 1 and 4 gives 5, and checking nothing gives 0.
                org += i;
            }
            // Parsing the numeric string returns the value even when no single named member equals
            // it.
            return (T)Enum.Parse(typeof(T), org.ToString());
        }


        internal void SetFlagsComboEnumSelection<T>(T e) where T : Enum
        {
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem i in Properties.Items)
            {
                // HasFlag is true for a zero-valued member, so such an item is always checked.
                i.CheckState = e.HasFlag((T)i.Value) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
        }
    }
}
