/*
 * Drives the designer the way a user does and checks the models, windows and messages that result.
 * Each test runs inside Ui.Run. Before a click opens a modal dialog or message box, it queues an
 * answer with Ui.Answer or Ui.Dismiss, in the order the windows will appear, because the click
 * returns only after the answer closes them. A queued answer that is never used, or a window that
 * no answer fits, fails the test. BuildShop assembles the shared "Shop" type model through the
 * same menus and dialogs. WithFile supplies a temporary path that is removed afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModelDesigner;
using Eldevia.Selsaria.ModelDesigner.Controls;
using Eldevia.Selsaria.ModellingEngine;
using Xunit;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Tests.P021
{
    // Clicks a point the way the list box's own mouse handling receives it.
    internal class ClickableCheckedListBox : BetterCheckedListBox
    {
        /// <summary>
        /// Calls the protected mouse handlers directly, down and then up, with one left click and a
        /// wheel delta of 0. The list box's own click handling therefore runs without a real
        /// pointer.
        /// </summary>
        public void Click(System.Drawing.Point pt)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0);
            OnMouseDown(e);
            OnMouseUp(e);
        }
    }

    /// <summary>
    /// The designer's jobs, done through its menus, pages and dialogs (see Ui).
    /// </summary>
    public class ModelDesignerTests
    {
        /// <summary>
        /// The GUID in "N" form makes each path unique, so tests that run at the same time cannot
        /// share a file. The finally block deletes the file even when act throws. File.Delete does
        /// not complain if the file was never written.
        /// </summary>
        private static void WithFile(string strExtension, Action<string> act)
        {
            var strFile = Path.Combine(Path.GetTempPath(), "p021-" + Guid.NewGuid().ToString("N") + strExtension);
            try { act(strFile); }
            finally { File.Delete(strFile); }
        }

        /// <summary>
        /// Picks the window of type T whose loaded model has the highest Id. Last throws when there
        /// is no such window, which fails the test.
        /// </summary>
        private static T Last<T>() where T : WndModelBase => Ui.Main.MdiChildren.OfType<T>().OrderBy(w => w.LoadedModel.Id).Last();

        /// <summary>
        /// Single throws when no element or several elements have the name, so a missing or
        /// duplicated element fails at the lookup rather than later.
        /// </summary>
        private static T Named<T>(System.Collections.Generic.IEnumerable<T> tys, string strName) where T : Eldevia.Selsaria.ModellingEngine.Type => tys.Single(ty => ty.Name == strName);

        /// <summary>
        /// Ui.Find searches nested controls and takes the first control with the name.
        /// </summary>
        private static void SetText(Form dlg, string strName, string strText) => Ui.Find<Control>(dlg, strName).Text = strText;

        /// <summary>
        /// File > New > Type Model, answering the dialog with a name.
        /// </summary>
        private static WndTypeModel NewTypeModel(string strName)
        {
            // The answer has to be queued before the click, because the click does not return
            // until the answer timer has filled in and accepted the dialog.
            Ui.Answer<DlgNewTypeModel>(d => SetText(d, "txName", strName));
            Ui.Click(Ui.Main, "miFileNewTypeModel");
            return Last<WndTypeModel>();
        }

        /// <summary>
        /// Builds Shop as a user does: a package, an enumerated type with two items, two classes,
        /// an attribute of the enumerated type and an association.
        /// </summary>
        private static WndTypeModel BuildShop()
        {
            var wnd = NewTypeModel("Shop");
            Ui.Answer<DlgAddNewPackage>(d => SetText(d, "mltxName", "Sales"));
            Ui.Click(wnd, "miModelElementAddNewPackage");
            Ui.Answer<DlgAddNewEnumeratedType>(d => SetText(d, "mltxName", "Colour"));
            Ui.Click(wnd, "miModelElementAddNewEnumeratedType");
            // At this point the window holds exactly one enumerated-type page, so Single finds it.
            // A second page would make Single throw.
            var uctlEty = Ui.All<UctlEditEnumeratedType>(wnd).Single();
            foreach (var strItem in new[] { "Red", "Green" })
            {
                // Each answer is queued just before its own button click, so every item dialog
                // receives the matching name. The foreach variable is fresh for each pass, so each
                // lambda keeps its own item.
                Ui.Answer<DlgAddNewEnumeratedItem>(d => SetText(d, "mltxName", strItem));
                Ui.ClickButton(uctlEty, "Add New Item");
            }
            foreach (var strClass in new[] { "Product", "Customer" })
            {
                Ui.Answer<DlgAddNewClass>(d => SetText(d, "mltxName", strClass));
                Ui.Click(wnd, "miModelElementAddNewClass");
            }
            var tmo = wnd.TypeModel;
            // The pages are told apart by the entity they edit, compared by reference with the
            // class taken from the model.
            var uctlProduct = Ui.All<UctlEditClass>(wnd).Single(u => u.EditedEntity == Named(tmo.Classes, "Product"));
            Ui.Answer<DlgCreateAttribute>(d => {
                SetText(d, "mltxName", "colour");
                // The data type is set through the dialog's property, not through a control, and
                // is the enumerated type object itself.
                d.Data_Type = Named(tmo.EnumeratedTypes, "Colour");
            });
            Ui.ClickButton(uctlProduct, "Add Attribute");
            var uctlCustomer = Ui.All<UctlEditClass>(wnd).Single(u => u.EditedEntity == Named(tmo.Classes, "Customer"));
            // Customer is the primary end, "Buys" with cardinality One, and Product is the
            // opposite end, "BoughtBy" with ZeroToMany. The reload test later checks this.
            Ui.Answer<DlgAddNewAssociation>(d => {
                SetText(d, "mltxPrimaryName", "Buys");
                d.Data_PrimaryCardinality = Cardinality.One;
                d.Data_OppositeClass = Named(tmo.Classes, "Product");
                SetText(d, "mltxSecondaryName", "BoughtBy");
                d.Data_SecondaryCardinality = Cardinality.ZeroToMany;
            });
            Ui.ClickButton(uctlCustomer, "Add Association");
            return wnd;
        }

        /// <summary>
        /// The file name is set before Save, so that Save needs no file dialog. Nothing is queued
        /// here, so any dialog that did appear would be reported as unexpected. Close asks no
        /// question because the save has already cleared IsDirty.
        /// </summary>
        private static void SaveAndClose(WndModelBase wnd, string strFile)
        {
            wnd.Filename = strFile;
            Ui.Click(wnd, "miFileSave");
            Assert.False(wnd.IsDirty);
            Ui.Click(wnd, "miFileClose");
            Assert.DoesNotContain(wnd, Ui.Main.MdiChildren);
        }

        [Fact]
        public void NewTypeModelDialogRefusesAnEmptyName()
        {
            Ui.Run(() => {
                // The count is taken before the click so that exactly one new window can be
                // checked afterwards.
                int iWindows = Ui.Main.MdiChildren.Length;
                // This answer presses OK with the name left empty. The Dismiss that follows takes
                // the refusal message, and the next Answer supplies a name.
                Ui.Answer<DlgNewTypeModel>();
                Ui.Dismiss();
                Ui.Answer<DlgNewTypeModel>(d => SetText(d, "txName", "Refused"));
                Ui.Click(Ui.Main, "miFileNewTypeModel");
                // Ui.Messages keeps the text of each dismissed message box, so Last is the refusal
                // caused by the empty name.
                Assert.Contains("'Name' must be at least 1 characters long", Ui.Messages.Last());
                // The second answer, with a name, was needed: the empty one created nothing.
                Assert.Equal(iWindows + 1, Ui.Main.MdiChildren.Length);
                Assert.Equal("Refused", Last<WndTypeModel>().TypeModel.Name);
            });
        }

        [Fact]
        public void TypeModelIsBuiltValidatedSavedAndOpenedAgain()
        {
            WithFile(".selsaria-tm", strFile => Ui.Run(() => {
                var wnd = BuildShop();
                // This Dismiss is for the message box that Validate shows. Its text is checked
                // next.
                Ui.Dismiss();
                Ui.Click(wnd, "miModelValidate");
                Assert.Contains("validates OK", Ui.Messages.Last());
                SaveAndClose(wnd, strFile);

                // Opening from the file needs no queued answer. The reopened model is the newest
                // type-model window.
                Facade.DoOpenFromFile(strFile);
                var tmo = Last<WndTypeModel>().TypeModel;
                Assert.Equal("Shop", tmo.Name);
                Assert.Equal("Sales", tmo.Packages.Single().Name);
                var ety = Named(tmo.EnumeratedTypes, "Colour");
                // The item names are sorted before comparing, so the order in which the items are
                // stored does not matter.
                Assert.Equal(new[] { "Green", "Red" }, ety.AllItems.Select(eit => eit.Name).OrderBy(s => s));
                // Assert.Same requires the attribute's type to be the very enumerated type object
                // of the loaded model, not an equal copy.
                Assert.Same(ety, Named(tmo.Classes, "Product").OwnedAttributes.Single().Type);
                var saso = Named(tmo.Classes, "Customer").OwnedSemiAssociations.Single();
                Assert.Equal("Buys", saso.Name);
                Assert.Same(Named(tmo.Classes, "Product"), saso.OppositeClass);
            }));
        }

        [Fact]
        public void InstanceModelGetsObjectsValuesAndALinkAndIsOpenedAgain()
        {
            WithFile(".selsaria-im", strFile => Ui.Run(() => {
                var tmo = BuildShop().TypeModel;
                Ui.Answer<DlgNewInstanceModel>(d => {
                    // The new instance model conforms to the Shop model just built, chosen by its
                    // loaded model in the combo box.
                    Ui.Find<ComboBox>(d, "cbConformsToTypeModel").SelectedItem = Last<WndTypeModel>().LoadedModel;
                    SetText(d, "txName", "Orders");
                });
                Ui.Click(Ui.Main, "miFileNewInstanceModel");
                var wnd = Last<WndInstanceModel>();
                // Selects the top-level tree node whose text is the class name and focuses the
                // tree, then adds the object through the menu. The new object is then looked up by
                // its identifier.
                Object AddObject(string strClass, string strId)
                {
                    var tv = Ui.Find<TreeView>(wnd, "tvModel");
                    tv.SelectedNode = tv.Nodes.Cast<TreeNode>().Single(tno => tno.Text == strClass);
                    tv.Focus();
                    Ui.Answer<DlgAddNewObject>(d => d.Data_Identifier = strId);
                    Ui.Click(wnd, "miModelElementAddNewObject");
                    return wnd.InstanceModel.Objects.Single(ob => ob.Identifier == strId);
                }
                var obP1 = AddObject("Product", "P1");
                var uctlP1 = Ui.All<UctlEditObject>(wnd).Single(u => u.EditedEntity == obP1);
                // Product has one attribute, colour, so row 0 is its value set. The Amend button
                // acts on that selection.
                Ui.Find<ListView>(uctlP1, "lvValueSets").Items[0].Selected = true;
                Ui.Answer<DlgAddNewOrEditValue_Enum>(d => {
                    // Unknown is switched off so that the chosen item is stored as the value.
                    Ui.Find<CheckBox>(d, "chkSetToUnknown").Checked = false;
                    // The item comes from the instance model's own type model, not from tmo.
                    Ui.Find<ModelElementComboBox>(d, "mecbContent").SelectedModelElement =
                        Named(wnd.InstanceModel.TypeModel.EnumeratedTypes, "Colour").AllItems.Single(eit => eit.Name == "Red");
                });
                Ui.Find<Button>(uctlP1, "buAmendValueSet").PerformClick();
                // The value set's own page lists the amended value.
                wnd.ShowModelPartProperties(obP1.ValueSets.Single());
                // The first list on the value set's page, row 0, shows the stored enumerated item.
                Assert.Equal("Red", Ui.All<ListView>(Ui.All<UctlEditValueSet>(wnd).Single()).Single().Items[0].Text);
                var obC1 = AddObject("Customer", "C1");
                var uctlC1 = Ui.All<UctlEditObject>(wnd).Single(u => u.EditedEntity == obC1);
                var tabObject = Ui.Find<TabControl>(uctlC1, "tabMain");
                // The reference sets tab is selected before the Add New Link button is pressed.
                tabObject.SelectedTab = tabObject.TabPages["tapReferenceSets"];
                // The link dialog is accepted with whatever it proposes. The reload check expects
                // that to be the link from C1 to P1.
                Ui.Answer<DlgAddNewLink>();
                Ui.Find<Button>(uctlC1, "buAddNewLink").PerformClick();
                SaveAndClose(wnd, strFile);

                Facade.DoOpenFromFile(strFile);
                var imo = Last<WndInstanceModel>().InstanceModel;
                Assert.Equal("Orders", imo.Name);
                var ob = imo.Objects.Single(obEach => obEach.Identifier == "P1");
                Assert.Equal("Red", ob.ValueSets.Single().SingleValue.ContentEnum.Name);
                // Of C1's references, the one that is not unknown is the new link. Its opposite
                // must be P1.
                var rf = imo.Objects.Single(obEach => obEach.Identifier == "C1").References.Single(rfEach => !rfEach.IsUnknown);
                Assert.Equal("P1", rf.Opposite.Identifier);
            }));
        }

        [Fact]
        public void ScriptRunInASessionChangesAnOpenModel()
        {
            Ui.Run(() => {
                var wnd = NewTypeModel("Scripted");
                // The session opens a scripting window holding this script. Running it acts on the
                // open model named "Scripted".
                Facade.ScriptingNewSession("with model Scripted; create class Order;");
                var wndScripting = Ui.Main.MdiChildren.OfType<WndScripting>().Last();
                Ui.Click(wndScripting, "miScriptingRun");
                Assert.NotNull(wnd.TypeModel.Classes.SingleOrDefault(cl => cl.Name == "Order"));
                // A change made by a script marks the model window as changed, just as an edit in
                // the window does.
                Assert.True(wnd.IsDirty);
            });
        }

        [Fact]
        public void ContextGoToIsOffOnceTheScriptUnloadsItsModel()
        {
            Ui.Run(() => {
                NewTypeModel("Unloaded");
                Facade.ScriptingNewSession("with model Unloaded; create class Order;");
                var wndScripting = Ui.Window<WndScripting>();
                Ui.Click(wndScripting, "miScriptingRun");
                var tab = Ui.Find<TabControl>(wndScripting, "tabMain");
                tab.SelectedTab = tab.TabPages["tapContext"];
                // The Context list row keyed "Class" is selected. While its model is loaded, the
                // GoTo tool button is enabled.
                var lviClass = Ui.Find<ListView>(wndScripting, "lvContext").Items["Class"];
                lviClass.Selected = true;
                var tsbuGoTo = Ui.Find<ToolStrip>(wndScripting, "tsMain").Items["tsbuGoTo"];
                Assert.True(tsbuGoTo.Enabled);
                Ui.Find<RichTextBox>(wndScripting, "rtxScript").Text = "unload Unloaded;";
                // Queued for the message box that the unload raises, and answered No.
                Ui.Dismiss(DialogResult.No);
                Ui.Click(wndScripting, "miScriptingRun");
                // After the unload the row's second column shows "n/a" and GoTo turns off.
                Assert.Equal("n/a", lviClass.SubItems[1].Text);
                Assert.False(tsbuGoTo.Enabled);
            });
        }

        [Fact]
        public void GeneratedScriptsGoToANewSession()
        {
            Ui.Run(() => {
                var wnd = BuildShop();
                // Counting sessions first shows that the scripts went to a new scripting window
                // and not to an existing one.
                int iSessions = Ui.Main.MdiChildren.OfType<WndScripting>().Count();
                Ui.Answer<DlgGenerateScriptsTypeModel>();
                Ui.Click(wnd, "miScriptingGenerateScripts");
                var wndScripting = Ui.Main.MdiChildren.OfType<WndScripting>().Last();
                Assert.Equal(iSessions + 1, Ui.Main.MdiChildren.OfType<WndScripting>().Count());
                var strScript = Ui.Find<RichTextBox>(wndScripting, "rtxScript").Text;
                Assert.Contains("create type model Shop", strScript);
                Assert.Contains("create class Product", strScript);
            });
        }

        [Fact]
        public void ElementPagesEditTheModel()
        {
            Ui.Run(() => {
                var wnd = BuildShop();
                var tmo = wnd.TypeModel;
                var clProduct = Named(tmo.Classes, "Product");
                var uctl = Ui.All<UctlEditClass>(wnd).Single(u => u.EditedEntity == clProduct);
                // The new name and the abstract flag reach the class only when ValidateChildren
                // runs. It returns true when no child control cancels validation.
                Ui.Find<MultilingualTextBox>(uctl, "mltxNameML").Text = "Article";
                Ui.Find<CheckBox>(uctl, "chkIsAbstract").Checked = true;
                Assert.True(uctl.ValidateChildren());
                Assert.Equal("Article", clProduct.Name);
                Assert.True(clProduct.IsAbstract);
                // The page's tab caption follows the new name.
                Assert.Equal("Class Article", ((TabPage)uctl.Parent).Text);

                Ui.Answer<DlgSpecializeClass>(d => {
                    SetText(d, "mltxDiscriminant", "Kind");
                    // Entry 0 is checked. The assertion below expects that entry to be Customer.
                    Ui.Find<CheckedListBox>(d, "clbSpecializedClasses").SetItemChecked(0, true);
                });
                Ui.ClickButton(uctl, "Specialize");
                Assert.Equal("Customer", clProduct.Specialization.SpecializedClasses.Single().Name);
            });
        }

        [Fact]
        public void ModelIsComparedAndSealed()
        {
            Ui.Run(() => {
                var wndOther = NewTypeModel("Other");
                var wnd = BuildShop();
                int iWindows = Ui.Main.MdiChildren.Length;
                // The second model of the comparison is Other, picked by its loaded model.
                Ui.Answer<DlgModelCompare<TypeModel>>(d => Ui.Find<ComboBox>(d, "cbModel2").SelectedItem = wndOther.LoadedModel);
                Ui.Click(wnd, "miModelCompareLexical");
                // The comparison opens exactly one new window, a display window, besides the two
                // model windows.
                Assert.IsType<WndDisplay>(Ui.Main.MdiChildren.Except(new[] { wnd, wndOther }).Last());
                Assert.Equal(iWindows + 1, Ui.Main.MdiChildren.Length);

                // Sealing raises two message boxes, and both are answered OK. The second one
                // reports the seal.
                Ui.Dismiss();
                Ui.Dismiss();
                Ui.Click(wnd, "miModelSeal");
                Assert.True(wnd.TypeModel.IsSealed);
                Assert.Contains("has been sealed", Ui.Messages.Last());
            });
        }

        [Fact]
        public void ClosingOrExitingAChangedModelAsksOnce()
        {
            Ui.Run(() => {
                var wnd = NewTypeModel("Unsaved");
                // A model counts as changed from the moment it is created.
                Assert.True(wnd.IsDirty);
                // Exit asks once for each changed model; Cancel on the last keeps it open and stops Exit.
                foreach (var wndEach in UIHelpers.ModelWindows.Where(w => w.IsDirty))
                    Ui.Dismiss(wndEach == wnd ? DialogResult.Cancel : DialogResult.No);
                // Exit must meet the queued answers in the same order in which it asks about the
                // windows.
                Ui.Click(Ui.Main, "miFileExit");
                // Windows answered No are closed. Cancel keeps wnd open and stops Exit, so only
                // wnd remains.
                Assert.Equal(new WndModelBase[] { wnd }, UIHelpers.ModelWindows);
                // Closing wnd asks once more because it is still changed. No closes it without
                // saving.
                Ui.Dismiss(DialogResult.No);
                Ui.Click(wnd, "miFileClose");
                Assert.DoesNotContain(wnd, Ui.Main.MdiChildren);
            });
        }

        [Fact]
        public void ClosedModelsLeaveNoItemsInTheMainMenu()
        {
            WithFile(".selsaria-tm", strFile => Ui.Run(() => {
                // The items stayed behind when the last child window closed, so all close first.
                foreach (var wndEach in Ui.Main.MdiChildren)
                {
                    // Windows other than model windows give null, which is not true, so no answer
                    // is queued for them.
                    if ((wndEach as WndModelBase)?.IsDirty == true)
                        Ui.Dismiss(DialogResult.No);
                    // The answer is queued before Close, because the message box blocks until it
                    // is answered.
                    wndEach.Close();
                }
                var miFile = (ToolStripMenuItem)Ui.Main.MainMenuStrip.Items["miFile"];
                // The File menu's items are taken as a list while no child window is open. Items
                // are compared by reference at the end.
                var itmsMain = miFile.DropDownItems.Cast<ToolStripItem>().ToList();
                var wnd = NewTypeModel("Zoo");
                var wndOther = NewTypeModel("Zoo2");
                // Closing the unsaved Zoo2 asks once, answered No.
                Ui.Dismiss(DialogResult.No);
                Ui.Click(wndOther, "miFileClose");
                // The main menu's Save Model now saves Zoo; then Zoo is closed as well.
                SaveAndClose(wnd, strFile);
                // Once both models are closed, the File menu again holds exactly the original
                // items in the original order.
                Assert.Equal(itmsMain, miFile.DropDownItems.Cast<ToolStripItem>());
            }));
        }

        [Fact]
        public void ValueDialogFollowsTheDataTypeOfTheAttribute()
        {
            // The model is built directly, without the designer. Only the value dialogs are
            // created on the window thread.
            var tmo = ModelManager.CreateTypeModel("Types", VersionInfo.OneZeroZeroZero);
            var cl = tmo.AddNewClass("Thing", false);
            var ety = tmo.AddNewEnumeratedType(null, "Kind");
            // Each call adds a new attribute whose name comes from the current count, giving "a0",
            // "a1" and "a2", so the names never clash. The runtime type of the dialog chosen for
            // that attribute is returned.
            System.Type TypeFor(DataType daty) => DlgAddNewOrEditValue.GetTypedDialog(cl.AddNewAttribute("a" + cl.OwnedAttributes.Count, Cardinality.One, daty)).GetType();
            Ui.Run(() => {
                Assert.Equal(typeof(DlgAddNewOrEditValue_Enum), TypeFor(ety));
                Assert.Equal(typeof(DlgAddNewOrEditValue_Time), TypeFor(tmo.SimpleDataTypes[BaseDataType.Time]));
                Assert.Equal(typeof(DlgAddNewOrEditValue_Number), TypeFor(tmo.SimpleDataTypes[BaseDataType.Number]));
            });
        }

        [Fact]
        public void ClickOnALockedListItemKeepsItsCheckAndItemCheckSaysSo()
        {
            Ui.Run(() => {
                using var frm = new Form();
                // CheckOnClick would normally toggle an item on a single click.
                var clb = new ClickableCheckedListBox { CheckOnClick = true };
                frm.Controls.Add(clb);
                clb.Items.AddRange(new object[] { "Locked", "Free" });
                // Item 0 is locked and must ignore the click.
                clb.SetItemEnabledState(0, false);
                // Showing the form creates the handles, so the item rectangles are real.
                frm.Show();
                var states = new System.Collections.Generic.List<CheckState>();
                // The handler is attached only after setup, so only the click's ItemCheck is
                // recorded.
                clb.ItemCheck += (s, e) => states.Add(e.NewValue);
                var rc = clb.GetItemRectangle(0);
                clb.Click(new System.Drawing.Point(rc.X + 2, rc.Y + 2));
                Assert.False(clb.GetItemChecked(0));
                // Exactly one ItemCheck event fires, and its NewValue reports the kept Unchecked
                // state.
                Assert.Equal(CheckState.Unchecked, Assert.Single(states));
            });
        }
    }
}
