// Stand-in for DevExpress.XtraEditors: editors are Windows Forms text boxes that hold an edit
// value; the pickers show their choices in a drop-down menu below the box.
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public enum TokenEditGlyphLocation { Default, Right, RightBottom }
    public enum TokenEditAutoHeightMode { Default, SingleLineVariable, MultiLine, Scroll }

    public static class WindowsFormsSettings
    {
        /// <summary>
        /// The body is empty, so this stub leaves the process's DPI awareness as it was;
        /// DevExpress's method turns on per-monitor DPI awareness for the application.
        /// </summary>
        public static void SetPerMonitorDpiAware() { }
    }

    /// <summary>An editor: a text box that shows its edit value.</summary>
    public class BaseEdit : TextBox
    {
        private object m_oEditValue;
        private bool m_bShowing;

        public object EditValue
        {
            get => m_oEditValue;
            set
            {
                if(Equals(m_oEditValue, value))
                    return;
                m_oEditValue = value;
                ShowEditValue();
                OnEditValueChanged();
            }
        }

        public Utils.Menu.IDXMenuManager MenuManager { get; set; }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        protected virtual string GetDisplayText(object val) => Convert.ToString(val);

        /// <summary>Reads the typed text back into the edit value.</summary>
        protected virtual object ParseText(string str) => str;

        protected void ShowEditValue()
        {
            m_bShowing = true;
            Text = GetDisplayText(m_oEditValue);
            m_bShowing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if(m_bShowing || ReadOnly)
                return;
            object val = ParseText(Text);
            if(!Equals(m_oEditValue, val))
            {
                m_oEditValue = val;
                OnEditValueChanged();
            }
        }
    }

    public class TextEdit : BaseEdit
    {
    }

    /// <summary>An editor whose choices drop down from the box in a menu when it is clicked.</summary>
    public class PopupBaseEdit : TextEdit
    {
        private readonly ContextMenuStrip m_cms = new();

        public PopupBaseEdit()
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
            // Editors that check several items keep the menu open while items are clicked.
            m_cms.Closing += (_, e) => e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && ChecksSeveral;
        }

        public event CancelEventHandler BeforePopup;

        protected virtual bool ChecksSeveral => false;

        /// <summary>Raises BeforePopup and, unless cancelled, shows the choices below the box.</summary>
        internal void ShowPopup()
        {
            CancelEventArgs e = new();
            BeforePopup?.Invoke(this, e);
            if(e.Cancel)
                return;
            m_cms.Items.Clear();
            FillPopup(m_cms.Items);
            if(m_cms.Items.Count > 0)
                m_cms.Show(this, new Point(0, Height));
        }

        protected virtual void FillPopup(ToolStripItemCollection tsic) { }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if(Enabled)
                ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if(e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4)
                ShowPopup();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
                m_cms.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Picks one row of a data source; the edit value is the row's value member.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        public LookUpEdit() { Properties = new RepositoryItemLookUpEdit(ShowEditValue); }

        public RepositoryItemLookUpEdit Properties { get; }

        protected override string GetDisplayText(object val)
        {
            object row = Properties.GetRowByValue(val);
            return row == null ? Properties.NullText : Convert.ToString(Properties.GetMember(row, Properties.DisplayMember));
        }

        protected override void FillPopup(ToolStripItemCollection tsic)
        {
            Properties.EnsureColumns();
            foreach(object row in Properties.Rows)
            {
                object val = Properties.GetMember(row, Properties.ValueMember);
                ToolStripMenuItem tsmi = new(Convert.ToString(Properties.GetMember(row, Properties.DisplayMember))) { Checked = Equals(val, EditValue) };
                tsmi.Click += (_, _) => EditValue = val;
                tsic.Add(tsmi);
            }
        }
    }

    /// <summary>Checks any number of items; the edit value lists the checked values.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public CheckedComboBoxEdit() { Properties = new RepositoryItemCheckedComboBoxEdit(OnItemsChanged); }

        public RepositoryItemCheckedComboBoxEdit Properties { get; }

        protected override bool ChecksSeveral => true;

        private void OnItemsChanged()
        {
            EditValue = string.Join(", ", Properties.Items.GetCheckedValues());
            ShowEditValue();
        }

        protected override string GetDisplayText(object val)
            => string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Description));

        protected override void FillPopup(ToolStripItemCollection tsic)
        {
            foreach(CheckedListBoxItem i in Properties.Items)
            {
                ToolStripMenuItem tsmi = new(i.Description) { Checked = i.CheckState == CheckState.Checked, CheckOnClick = true };
                tsmi.CheckedChanged += (_, _) => i.CheckState = tsmi.Checked ? CheckState.Checked : CheckState.Unchecked;
                tsic.Add(tsmi);
            }
        }
    }

    public class TokenEditToken
    {
        public TokenEditToken(string description, object value) { Description = description; Value = value; }
        internal string Description { get; }
        public object Value { get; }
    }

    /// <summary>Selects tokens from a list; the text shows the selected tokens.</summary>
    public class TokenEdit : PopupBaseEdit
    {
        private readonly List<TokenEditToken> m_toksSelected = [];

        public TokenEdit() { Properties = new RepositoryItemTokenEdit(); }

        public RepositoryItemTokenEdit Properties { get; }
        public IReadOnlyList<TokenEditToken> SelectedItems => m_toksSelected;

        /// <summary>The selected token whose text holds the caret, or null.</summary>
        public TokenEditToken CheckedItem
        {
            get
            {
                int iStart = 0;
                foreach(TokenEditToken tok in m_toksSelected)
                {
                    int iEnd = iStart + (tok.Description ?? string.Empty).Length;
                    if(SelectionStart >= iStart && SelectionStart <= iEnd)
                        return tok;
                    iStart = iEnd + 2;
                }
                return null;
            }
        }

        protected override bool ChecksSeveral => true;

        public void SelectItem(object value)
        {
            TokenEditToken tok = Properties.Tokens.FirstOrDefault(t => Equals(t.Value, value));
            if(tok != null && !m_toksSelected.Contains(tok))
                SetSelected(tok, true);
        }

        private void SetSelected(TokenEditToken tok, bool bSelected)
        {
            if(bSelected)
                m_toksSelected.Add(tok);
            else
                m_toksSelected.Remove(tok);
            EditValue = string.Join(Properties.EditValueSeparatorChar.ToString(), m_toksSelected.Select(t => t.Value));
            Text = string.Join(", ", m_toksSelected.Select(t => t.Description));
        }

        protected override void FillPopup(ToolStripItemCollection tsic)
        {
            foreach(TokenEditToken tok in Properties.Tokens)
            {
                ToolStripMenuItem tsmi = new(tok.Description) { Checked = m_toksSelected.Contains(tok), CheckOnClick = true };
                tsmi.CheckedChanged += (_, _) => SetSelected(tok, tsmi.Checked);
                tsic.Add(tsmi);
            }
        }
    }

    /// <summary>Edits a time span typed as [d.]hh:mm:ss[.fff].</summary>
    public class TimeSpanEdit : TextEdit
    {
        public TimeSpanEdit() { Properties = new RepositoryItemTimeSpanEdit(); }

        public RepositoryItemTimeSpanEdit Properties { get; }

        public TimeSpan TimeSpan
        {
            get => EditValue is TimeSpan ts ? ts : TimeSpan.Zero;
            set => EditValue = value;
        }

        protected override string GetDisplayText(object val) => val is TimeSpan ts ? ts.ToString(@"d\.hh\:mm\:ss\.fff") : string.Empty;

        protected override object ParseText(string str) => TimeSpan.TryParse(str, out TimeSpan ts) && ts >= Properties.MinValue ? ts : EditValue;
    }

    /// <summary>A progress bar that runs without end.</summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }

        public RepositoryItemMarqueeProgressBar Properties { get; } = new();
        public object EditValue { get; set; }
    }

    /// <summary>A button that opens its drop-down control below itself.</summary>
    public class DropDownButton : Button
    {
        public object DropDownControl { get; set; }
        public Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public AppearanceObject Appearance { get; } = new();

        public void ShowDropDown()
        {
            Point pt = PointToScreen(new Point(0, Height));
            if(DropDownControl is XtraBars.PopupMenu pmu)
                pmu.ShowPopup(pt);
            else if(DropDownControl is XtraBars.PopupControlContainer pcc)
                pcc.ShowPopup(pt);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Delete, DropDown }
    public enum BorderStyles { Default, NoBorder }

    public class EditorButtonImageOptions : ImageOptions
    {
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }

    /// <summary>A button of a button editor; kept, not drawn.</summary>
    public class EditorButton
    {
        private readonly ButtonPredefines m_bpKind;

        public EditorButton(ButtonPredefines kind) { m_bpKind = kind; }

        /// <summary>
        /// Every argument but kind is dropped: caption, width, visibility, images, shortcut,
        /// appearances and tool tips are not kept, while a DevExpress editor button stores and uses
        /// them.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor) : this(kind)
        {
        }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class CheckedListBoxItem
    {
        private CheckState m_cs;

        internal CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        internal string Description { get; }
        internal Action Changed { get; set; }

        public CheckState CheckState
        {
            get => m_cs;
            set
            {
                if(m_cs == value)
                    return;
                m_cs = value;
                Changed?.Invoke();
            }
        }
    }

    /// <summary>The items of a checked editor; a change of their check state updates the editor
    /// unless an update is under way.</summary>
    public class CheckedListBoxItemCollection : IEnumerable<CheckedListBoxItem>
    {
        private readonly List<CheckedListBoxItem> m_items = [];
        private readonly Action m_acChanged;
        private int m_iUpdateCount;

        internal CheckedListBoxItemCollection(Action acChanged) { m_acChanged = acChanged; }

        public void Add(object value, string description) => m_items.Add(new CheckedListBoxItem(value, description) { Changed = OnChanged });
        public void Clear() => m_items.Clear();
        public List<object> GetCheckedValues() => m_items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
        public IEnumerator<CheckedListBoxItem> GetEnumerator() => m_items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void BeginUpdate() => m_iUpdateCount++;

        internal void EndUpdate()
        {
            m_iUpdateCount--;
            OnChanged();
        }

        private void OnChanged()
        {
            if(m_iUpdateCount <= 0)
                m_acChanged();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum TimeEditStyle { Default, TouchUI }

    /// <summary>The settings of an editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = string.Empty;
        public string NullText { get; set; } = string.Empty;
        public DefaultBoolean AllowNullInput { get; set; }
        /// <summary>
        /// BeginInit and EndInit do nothing here, so settings made between them take effect at
        /// once; in DevExpress this pair defers the item's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
    }

    /// <summary>A column of a lookup editor's popup, one per public property of the rows.</summary>
    public class LookUpColumnInfo
    {
        internal LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        internal string FieldName { get; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object m_oDataSource;
        private readonly Action m_acChanged;

        internal RepositoryItemLookUpEdit(Action acChanged) { m_acChanged = acChanged; }

        /// <summary>
        /// The filter mode is only stored: this stub's popup always lists every row, unlike
        /// DevExpress, which filters the lookup's rows as text is typed.
        /// </summary>
        public PopupFilterMode PopupFilterMode { get; set; }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public List<LookUpColumnInfo> Columns { get; } = [];

        public object DataSource
        {
            get => m_oDataSource;
            set { m_oDataSource = value; Columns.Clear(); m_acChanged(); }
        }

        internal IEnumerable<object> Rows => (m_oDataSource as IEnumerable)?.Cast<object>() ?? [];

        /// <summary>Makes the popup columns from the rows' public properties, once per data source.</summary>
        internal void EnsureColumns()
        {
            object row = Rows.FirstOrDefault();
            if(Columns.Count > 0 || row == null)
                return;
            foreach(var pi in row.GetType().GetProperties().Where(pi => pi.GetIndexParameters().Length == 0))
                Columns.Add(new LookUpColumnInfo(pi.Name));
        }

        internal object GetMember(object row, string strMember)
        {
            if(row == null || string.IsNullOrEmpty(strMember))
                return row;
            return row.GetType().GetProperty(strMember)?.GetValue(row);
        }

        internal object GetRowByValue(object val) => val == null ? null : Rows.FirstOrDefault(row => Equals(GetMember(row, ValueMember), val));
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        internal RepositoryItemCheckedComboBoxEdit(Action acChanged) { Items = new CheckedListBoxItemCollection(acChanged); }
        public CheckedListBoxItemCollection Items { get; }
        public void BeginUpdate() => Items.BeginUpdate();
        public void EndUpdate() => Items.EndUpdate();
    }

    public class RepositoryItemTokenEdit : RepositoryItem
    {
        public TokenEditAutoHeightMode AutoHeightMode { get; set; }
        public TokenEditGlyphLocation TokenGlyphLocation { get; set; }
        public int MaxExpandLines { get; set; }
        public char EditValueSeparatorChar { get; set; } = ',';
        public List<string> Separators { get; } = [","];
        public List<TokenEditToken> Tokens { get; } = [];
    }

    /// <summary>Mask settings kept by name.</summary>
    public class MaskSettings
    {
        private readonly Dictionary<string, object> m_dic = [];
        /// <summary>
        /// Settings are only stored under their name and never read back, so no mask limits or
        /// formats the typed text; in DevExpress, these settings set up the editor's input mask.
        /// </summary>
        public void Set(string name, object value) => m_dic[name] = value;
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
        public FormatInfo EditFormat { get; } = new();
        public MaskSettings MaskSettings { get; } = new();
        /// <summary>
        /// Only this lower bound is checked, by TimeSpanEdit's text parsing; typed text below it
        /// keeps the previous edit value.
        /// </summary>
        public TimeSpan MinValue { get; set; } = TimeSpan.MinValue;
        public TimeEditStyle TimeEditStyle { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
