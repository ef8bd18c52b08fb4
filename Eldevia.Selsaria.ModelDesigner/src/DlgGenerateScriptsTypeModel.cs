/*
 * Lets the user narrow script generation over a type model to chosen languages, tags, packages,
 * enumerated types and classes, and pick the script kind and where the output goes. SetUp
 * snapshots each collection into a list and fills the matching checked list box in the same order,
 * with every item checked. The Data_ properties later map checked positions back through those
 * lists. OK closes the dialog only when at least one output target is ticked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Asks which parts of a type model the generated scripts cover (all are checked to start
    /// with), whether the script creates the model or works on it, and where the scripts go.
    /// </summary>
    internal class DlgGenerateScriptsTypeModel : Form
    {
        private TypeModel m_tmo;
        /// <summary>
        /// Each list holds its items in exactly the order of its list box rows, so row i of a box
        /// is element i of its list. Refilling one without the other would misalign the selections.
        /// </summary>
        private List<Language> m_langs;
        private List<Tag> m_tas;
        private List<Package> m_pkgs;
        private List<EnumeratedType> m_etys;
        private List<Class> m_cls;

        private CheckBox chkGenerateCreateModel;
        private CheckedListBox clbLanguages;
        private CheckedListBox clbTags;
        private CheckedListBox clbPackages;
        private CheckedListBox clbEnumeratedTypes;
        private CheckedListBox clbClasses;
        private CheckBox chkOutputToNewScriptingSession;
        private CheckBox chkOutputToClipboard;
        private Button buOk;
        private Button buCancel;

        public DlgGenerateScriptsTypeModel()
        {
            InitializeComponent();
        }

        internal void SetUp(TypeModel tmo)
        {
            m_tmo = tmo;
            m_langs = tmo.Languages.ToList();
            m_tas = tmo.Tags.ToList();
            // Packages, enumerated types and classes are sorted by fully qualified name, while
            // languages and tags keep the model's order.
            m_pkgs = tmo.Packages.OrderBy(pkg => pkg.FullyQualifiedName).ToList();
            m_etys = tmo.EnumeratedTypes.OrderBy(ety => ety.FullyQualifiedName).ToList();
            m_cls = tmo.Classes.OrderBy(cl => cl.FullyQualifiedName).ToList();
            Fill(clbLanguages, m_langs.Select(lang => lang.AsText));
            Fill(clbTags, m_tas.Select(ta => ta.Name));
            Fill(clbPackages, m_pkgs.Select(pkg => pkg.FullyQualifiedName));
            Fill(clbEnumeratedTypes, m_etys.Select(ety => ety.FullyQualifiedName));
            Fill(clbClasses, m_cls.Select(cl => cl.FullyQualifiedName));
            chkGenerateCreateModel.Checked = true;
            // By default the dialog creates the model and sends it to a new scripting session; the
            // clipboard starts unchecked.
            chkOutputToNewScriptingSession.Checked = true;
        }

        #region data

        internal bool Data_GenerateCreateModel => chkGenerateCreateModel.Checked;
        internal IEnumerable<Language> Data_SelectedLanguages => Checked(clbLanguages, m_langs);
        internal IEnumerable<Tag> Data_SelectedTags => Checked(clbTags, m_tas);
        internal IEnumerable<Package> Data_SelectedPackages => Checked(clbPackages, m_pkgs);
        internal IEnumerable<EnumeratedType> Data_SelectedEnumeratedTypes => Checked(clbEnumeratedTypes, m_etys);
        internal IEnumerable<Class> Data_SelectedClasses => Checked(clbClasses, m_cls);
        internal bool Data_OutputToNewScriptingSession => chkOutputToNewScriptingSession.Checked;
        internal bool Data_OutputToClipboard => chkOutputToClipboard.Checked;

        #endregion

        #region support

        /// <summary>
        /// Clears first, so calling SetUp again replaces the rows rather than appending to them;
        /// each string is added checked.
        /// </summary>
        private static void Fill(CheckedListBox clb, IEnumerable<string> strs)
        {
            clb.Items.Clear();
            foreach (var str in strs)
                clb.Items.Add(str, true);
        }

        /// <summary>
        /// Turns checked row indices into elements; for example, rows {0, 2} of three packages give
        /// m_pkgs[0] and m_pkgs[2]. ToList copies the selection at the time of the call, so later
        /// check changes do not alter a sequence already returned.
        /// </summary>
        private static IEnumerable<T> Checked<T>(CheckedListBox clb, List<T> ts)
        {
            return clb.CheckedIndices.Cast<int>().Select(i => ts[i]).ToList();
        }

        private bool ValidateData()
        {
            // With both output boxes off the scripts would have nowhere to go, so the user is told
            // and focus moves to the first box.
            if (!chkOutputToNewScriptingSession.Checked && !chkOutputToClipboard.Checked)
            {
                UIHelpers.ShowDlgExclamation("Validation", "Please choose where the scripts go: a new scripting session, the clipboard or both.");
                chkOutputToNewScriptingSession.Focus();
                return false;
            }
            return true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            chkGenerateCreateModel = new CheckBox() { Name = "chkGenerateCreateModel", Text = "&Create the model (otherwise work on it)" };
            clbLanguages = new CheckedListBox() { Name = "clbLanguages", CheckOnClick = true };
            clbTags = new CheckedListBox() { Name = "clbTags", CheckOnClick = true };
            clbPackages = new CheckedListBox() { Name = "clbPackages", CheckOnClick = true };
            clbEnumeratedTypes = new CheckedListBox() { Name = "clbEnumeratedTypes", CheckOnClick = true };
            clbClasses = new CheckedListBox() { Name = "clbClasses", CheckOnClick = true };
            chkOutputToNewScriptingSession = new CheckBox() { Name = "chkOutputToNewScriptingSession", Text = "Send to a new &scripting session" };
            chkOutputToClipboard = new CheckBox() { Name = "chkOutputToClipboard", Text = "Copy to the clip&board" };
            buOk = new Button() { Name = "buOk" };
            buCancel = new Button() { Name = "buCancel" };
            SuspendLayout();
            int y = 12;
            FormLayout.AddRow(this, null, chkGenerateCreateModel, ref y);
            FormLayout.AddRow(this, "&Languages:", clbLanguages, ref y, 50);
            FormLayout.AddRow(this, "&Tags:", clbTags, ref y, 50);
            FormLayout.AddRow(this, "&Packages:", clbPackages, ref y, 65);
            FormLayout.AddRow(this, "&Enumerated types:", clbEnumeratedTypes, ref y, 65);
            FormLayout.AddRow(this, "Cl&asses:", clbClasses, ref y, 95);
            FormLayout.AddRow(this, null, chkOutputToNewScriptingSession, ref y);
            FormLayout.AddRow(this, null, chkOutputToClipboard, ref y);
            FormLayout.FinishDialog(this, "Generate Scripts", buOk, buCancel, y, () => Facade.ShowContextHelpDialog("GenerateScriptsTypeModel"));
            buOk.Click += buOk_Click;
            Name = "DlgGenerateScriptsTypeModel";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
