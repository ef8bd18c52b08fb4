using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Places the rows of the dialogs and pages whose designer code is written by hand: a label in
    /// the left column and its field in the right one, one row under the other.
    /// </summary>
    internal static class FormLayout
    {
        internal const int LabelLeft = 12;
        internal const int FieldLeft = 150;
        internal const int FieldWidth = 300;
        internal const int DialogWidth = FieldLeft + FieldWidth + 20;

        /// <summary>
        /// Adds a label (none when strLabel is null) and the field at row iTop, and moves iTop to
        /// the next row.
        /// </summary>
        internal static T AddRow<T>(Control ctlParent, string strLabel, T ctl, ref int iTop, int iHeight = 20) where T : Control
        {
            if (strLabel != null)
            {
                ctlParent.Controls.Add(new Label() { Text = strLabel, AutoSize = true, Location = new Point(LabelLeft, iTop + 3) });
            }
            ctl.Location = new Point(FieldLeft, iTop);
            ctl.Size = new Size(FieldWidth, iHeight);
            ctl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ctlParent.Controls.Add(ctl);
            iTop += iHeight + 6;
            return ctl;
        }

        /// <summary>
        /// A check box in the field column.
        /// </summary>
        internal static CheckBox AddCheckBox(Control ctlParent, string strText, ref int iTop)
        {
            return AddRow(ctlParent, null, new CheckBox() { Text = strText }, ref iTop);
        }

        /// <summary>
        /// Gives a dialog its OK and Cancel buttons under the last row, and the fixed-dialog look
        /// of the other dialogs. buOk closes the dialog only when its click handler sets
        /// DialogResult; buCancel closes it at once. The help button and F1 call actHelp.
        /// </summary>
        internal static void FinishDialog(Form frm, string strTitle, Button buOk, Button buCancel, int iTop, Action actHelp)
        {
            iTop += 10;
            buOk.Text = "OK";
            buOk.Size = new Size(75, 23);
            buOk.Location = new Point(DialogWidth - 170, iTop);
            buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.Text = "Cancel";
            buCancel.Size = new Size(75, 23);
            buCancel.Location = new Point(DialogWidth - 90, iTop);
            buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buCancel.DialogResult = DialogResult.Cancel;
            frm.Controls.Add(buOk);
            frm.Controls.Add(buCancel);
            frm.AcceptButton = buOk;
            frm.CancelButton = buCancel;
            frm.AutoScaleMode = AutoScaleMode.Font;
            frm.ClientSize = new Size(DialogWidth, iTop + 35);
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.ShowIcon = false;
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Text = strTitle;
            frm.HelpButton = true;
            frm.HelpButtonClicked += delegate (object s, CancelEventArgs e) { actHelp(); };
            frm.HelpRequested += delegate (object s, HelpEventArgs e) { actHelp(); };
        }

        /// <summary>
        /// A list view with full-row selection and the given columns, filling the width.
        /// </summary>
        internal static ListView AddListView(Control ctlParent, ref int iTop, int iHeight, params string[] astrColumns)
        {
            var lv = new ListView() { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            foreach (var strColumn in astrColumns)
            {
                lv.Columns.Add(strColumn, 150);
            }
            lv.Location = new Point(LabelLeft, iTop);
            lv.Size = new Size(FieldLeft + FieldWidth - LabelLeft, iHeight);
            lv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ctlParent.Controls.Add(lv);
            iTop += iHeight + 6;
            return lv;
        }

        /// <summary>
        /// Makes a combo box of loaded models show each model as its AsText.
        /// </summary>
        internal static void ShowLoadedModelsAsText(ComboBox cb)
        {
            cb.FormattingEnabled = true;
            cb.Format += delegate (object s, ListControlConvertEventArgs e) {
                if (e.ListItem is LoadedModel lmo)
                    e.Value = lmo.AsText;
            };
        }

        /// <summary>
        /// Returns the selected item's tag, or null when nothing is selected.
        /// </summary>
        internal static T GetSelectedTag<T>(ListView lv) where T : class
        {
            return lv.SelectedItems.Count == 0 ? null : lv.SelectedItems[0].Tag as T;
        }
    }
}
