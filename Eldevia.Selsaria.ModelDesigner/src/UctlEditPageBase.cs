/*
 * Builds property pages from a list of field declarations. A subclass calls the Add methods in its
 * constructor. Each one lays out a control at m_iTop, hooks its save handler to the reflected
 * property of the edited element, and appends a show action to m_actsShow. SetUpElement then
 * stores the element and calls ShowData, which runs every action in the order the fields were
 * added. All fields turn read-only or disabled while the model is sealed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Common ground of the UctlEdit pages of model elements whose designer code is written by
    /// hand. Each field is bound to a property of the edited element by name: ShowData shows it,
    /// and the field saves it through the MaySaveProperty_ methods of the base page (text boxes
    /// when they are validated, check boxes when they change).
    /// </summary>
    internal class UctlEditPageBase : UctlModelElement
    {
        /// <summary>
        /// The actions run in the order they were added, which is also the top-to-bottom order of
        /// the fields, so an action added by AddShowAction sees every field added before it already
        /// filled.
        /// </summary>
        private readonly List<Action> m_actsShow = new List<Action>();
        /// <summary>
        /// The top of the next row, starting at 58. FormLayout advances it by reference on every
        /// added row, so controls stack in the order of the Add calls.
        /// </summary>
        protected int m_iTop = 58;

        /// <summary>
        /// The show actions and save handlers read this field when they run, not when they were
        /// created, so after a new SetUpElement they act on the new element.
        /// </summary>
        protected ModelElement m_meEdited;

        internal UctlEditPageBase()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// The element must be stored before ShowData, whose actions read it.
        /// </summary>
        internal void SetUpElement(ModelElement me)
        {
            m_meEdited = me;
            SetUp(me);
            ShowData();
        }

        protected internal override object EditedEntity => m_meEdited;

        protected override string HelpTag => m_meEdited?.Kind ?? string.Empty;

        /// <summary>
        /// Reloading repeats the whole setup with the same element, so every field is read again
        /// from the model.
        /// </summary>
        protected internal override void ReloadData()
        {
            SetUpElement(m_meEdited);
        }

        protected internal override void ShowData()
        {
            // The base page is shown first, then the fields in order.
            base.ShowData();
            foreach (var act in m_actsShow)
                act();
        }

        /// <summary>
        /// Each call looks the property up again on the runtime type. Type.GetProperty gives null
        /// when there is no public property of that name, so every name passed to an Add method
        /// must exist on each element the page edits.
        /// </summary>
        private PropertyInfo GetProperty(string strProperty)
        {
            return m_meEdited.GetType().GetProperty(strProperty);
        }

        protected MultilingualTextBox AddMultiText(string strLabel, string strProperty, int iHeight = 20)
        {
            // The title is the label without its mnemonic and colon: "&Description:" gives
            // "Description".
            var mltx = FormLayout.AddRow(this, strLabel, new MultilingualTextBox() { Name = "mltx" + strProperty, Title = strLabel.Replace("&", "").TrimEnd(':') }, ref m_iTop, iHeight);
            // The default height of 20 keeps a single line; any greater height, such as 40 or 60,
            // makes the box multiline.
            if (iHeight > 20)
                mltx.Multiline = true;
            // Cancelling Validating keeps the focus in the box while the base page refuses to save
            // its text.
            mltx.Validating += (s, e) => e.Cancel = !MaySaveProperty_MultiText(mltx, m_meEdited, GetProperty(strProperty));
            m_actsShow.Add(() => {
                mltx.SetUp(Model, (MultilingualString)GetProperty(strProperty).GetValue(m_meEdited));
                mltx.ReadOnly = Model.IsSealed;
            });
            return mltx;
        }

        protected TextBox AddText(string strLabel, string strProperty)
        {
            var tx = FormLayout.AddRow(this, strLabel, new TextBox() { Name = "tx" + strProperty }, ref m_iTop);
            // Same binding as AddMultiText, but for a plain string property.
            tx.Validating += (s, e) => e.Cancel = !MaySaveProperty_Text(tx, m_meEdited, GetProperty(strProperty));
            m_actsShow.Add(() => {
                tx.Text = (string)GetProperty(strProperty).GetValue(m_meEdited);
                tx.ReadOnly = Model.IsSealed;
            });
            return tx;
        }

        protected CheckBox AddCheck(string strText, string strProperty)
        {
            var chk = FormLayout.AddCheckBox(this, strText, ref m_iTop);
            chk.Name = "chk" + strProperty;
            // Shared by the two closures below. Setting Checked while showing raises
            // CheckedChanged, and without this flag the shown value would be saved straight back.
            bool bShowing = false;
            chk.CheckedChanged += (s, e) => {
                // When the save is refused, ShowData puts the box back to the stored value.
                if (!bShowing && !MaySaveProperty_Boolean(chk, m_meEdited, GetProperty(strProperty)))
                    ShowData();
            };
            m_actsShow.Add(() => {
                bShowing = true;
                chk.Checked = (bool)GetProperty(strProperty).GetValue(m_meEdited);
                bShowing = false;
                // A CheckBox has no ReadOnly, so a sealed model disables it instead.
                chk.Enabled = !Model.IsSealed;
            });
            return chk;
        }

        protected CardinalityBox AddCardinality(string strLabel)
        {
            var ctx = FormLayout.AddRow(this, strLabel, new CardinalityBox() { Name = "ctxCardinality" }, ref m_iTop);
            // The cardinality and the sort flag are saved together through the fixed property
            // names Cardinality and IsSorted, so only elements with both properties may use this
            // field.
            ctx.Validating += (s, e) => e.Cancel = !MaySaveProperty_CardinalityAndIsSorted(ctx, m_meEdited, GetProperty("Cardinality"), GetProperty("IsSorted"));
            m_actsShow.Add(() => {
                ctx.Cardinality = (Cardinality)GetProperty("Cardinality").GetValue(m_meEdited);
                ctx.IsSorted = (bool)GetProperty("IsSorted").GetValue(m_meEdited);
                ctx.Enabled = !Model.IsSealed;
            });
            return ctx;
        }

        /// <summary>
        /// A read-only text with a button that navigates to the element that funTarget gives,
        /// if there is one.
        /// </summary>
        protected LinkTextBox AddLink(string strLabel, Func<ModelElement> funTarget, Action<ModelElement> actNavigate)
        {
            var lktx = FormLayout.AddRow(this, strLabel, new LinkTextBox(), ref m_iTop);
            lktx.TextBox.ReadOnly = true;
            // The target is asked for again at click time, so the link follows the element as it
            // is now; a null target does nothing.
            lktx.LinkClick += (s, e) => {
                var me = funTarget();
                if (me != null)
                    actNavigate(me);
            };
            m_actsShow.Add(() => {
                var me = funTarget();
                // With no target, the box shows "(none)" and the link button cannot be used.
                lktx.TextBox.Text = me == null ? "(none)" : UIHelpers.GetModelElementAsFullText(me);
                lktx.CanUseLinkButton = me != null;
            });
            return lktx;
        }

        protected TextBox AddReadOnly(string strLabel, Func<string> funText)
        {
            var tx = FormLayout.AddRow(this, strLabel, new TextBox() { ReadOnly = true }, ref m_iTop);
            // The text is computed again on every ShowData and is never saved.
            m_actsShow.Add(() => tx.Text = funText());
            return tx;
        }

        protected void AddShowAction(Action act)
        {
            // Lets a subclass add its own refresh step, such as refilling a list, among the field
            // actions.
            m_actsShow.Add(act);
        }

        protected ToolStripButton AddToolButton(string strText, EventHandler ehClick)
        {
            // Each new button is inserted just before Close, so buttons added one after another
            // keep the order of the calls.
            var tsbu = new ToolStripButton(strText) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            tsbu.Click += ehClick;
            // The page's own commands go before the right-aligned Close and Help buttons.
            tsMain.Items.Insert(tsMain.Items.IndexOf(tstbuClose), tsbu);
            return tsbu;
        }

        /// <summary>
        /// Raises a request whose handler reports what it did in Return; the page is shown again
        /// when something was done.
        /// </summary>
        protected ModelPart RaiseRequest(ModelPartEventHandler eh, ModelPart mp)
        {
            var args = new ModelPartEventArgs(mp);
            eh?.Invoke(this, args);
            if (args.Return != null)
                ShowData();
            return args.Return;
        }

        /// <summary>
        /// Same as the single-target overload, for requests that name several model parts, such as
        /// a value set and the value to copy.
        /// </summary>
        protected ModelPart RaiseRequest(ModelPartsNEventHandler eh, params ModelPart[] mps)
        {
            var args = new ModelPartsNEventArgs(mps);
            eh?.Invoke(this, args);
            if (args.Return != null)
                ShowData();
            return args.Return;
        }

        protected void Navigate(ModelPartEventHandler eh, ModelElement me)
        {
            // Unlike RaiseRequest, no result is read and the page is not shown again. With no
            // subscriber, nothing happens.
            eh?.Invoke(this, new ModelPartEventArgs(me));
        }
    }
}
