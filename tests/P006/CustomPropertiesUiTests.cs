/*
 * Drives the custom-property dialogs and value editors through real Windows Forms message loops.
 * Drive shows a modal dialog and feeds it scripted steps from a timer, one per tick, always on the
 * topmost visible modal form, so each step sees whatever dialog the step before it opened; Later
 * defers a click that opens a nested dialog, so that step returns first. NewManager supplies Book
 * with a simple, an option-list and a collection property for the facts that edit existing
 * properties, and Host shows panels on a plain form so their handles exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Xunit;

namespace Eldevia.Tests.P006
{
    /// <summary>
    /// A minimal type to declare custom properties on; every new Book starts with the same key.
    /// </summary>
    public class Book : ICustomPropertyManaged
    {
        public string Key { get; set; } = "b1";
        public string DisplayText => "Book " + Key;
    }

    public class CustomPropertiesUiTests
    {
        // Runs one step per timer tick, on the UI thread, on the topmost modal form open while show
        // runs. After a failed step the open dialogs are cancelled and the failure is rethrown.
        private static T Drive<T>(Func<T> show, params Action<Form>[] steps)
        {
            // Steps are used in order, at most one per tick.
            var queSteps = new Queue<Action<Form>>(steps);
            // Keeps the first failure so it can be rethrown with its original stack after show
            // returns, instead of escaping from inside the dialog's message loop.
            ExceptionDispatchInfo? edi = null;
            using var tmr = new System.Windows.Forms.Timer { Interval = 50 };
            tmr.Tick += (s, e) =>
            {
                // Nested dialogs open after their owners, so the last visible modal form is the
                // innermost one.
                Form? frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // Ticks while no modal form is up do nothing and leave the next step queued.
                if (frm == null) return;
                // After a failure or once the script is used up, each tick cancels the innermost
                // open dialog until show can return.
                if (edi != null || queSteps.Count == 0) { frm.DialogResult = DialogResult.Cancel; return; }
                try { queSteps.Dequeue()(frm); }
                catch (Exception ex) { edi = ExceptionDispatchInfo.Capture(ex); }
            };
            tmr.Start();
            // show blocks in its modal loop, and that loop keeps raising the timer's ticks.
            T result = show();
            tmr.Stop();
            // The captured failure is rethrown before the queue is checked, so the real cause is
            // reported rather than a count of leftover steps.
            edi?.Throw();
            // Leftover steps mean the dialogs closed earlier than the script expected.
            Assert.Empty(queSteps);
            return result;
        }

        /// <summary>
        /// Searches all nested children and requires exactly one match, so a missing or duplicated
        /// name fails the step.
        /// </summary>
        private static Control Find(Control ctl, string strName) => ctl.Controls.Find(strName, true).Single();
        private static void Click(Form frm, string strName) => ((Button)Find(frm, strName)).PerformClick();
        // Clicks once the current step has returned, for buttons that open another modal dialog.
        private static void Later(Form frm, string strName) => frm.BeginInvoke(new Action(() => Click(frm, strName)));
        /// <summary>
        /// Sets Text directly, which raises TextChanged as typing would but sends no key events.
        /// </summary>
        private static void Type(Form frm, string strName, string strText) => Find(frm, strName).Text = strText;
        /// <summary>
        /// The value type is chosen through the combo box, whose entities are Type objects in these
        /// dialogs.
        /// </summary>
        private static void ValueType(Form frm, Type ty) => ((EntityComboBox)Find(frm, "ecbValueType")).SelectedEntity = ty;
        private static ListView List(Form frm) => (ListView)Find(frm, "lvMain");
        /// <summary>
        /// Items are looked up by key, which the dialog's list sets to the property name.
        /// </summary>
        private static void Select(Form frm, string strName) => List(frm).Items[strName].Selected = true;
        private static string[] Names(CustomPropertyManager cpman) =>
            cpman.GetDeclaredProperties(typeof(Book)).Select(cp => cp.Name).ToArray();
        // The edit control that an editor builds is its first unnamed child (a summary label comes after it).
        private static Control Edit(CustomValueEditor ced) => ced.Controls.Cast<Control>().First(c => c.Name == "");
        /// <summary>
        /// The add-item dialog keeps the editor for the new item inside its cvpaItem panel.
        /// </summary>
        private static Control Edit(Form frm) => Edit(((CustomValuePanel)Find(frm, "cvpaItem")).Editor);
        // Mono's message box is a form that keeps its text in a field; OK closes it.
        private static void AssertMessage(Form frm, string strTitle, string strPart)
        {
            Assert.Equal(strTitle, frm.Text);
            // The message text is read by reflection from a non-public field, so this helper
            // depends on that field's name.
            Assert.Contains(strPart, (string)frm.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(frm));
            // Setting DialogResult on a modal form closes it.
            frm.DialogResult = DialogResult.OK;
        }

        private static CustomPropertyManager NewManager()
        {
            var cpman = new CustomPropertyManager();
            // Pages is an int, Genre offers two options and Tags must hold one or two strings; the
            // validation facts rely on these limits.
            cpman.AddNewSimpleProperty(typeof(Book), "Pages", typeof(int)).Description = "Page count";
            cpman.AddNewOptionListProperty(typeof(Book), "Genre", new[] { "Poetry", "Drama" });
            CollectionCustomProperty ccp = cpman.AddNewCollectionProperty(typeof(Book), "Tags", "Tag", typeof(string));
            ccp.MinimumCount = 1;
            ccp.MaximumCount = 2;
            return cpman;
        }

        private static Form Host(Control ctl)
        {
            var frm = new Form { Width = 500, Height = 300 };
            ctl.Dock = DockStyle.Fill;
            frm.Controls.Add(ctl);
            frm.Show();
            // DoEvents lets the form finish showing and create its handles before the fact uses
            // the control.
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void Dialog_adds_simple_option_list_and_collection_properties()
        {
            var cpman = new CustomPropertyManager();
            // The dialog returns whether anything changed; each lambda below handles one dialog
            // state, in the order the script reaches them.
            bool bChanged = Drive(() => new DialogManager(cpman).ShowCustomPropertiesDialog("Books", typeof(Book)),
                f =>
                {
                    // Edit starts disabled because nothing in the empty list is selected.
                    Assert.Equal("&Custom properties for Book:", Find(f, "laMessage").Text);
                    Assert.False(Find(f, "buEdit").Enabled);
                    // The add dialog is modal, so a direct click would block this step until it
                    // closed; Later lets the next step drive it.
                    Later(f, "buAddSimple");
                },
                f =>
                {
                    Type(f, "txName", "Pages");
                    ValueType(f, typeof(int));
                    Type(f, "txDescription", "Page count");
                    Click(f, "buOk");
                },
                f =>
                {
                    // The property just added comes back selected, which is what enables Edit.
                    Assert.Equal("Pages", List(f).SelectedItems[0].Text);
                    Assert.True(Find(f, "buEdit").Enabled);
                    Later(f, "buAddOptionList");
                },
                f =>
                {
                    Type(f, "txName", "Genre");
                    // The option dialog opens from the option-list dialog, so two levels of modal
                    // forms are open during the next step.
                    Later(f, "buAddOption");
                },
                f =>
                {
                    Type(f, "txValue", "Poetry");
                    Click(f, "buOK");
                },
                f => Click(f, "buOk"),
                f => Later(f, "buAddCollection"),
                f =>
                {
                    // The counts entered here reach the property as typed, as the final (3, 5)
                    // assertion shows.
                    Type(f, "txName", "Tags");
                    Type(f, "txItemName", "Tag");
                    ValueType(f, typeof(string));
                    ((NumericUpDown)Find(f, "nudMaximumCount")).Value = 5;
                    ((NumericUpDown)Find(f, "nudMinimumCount")).Value = 3;
                    Click(f, "buOk");
                },
                f =>
                {
                    Assert.Equal(3, List(f).Items.Count);
                    // The third column shows the value type's short name.
                    Assert.Equal("Int32", List(f).Items["Pages"].SubItems[2].Text);
                    Click(f, "buClose");
                });

            // The dialog reports a change because properties were added, even though it was left
            // through Close.
            Assert.True(bChanged);
            Assert.Equal(new[] { "Pages", "Genre", "Tags" }, Names(cpman));
            KeyedCollection<CustomProperty> cps = cpman.GetDeclaredProperties(typeof(Book));
            Assert.Equal(typeof(int), cps["Pages"].ValueType);
            Assert.Equal("Page count", cps["Pages"].Description);
            Assert.Equal(new[] { "Poetry" }, ((OptionListCustomProperty)cps["Genre"]).Options);
            var ccp = (CollectionCustomProperty)cps["Tags"];
            Assert.Equal(("Tag", 3, 5), (ccp.ItemName, ccp.MinimumCount, ccp.MaximumCount));
        }

        [Fact]
        public void Dialog_edits_moves_and_deletes_properties()
        {
            CustomPropertyManager cpman = NewManager();
            bool bChanged = Drive(() => new DialogManager(cpman).ShowCustomPropertiesDialog("Books", typeof(Book)),
                f =>
                {
                    // Selecting Genre before Edit opens its option-list dialog with the existing
                    // options.
                    Select(f, "Genre");
                    Later(f, "buEdit");
                },
                f =>
                {
                    // An existing property's name cannot be edited.
                    Assert.True(((TextBox)Find(f, "txName")).ReadOnly);
                    var lb = (ListBox)Find(f, "lbOptions");
                    lb.SelectedItem = "Drama";
                    Click(f, "buDeleteOption");
                    Type(f, "txDescription", "Kind of book");
                    Click(f, "buOk");
                },
                f =>
                {
                    Select(f, "Tags");
                    // Tags moves from third to second place; once Pages is deleted the order
                    // becomes Tags, Genre.
                    Click(f, "buMoveUp");
                    Assert.Equal("Tags", List(f).Items[1].Text);
                    Select(f, "Pages");
                    // Delete asks for confirmation in a message box naming the property, and the
                    // OK that AssertMessage presses confirms it.
                    Later(f, "buDelete");
                },
                f => AssertMessage(f, "Books", "'Pages'"),
                f => Click(f, "buClose"));

            Assert.True(bChanged);
            Assert.Equal(new[] { "Tags", "Genre" }, Names(cpman));
            var olcp = (OptionListCustomProperty)cpman.GetDeclaredProperties(typeof(Book))["Genre"];
            Assert.Equal(new[] { "Poetry" }, olcp.Options);
            Assert.Equal("Kind of book", olcp.Description);
        }

        [Fact]
        public void Declined_delete_and_lowered_text_length_change_nothing()
        {
            CustomPropertyManager cpman = NewManager();
            // A limit of 100 gives the second dialog a length to try lowering.
            cpman.AddNewSimpleProperty(typeof(Book), "Title", typeof(string)).MaximumTextLength = 100;
            // Delete All raises a confirmation that the second step cancels, so all four
            // properties remain and the dialog reports no change.
            bool bChanged = Drive(() => new DialogManager(cpman).ShowCustomPropertiesDialog("Books", typeof(Book)),
                f => Later(f, "buDeleteAll"),
                f => f.DialogResult = DialogResult.Cancel,
                f =>
                {
                    Assert.Equal(4, List(f).Items.Count);
                    Click(f, "buClose");
                });
            Assert.False(bChanged);

            Drive(() => new DialogManager(cpman).ShowCustomPropertiesDialog("Books", typeof(Book)),
                f =>
                {
                    Select(f, "Title");
                    Later(f, "buEdit");
                },
                f =>
                {
                    ((NumericUpDown)Find(f, "nudMaxTextLength")).Value = 50;
                    // Lowering the length to 50 is refused with a message, yet the description
                    // typed in the same dialog is stored, as the final assertion shows.
                    Type(f, "txDescription", "Full title");
                    // The same deferred click as Later, so the message box can open after this
                    // step returns.
                    f.BeginInvoke(new Action(() => Click(f, "buOk")));
                },
                f => AssertMessage(f, "Books", "lower value"),
                f => Click(f, "buClose"));
            CustomProperty cp = cpman.GetDeclaredProperties(typeof(Book))["Title"];
            Assert.Equal((100, "Full title"), (cp.MaximumTextLength, cp.Description));
        }

        [Fact]
        public void Property_dialog_refuses_an_empty_name()
        {
            (string strName, Type tyValue, int _, string _) = Drive(() => new DialogManager(new CustomPropertyManager()).ShowSimpleCustomPropertyDialog(typeof(Book)),
                f =>
                {
                    // The name stays empty, so OK is refused with a validation message and the
                    // dialog stays open for the next step.
                    ValueType(f, typeof(bool));
                    Later(f, "buOk");
                },
                f => AssertMessage(f, "Validation", "Name"),
                f =>
                {
                    Type(f, "txName", "Read");
                    Click(f, "buOk");
                });
            // Only the name and value type are checked; the other two parts of the result are
            // discarded.
            Assert.Equal(("Read", typeof(bool)), (strName, tyValue));
        }

        [Fact]
        public void Value_panels_show_edit_and_reload_an_objects_values()
        {
            CustomPropertyManager cpman = NewManager();
            var book = new Book();
            // The value is set before the panel is built, so the panel's editor starts from 120.
            cpman.AddObject(book);
            KeyedCollection<CustomValue> cvs = cpman.GetValues(book);
            ((SimpleCustomValue)cvs["Pages"]).Content = 120;

            var cvspa = new CustomValueSetPanel();
            using Form frm = Host(cvspa);
            // SetUp builds one panel per declared property, in declaration order, and fills each
            // editor from the matching value.
            cvspa.SetUp(cpman.GetDeclaredProperties(typeof(Book)), cvs);
            CustomValuePanel[] cvpas = cvspa.CustomValuePanels.ToArray();
            Assert.Equal(new[] { "Pages", "Genre", "Tags" }, cvpas.Select(cvpa => cvpa.Editor.CustomProperty!.Name));
            Assert.Equal("120", Edit(cvpas[0].Editor).Text);
            // Panels are stacked top to bottom.
            Assert.True(cvpas[0].Top < cvpas[1].Top);

            // The caller stores the edited content on validation, as the desktop's property pages do.
            CustomValuePanel? cvpaValidated = null;
            // Only valid content is copied into the value set; invalid text cancels validation and
            // leaves the stored value as it was.
            cvspa.Validating += (s, e) =>
            {
                cvpaValidated = e.CustomValuePanel;
                e.Cancel = !e.CustomValuePanel.Editor.IsValid;
                if (!e.Cancel) cvs[e.CustomValuePanel.Editor.CustomProperty!.Name].SetContentFromObject(e.CustomValuePanel.Editor.Content);
            };
            bool Validate(string strText)
            {
                var cevargs = new CancelEventArgs();
                Edit(cvpas[0].Editor).Text = strText;
                // OnValidating is protected, so reflection raises the panel's Validating path the
                // way losing focus would.
                typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!
                    .Invoke(cvpas[0], new object[] { cevargs });
                return !cevargs.Cancel;
            }
            // "2x5" is not an int, so validation is cancelled and 120 stays stored; "250" parses
            // and replaces it.
            Assert.False(Validate("2x5"));
            Assert.Same(cvpas[0], cvpaValidated);
            Assert.Equal(120, ((SimpleCustomValue)cvs["Pages"]).Content);
            Assert.True(Validate("250"));
            Assert.Equal(250, ((SimpleCustomValue)cvs["Pages"]).Content);

            ((EntityComboBox)Edit(cvpas[1].Editor)).SelectedEntity = "Drama";
            // Choosing an option updates the editor's content at once, before any validation.
            Assert.Equal("Drama", cvpas[1].Editor.Content);

            ((OptionListCustomValue)cvs["Genre"]).Content = "Poetry";
            cvs["Tags"].SetContentFromObject(new[] { "old", "new" });
            // ReloadValues refreshes the existing editors from the value set, which is why the
            // cvpas array taken earlier sees the new content.
            cvspa.ReloadValues(cvs);
            Assert.Equal("Poetry", cvpas[1].Editor.Content);
            // A collection editor shows its items joined with "; " in its unnamed label.
            Assert.Equal("old; new", cvpas[2].Editor.Controls.OfType<Label>().Single(la => la.Name == "").Text);
        }

        [Fact]
        public void Editor_validation_refuses_bad_format_null_and_wrong_count()
        {
            CustomPropertyManager cpman = NewManager();
            // Rating is nullable, unlike Pages, so its editor accepts having no value.
            cpman.AddNewSimpleProperty(typeof(Book), "Rating", typeof(int?));
            KeyedCollection<CustomProperty> cps = cpman.GetDeclaredProperties(typeof(Book));
            var cvspa = new CustomValueSetPanel();
            using Form frm = Host(cvspa);
            // SetUp without values starts the editors from defaults: 0 for Pages, null for Rating,
            // and too few items for Tags.
            cvspa.SetUp(cps);
            CustomValueEditor[] ceds = cvspa.CustomValuePanels.Select(cvpa => cvpa.Editor).ToArray();
            CustomValueEditor cedPages = ceds[0], cedTags = ceds[2], cedRating = ceds[3];

            Assert.Equal(0, cedPages.Content);
            Edit(cedPages).Text = "12x";
            // Unparsable text gives WrongFormat with null content, while empty text gives
            // CantBeNull because int is not nullable.
            Assert.Equal((ValidationResult.WrongFormat, null), (cedPages.CheckValid(), cedPages.Content));
            Edit(cedPages).Text = "";
            Assert.Equal(ValidationResult.CantBeNull, cedPages.CheckValid());
            Edit(cedPages).Text = "12";
            Assert.Equal((ValidationResult.OK, 12), (cedPages.CheckValid(), cedPages.Content));

            Assert.Null(cedRating.Content);
            Assert.True(cedRating.IsValid);

            // Tags needs one or two items, so both the starting content and three items fail with
            // WrongCardinality.
            Assert.Equal(ValidationResult.WrongCardinality, cedTags.CheckValid());
            cedTags.Content = new[] { "a", "b", "c" };
            Assert.Equal(ValidationResult.WrongCardinality, cedTags.CheckValid());
            cedTags.Content = new[] { "a" };
            Assert.True(cedTags.IsValid);
        }

        [Fact]
        public void Collection_editor_adds_items_through_the_add_item_dialog()
        {
            CustomPropertyManager cpman = NewManager();
            var ced = new CustomValueEditor();
            using Form frm = Host(ced);
            ced.SetUp(cpman.GetDeclaredProperties(typeof(Book))["Tags"]);
            // The collection editor has a single button, and it opens the collection dialog.
            var buEdit = ced.Controls.OfType<Button>().Single();

            Drive(() => { buEdit.PerformClick(); return 0; },
                f =>
                {
                    Assert.Equal("Edit Tags Collection", f.Text);
                    // The count label states the 1 to 2 range, and OK with no items is refused
                    // with an "At least 1" message.
                    Assert.Contains("must be between 1 and 2", Find(f, "laCount").Text);
                    Later(f, "buOk");
                },
                f => AssertMessage(f, "Edit Tags Collection", "At least 1"),
                f => Later(f, "buAdd"),
                f =>
                {
                    Assert.Equal("Add Tag Item", f.Text);
                    // The add dialog's editor is found the same way as in the panels, as its
                    // unnamed control.
                    Edit(f).Text = "poem";
                    Click(f, "buOk");
                },
                f =>
                {
                    Assert.Equal(new[] { "poem" }, ((ListBox)Find(f, "lbMain")).Items.Cast<object>().Select(ob => ob.ToString()));
                    Click(f, "buOk");
                });

            // The collection dialog's OK writes its list back into the editor's content, which
            // then passes validation.
            Assert.Equal(new object[] { "poem" }, ((IEnumerable)ced.Content!).Cast<object>());
            Assert.True(ced.IsValid);
        }

        [Fact]
        public void Add_item_dialog_refuses_an_unparsed_value()
        {
            var cpman = new CustomPropertyManager();
            // Years holds ints, so typed text must parse as Int32.
            CollectionCustomProperty ccp = cpman.AddNewCollectionProperty(typeof(Book), "Years", "Year", typeof(int));
            (bool bAdded, object? obItem) = Drive(() => new DialogManager(cpman).ShowAddCollectionItemDialog("New year", ccp),
                f =>
                {
                    Assert.Equal("New year", f.Text);
                    Edit(f).Text = "nineteen";
                    // Non-numeric text is refused with a message naming the expected type, and the
                    // dialog stays open.
                    Later(f, "buOk");
                },
                f => AssertMessage(f, "New year", "Int32"),
                f =>
                {
                    Edit(f).Text = "1999";
                    Click(f, "buOk");
                });
            // The dialog returns whether an item was added together with the parsed item, boxed as
            // an object.
            Assert.Equal((true, (object)1999), (bAdded, obItem));
        }
    }
}
