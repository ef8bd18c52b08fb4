/*
 * A Windows Forms user control that edits one custom-property value and picks its inner edit
 * control from the kind of property it is given. SetUp stores the property and the entities it may
 * refer to. SetUpLayout then builds a single edit control, plus a summary label for byte lists and
 * collections, and SetUp loads the default content. Content is the shared state: setting it from
 * outside pushes the value into the edit control through SetControlContent, while each control's
 * change handler writes the control back into Content under the m_bIsUpdating flag and raises
 * ContentChanged. CheckValid compares what the control shows with what Content holds to report
 * null, format or item-count errors, and ValidateAndShowMessage turns a failure into a message
 * box.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Reflection;

using Eldevia.CustomProperties.Engine;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.CustomProperties.UserInterface
{
    /// <summary>Value editor for custom properties.</summary>
    [Description("A custom value editor.")]
    [DefaultEvent(name: nameof(ContentChanged))]
    [Designer(designerType: typeof(CustomValueEditorDesigner))]
    public class CustomValueEditor
    : UserControl
    {
        /// <summary>
        /// Only builds the designer children and sets defaults; no edit control exists until one of
        /// the SetUp methods runs, so Content assigned before then is only stored.
        /// </summary>
        public CustomValueEditor()
        {
            // InitializeComponent must run first because it creates imglsMain, which is wrapped on
            // the next line.
            InitializeComponent();

            // Wraps the designer's image list so images can be added to it by name; SetUp later
            // adds the picker image, and the edit buttons reach it through imglsMain.
            m_bimgls = new BetterImageList(imglsMain, funcGetOverlays:null);

            this.AutoWidth = true;
            // Sets the backing field and the property to the same default. NullText is read only
            // while combo boxes are built, so changing it later affects only editors set up after
            // the change.
            this.NullText = m_strNullText = km_strDefaultNullText;
            this.AllowNullReferences = true;

            // False means a later Content assignment is pushed into the edit control; the change
            // handlers set it to true only while they write the control's value back.
            this.m_bIsUpdating = false;
            return;
        }

        /// <summary>Setting up a custom property.</summary>
        public void SetUp(CustomProperty cp , IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
        {
            // The DPI scaler is built first because the layout methods dereference m_dpisc for
            // button and label sizes; it takes the display's current DPI from the DeviceDpi
            // property below.
            this.m_dpisc = new(iscPrevious:0 , this.DeviceDpi);
            // The picker image is registered under the key "Pick", which the byte-list and
            // collection buttons later use as their ImageKey; the whole list is then scaled to the
            // DPI.
            m_bimgls.AddImage(strName:"Pick" , Properties.Resources.Pick);
            this.m_dpisc.ScaleImageList(m_bimgls);

            // Hides the placeholder label that marks the control on a design surface.
            SwitchDesignModeOff();

            // The property and the reference entities must be stored before SetUpLayout, which
            // reads both. The entity combo box dereferences ReferenceEntities, so a property whose
            // type code is CustomPropertyManaged needs a non-null list.
            this.CustomProperty = cp;
            this.ReferenceEntities = cpmsReferredTo;

            // Builds the edit control that every later Content assignment, change handler and
            // validity check casts m_ctlEdit to.
            SetUpLayout();

            // Assigning after the layout lets the Content setter push the default into the new
            // control, because m_bIsUpdating is false here.
            this.Content = cp.DefaultContent;
            return;
        }
        /// <summary>Setting up a item custom property.</summary>
        public void SetUpItem(CollectionCustomProperty ccp , IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
        {
            // Wraps the collection property in an item property so the editor edits one element of
            // the collection rather than the whole list; the reference entities are passed on
            // unchanged.
            SetUp(new ItemSimpleCustomProperty(ccp) , cpmsReferredTo);
            return;
        }

        /// <summary>Setting up a custom value. This will call <see cref="SetUp"/> internally.</summary>
        public void SetUp(CustomValue cv , IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
        {
            // The full setup, including loading the property's default content, runs first; the
            // value's own content then replaces that default.
            SetUp(cv.AbstractTypeProperty , cpmsReferredTo);

            // Picks the content by the value's concrete class: the single content for simple and
            // option-list values, the item sequence for collections. Any other class throws, but
            // only after the layout has already been built.
            this.Content =
                 cv is SimpleCustomValue  scv ? scv.Content
                :cv is OptionListCustomValue olcv ? olcv.Content
                :cv is CollectionCustomValue ccv ? ccv.Contents
                :throw new ArgumentOutOfRangeException(nameof(cv))
            ;

            return;
        }

        /// <summary>
        /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
        /// there the control's graphics give it.
        /// </summary>
        private new int DeviceDpi
        {
            // Reads the property on Control through reflection rather than calling it, so the code
            // still runs where Control has no such property. The lookup searches typeof(Control),
            // so it does not find this private property.
            get
            {
                // When the base property exists and yields an int, that value is the result, for
                // example 144 on a display scaled to 150 percent.
                if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                    return iDpi;

                using Graphics g = CreateGraphics();
                // Fallback: the horizontal DPI of a graphics object created for this control,
                // rounded to an int; the using declaration disposes the graphics object when the
                // getter ends.
                return Convert.ToInt32(g.DpiX);
            }
        }

        /// <summary>Indicates that the content represented by the control has just changed.</summary>
        [Description("Indicates that the content represented by the control has just changed.")]
        [Browsable(true)]
        public event EventHandler? ContentChanged;

        /// <summary>Indicates whether the width is automatically adjusted for the property type.</summary>
        [Description("Gets or sets whether the contrl's width is automatically adjusted for the property type.")]
        [Browsable(true)]
        [DefaultValue(value:km_bDefaultAutoWidth)]
        public bool AutoWidth { get; set; }
        /// <summary>
        /// Default of AutoWidth and its designer DefaultValue. AutoWidth, like NullText and
        /// AllowNullReferences, is read only while the edit control is built.
        /// </summary>
        const bool km_bDefaultAutoWidth = true;

        /// <summary>Text to display for null values.</summary>
        [Description("Gets or sets the text to display for null contents.")]
        [Browsable(true)]
        [DefaultValue(value:km_strDefaultNullText)]
        public string NullText
        {
            get { return this.m_strNullText; }
            // A null assignment is stored as an empty string, so the getter never returns null.
            set { this.m_strNullText = value ?? string.Empty; return; }
        }
        /// <summary>
        /// Default for NullText, shared by the constructor and the DefaultValue attribute.
        /// </summary>
        const string km_strDefaultNullText = "<null>";

        /// <summary>Indicates whether null entities can be referenced by the value.</summary>
        [Description("Gets or sets whether null references are allowed by the control in value contents.")]
        [Browsable(true)]
        [DefaultValue(value:km_bDefaultAllowNullReferences)]
        public bool AllowNullReferences { get; set; }
        /// <summary>
        /// Default for AllowNullReferences, which decides whether the combo box for referenced
        /// entities offers a none entry.
        /// </summary>
        const bool km_bDefaultAllowNullReferences = true;

        /// <summary>Custom property represented by the editor.</summary>
        [Browsable(false)]
        public CustomProperty? CustomProperty { get; private set; }

        /// <summary>List of entities that can be referred to by the content.</summary>
        [Browsable(false)]
        public IEnumerable<ICustomPropertyManaged>? ReferenceEntities { get; private set; }

        /// <summary>Content of the property set in the editor</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(visibility:DesignerSerializationVisibility.Hidden)]
        public object? Content
        {
            // Returns the value last stored. For text-based editors this is the value parsed from
            // the control, or null when the text does not parse.
            get { return this.m_obContent; }
            set
            {
                // The value is stored before the control is touched, so the summary methods called
                // from SetControlContent read the new value through this property.
                this.m_obContent = value;
                // Outside a change handler the new value is shown in the edit control. For a text
                // box this changes Text, and when the text differs TextChanged fires. The handler
                // then parses the text back into Content and raises ContentChanged, so a
                // programmatic assignment can be replaced by its parsed form.
                if(!this.m_bIsUpdating)
                {
                    SetControlContent(obContent:value);
                }
                return;
            }
        }

        /// <summary>Indicates that the editor contains valid data.</summary>
        [Browsable(false)]
        public bool IsValid => CheckValid()==ValidationResult.OK;

        /// <summary>Checks validity of the editor's content.</summary>
        public ValidationResult CheckValid()
        {
            // Each check reads both the edit control and Content. An empty control for a
            // non-nullable property gives CantBeNull. Non-empty input with a null Content means
            // the change handler could not convert it, which gives WrongFormat. With no property
            // set up, the default branch throws.
            switch(this.CustomProperty)
            {
                case SimpleCustomProperty scp:
                    switch(scp.TypeCode)
                    {
                        case ValueTypeCode.Boolean:
                        {
                            // The indeterminate state stands for null. It can come from a user
                            // click only when ThreeState is on, but SetContent_CheckBox also sets
                            // it for null content, even when the property is non-nullable, and
                            // this check then reports it.
                            if((this.m_ctlEdit as CheckBox)!.CheckState==CheckState.Indeterminate
                            && !scp.IsNullableType
                            )
                            {
                                return ValidationResult.CantBeNull;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                        case ValueTypeCode.SByte:
                        case ValueTypeCode.Byte:
                        case ValueTypeCode.Int16:
                        case ValueTypeCode.UInt16:
                        case ValueTypeCode.Int32:
                        case ValueTypeCode.UInt32:
                        case ValueTypeCode.Int64:
                        case ValueTypeCode.UInt64:
                        case ValueTypeCode.Decimal:
                        case ValueTypeCode.Single:
                        case ValueTypeCode.Double:
                        {
                            // All numeric types share one rule. For example, for a Byte property
                            // the text "256" fits the three-character limit, but byte.TryParse in
                            // txEdit_TextChanged rejects it and leaves Content null, so
                            // WrongFormat is returned.
                            TextBox tbEdit = (this.m_ctlEdit as TextBox)!;
                            if(tbEdit.Text==string.Empty
                            &&!scp.IsNullableType
                            )
                            {
                                return ValidationResult.CantBeNull;
                            }else if(tbEdit.Text!=string.Empty
                            &&this.Content==null
                            )
                            {
                                return ValidationResult.WrongFormat;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                        case ValueTypeCode.Char:
                        {
                            ComboBox cbEdit = (this.m_ctlEdit as ComboBox)!;
                            if(cbEdit.Text==string.Empty
                            &&!scp.IsNullableType
                            )
                            {
                                return ValidationResult.CantBeNull;
                            }else if(cbEdit.Text!=string.Empty
                            &&this.Content==null
                            )
                            {
                                return ValidationResult.WrongFormat;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                        case ValueTypeCode.DateTime:
                        case ValueTypeCode.DateTimeOffset:
                        case ValueTypeCode.TimeSpan:
                        case ValueTypeCode.Guid:
                        {
                            // Dates, times and GUIDs follow the numeric rule; the matching
                            // TryParse in txEdit_TextChanged fills Content.
                            TextBox tbEdit = (this.m_ctlEdit as TextBox)!;
                            if(tbEdit.Text==string.Empty
                            &&!scp.IsNullableType
                            )
                            {
                                return ValidationResult.CantBeNull;
                            }else if(tbEdit.Text!=string.Empty
                            &&this.Content==null
                            )
                            {
                                return ValidationResult.WrongFormat;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                        case ValueTypeCode.Enum:
                        {
                            EnumComboBox eEdit = (this.m_ctlEdit as EnumComboBox)!;
                            // For enums the selected item takes the place of the text: no
                            // selection means null.
                            if(eEdit.SelectedEnumItem==null
                            &&!scp.IsNullableType
                            )
                            {
                                return ValidationResult.CantBeNull;
                            }else if(eEdit.SelectedEnumItem!=null
                            &&this.Content==null
                            )
                            {
                                return ValidationResult.WrongFormat;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                        case ValueTypeCode.Url:
                        {
                            // URLs have no CantBeNull check, so an empty URL box always passes.
                            // Non-empty text fails only when UrlTextBox gives no Url for it, which
                            // leaves Content null.
                            UrlTextBox utbEdit = (this.m_ctlEdit as UrlTextBox)!;
                            if(utbEdit.Text!=string.Empty
                            && this.Content==null
                            )
                            {
                                return ValidationResult.WrongFormat;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                        // TriValue, ByteList and CustomPropertyManaged values are each accepted
                        // whatever the control holds.
                        case ValueTypeCode.TriValue:
                        {
                            return ValidationResult.OK;
                        }
                        case ValueTypeCode.ByteList:
                        {
                            return ValidationResult.OK;
                        }
                        case ValueTypeCode.FuzzyDateTime:
                        {
                            // Fuzzy dates and fuzzy spans use the same rule with their own boxes;
                            // the change handlers copy each box's Value into Content.
                            FuzzyDateTimeBox fdtbEdit = (this.m_ctlEdit as FuzzyDateTimeBox)!;
                            if(fdtbEdit.Text==string.Empty
                            &&!scp.IsNullableType
                            )
                            {
                                return ValidationResult.CantBeNull;
                            }else if(fdtbEdit.Text!=string.Empty
                            &&this.Content==null
                            )
                            {
                                return ValidationResult.WrongFormat;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                        case ValueTypeCode.FuzzyTimeSpan:
                        {
                            FuzzyTimeSpanBox ftsbEdit = (this.m_ctlEdit as FuzzyTimeSpanBox)!;
                            if(ftsbEdit.Text==string.Empty
                            &&!scp.IsNullableType
                            )
                            {
                                return ValidationResult.CantBeNull;
                            }else if(ftsbEdit.Text!=string.Empty
                            &&this.Content==null
                            )
                            {
                                return ValidationResult.WrongFormat;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                        case ValueTypeCode.CustomPropertyManaged:
                        {
                            return ValidationResult.OK;
                        }
                        default:
                        {
                            // Among the type codes that SetUpLayout_Simple accepts, only String
                            // reaches this branch. It is exempt from CantBeNull because its
                            // handler stores the text itself, so an empty string is a valid value,
                            // not a missing one.
                            if(this.m_ctlEdit!.Text==string.Empty
                            &&!scp.IsNullableType
                            &&scp.TypeCode!=ValueTypeCode.String
                            )
                            {
                                return ValidationResult.CantBeNull;
                            }else if(this.m_ctlEdit.Text!=string.Empty
                            &&this.Content==null
                            )
                            {
                                return ValidationResult.WrongFormat;
                            }else
                            {
                                return ValidationResult.OK;
                            }
                        }
                    }
                // An option list always passes: its combo box always offers the none entry, and
                // any listed option is acceptable.
                case OptionListCustomProperty olcp:
                {
                    return ValidationResult.OK;
                }
                case CollectionCustomProperty ccp:
                {
                    // Content is expected to be a sequence here. The item count must lie within
                    // the property's bounds, both inclusive: with a minimum of 1 and a maximum of
                    // 3, no items gives WrongCardinality, while 3 items gives OK.
                    IEnumerable<object?> itmContents = ((IEnumerable)this.Content!).Cast<object?>();
                    if(ccp.MinimumCount<=itmContents.Count()
                    && itmContents.Count()<=ccp.MaximumCount
                    )
                    {
                        return ValidationResult.OK;
                    }else
                    {
                        return ValidationResult.WrongCardinality;
                    }
                }
                default:
                    throw new ArgumentOutOfRangeException(paramName:nameof(this.CustomProperty));
            }
        }

        /// <summary>
        /// Shows a message box indicating why the validation failed.
        /// Sets the keyboard focus on the edited control.
        /// </summary>
        public bool ValidateAndShowMessage()
        {
            // Returns true at once on OK. For each failure kind it builds a message that names the
            // property and shows it before returning false.
            ValidationResult vr = CheckValid();

            string strMessage;
            switch(vr)
            {
                case ValidationResult.OK:
                    return true;
                case ValidationResult.CantBeNull:
                    strMessage = "The value for "+this.CustomProperty!.Name+" can't be null.";
                    break;
                case ValidationResult.WrongFormat:
                    strMessage = "The value for "+this.CustomProperty!.Name+" is in the wrong format.";
                    break;
                case ValidationResult.WrongCardinality:
                    CollectionCustomProperty ccp = (this.CustomProperty as CollectionCustomProperty)!;
                    // Only collection properties produce WrongCardinality, so the cast to
                    // CollectionCustomProperty is expected to succeed here.
                    strMessage = $"The value for {this.CustomProperty!.Name} must contain between {ccp.MinimumCount} and {ccp.MaximumCount} items.";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(vr));
            }

            CommonDialogs.ShowDlgExclamation(strTitle:"Validation" , strMessage);

            // After the dialog closes, focus goes to this editor control as a whole, and false
            // tells the caller not to accept the input.
            this.Focus();
            return false;
        }

        /// <summary>Sets up the layout of the editor.</summary>
        void SetUpLayout()
        {
            // Dispatches on the property's class. Each branch stores its new edit control in
            // m_ctlEdit and adds it to Controls.
            CustomProperty cp = this.CustomProperty!;
            switch(cp)
            {
                case SimpleCustomProperty scp:
                {
                    SetUpLayout_Simple();
                    break;
                }case OptionListCustomProperty olcp:
                {
                    SetUpLayout_OptionList();
                    break;
                }
                case CollectionCustomProperty ccp:
                {
                    SetUpLayout_Collection();
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException(paramName:nameof(this.CustomProperty));
            }
            return;
        }

        /// <summary>Sets up the layout of the editor for a simple value.</summary>
        void SetUpLayout_Simple()
        {
            // Maps each simple type code to an edit control. Each text-box limit fits the type's
            // longest text: 4 for "-128" (SByte), 11 for "-2147483648" (Int32), 20 for the 64-bit
            // extremes, and 38 for a GUID in its braced form.
            switch((this.CustomProperty as SimpleCustomProperty)!.TypeCode)
            {
                case ValueTypeCode.Boolean:
                    SetUpLayout_Simple_CheckBox();
                    break;
                case ValueTypeCode.Byte:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:3);
                    break;
                case ValueTypeCode.SByte:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:4);
                    break;
                case ValueTypeCode.Int16:
                case ValueTypeCode.UInt16:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:6);
                    break;
                case ValueTypeCode.Int32:
                case ValueTypeCode.UInt32:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:11);
                    break;
                case ValueTypeCode.Int64:
                case ValueTypeCode.UInt64:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:20);
                    break;
                case ValueTypeCode.Decimal:
                case ValueTypeCode.Single:
                case ValueTypeCode.Double:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:32);
                    break;
                case ValueTypeCode.DateTime:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:20);
                    break;
                case ValueTypeCode.TimeSpan:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:10);
                    break;
                case ValueTypeCode.DateTimeOffset:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Right , iMaxLen:27);
                    break;
                case ValueTypeCode.Char:
                    SetUpLayout_Simple_CharComboBox();
                    break;
                case ValueTypeCode.String:
                    // Strings take their limit from the property; a limit of zero or less leaves
                    // the text box's own MaxLength.
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Left , iMaxLen:CustomProperty!.MaximumTextLength);
                    break;
                case ValueTypeCode.Enum:
                    SetUpLayout_Simple_EnumComboBox();
                    break;
                case ValueTypeCode.Guid:
                    SetUpLayout_Simple_TextBox(haContentAlignment:HorizontalAlignment.Left , iMaxLen:38);
                    break;
                case ValueTypeCode.Url:
                    SetUpLayout_Simple_UrlTextBox(iMaxLen:CustomProperty!.MaximumTextLength);
                    break;
                case ValueTypeCode.TriValue:
                    // TriValue reuses the checkbox, which SetUpLayout_Simple_CheckBox makes
                    // three-state for this type code.
                    SetUpLayout_Simple_CheckBox();
                    break;
                case ValueTypeCode.ByteList:
                    SetUpLayout_Simple_ByteListEditor();
                    break;
                case ValueTypeCode.FuzzyDateTime:
                    SetUpLayout_Simple_FuzzyDateTimeBox();
                    break;
                case ValueTypeCode.FuzzyTimeSpan:
                    SetUpLayout_Simple_FuzzyTimeSpanBox();
                    break;
                case ValueTypeCode.CustomPropertyManaged:
                    SetUpLayout_Simple_EntityComboBox();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(paramName:nameof(CustomProperty.TypeCode));
            }
            return;
        }
        /// <summary>
        /// Builds a checkbox without text. Three states are enabled for nullable booleans and for
        /// TriValue, so the indeterminate state can carry null.
        /// </summary>
        void SetUpLayout_Simple_CheckBox()
        {
            SimpleCustomProperty scp = (this.CustomProperty as SimpleCustomProperty)!;
            
            CheckBox cb = new();
            {
                this.m_ctlEdit = cb;
                // The checkbox is not docked and keeps its default size; it is moved down by the
                // DPI-scaled 6 minus 6.
                cb.Location = new(0 , Convert.ToInt32(this.m_dpisc!.Scale(6)) - 6);
                cb.Text = string.Empty;
                cb.ThreeState = scp.IsNullableType || scp.TypeCode==ValueTypeCode.TriValue;
                // Click is handled rather than CheckedChanged, so when SetContent_CheckBox changes
                // CheckState in code, no ContentChanged is raised.
                cb.Click += new EventHandler(chkEdit_Click);
            }
            Controls.Add(value:cb);

            return;
        }
        /// <summary>
        /// With AutoWidth the character combo box is capped at a fixed 75 pixels, unlike the
        /// measured text editors; docking fills the width up to that cap.
        /// </summary>
        void SetUpLayout_Simple_CharComboBox()
        {
            ComboBox cbEdit = new();
            {
                this.m_ctlEdit = cbEdit;
                if(this.AutoWidth)
                {
                    Size szDesiredSize = new Size(75 , cbEdit.Height);
                    cbEdit.MaximumSize = szDesiredSize;
                }
                cbEdit.Dock = DockStyle.Fill;
                // The DropDown style lets the user type any character or escape, as well as pick
                // one of the named special characters.
                cbEdit.DropDownStyle = ComboBoxStyle.DropDown;
                cbEdit.Items.AddRange(ks_CharComboBoxValues.Select(tu=>tu.Item1).ToArray());
                cbEdit.TextChanged+= new EventHandler(cbCharEdit_TextChanged);
            }
            Controls.Add(value:cbEdit);

            return;
        }
        /// <summary>
        /// Shared by every simple type that is entered as plain text; only the alignment and the
        /// character limit differ between them.
        /// </summary>
        void SetUpLayout_Simple_TextBox(HorizontalAlignment haContentAlignment , int iMaxLen)
        {
            TextBox tbEdit = new();
            {
                this.m_ctlEdit = tbEdit;
                if(this.AutoWidth)
                {
                    // With AutoWidth the width is that of iMaxLen 'a' characters in the box's
                    // font, rounded up by RoundWidth and set as MaximumSize.
                    Size szDesiredSize = new(TextRenderer.MeasureText(text:new string('a' , iMaxLen) , tbEdit.Font).Width , tbEdit.Height);
                    szDesiredSize = RoundWidth(szMeasured:szDesiredSize);
                    tbEdit.MaximumSize = szDesiredSize;
                }
                // Docking fills the editor's width, but with AutoWidth on, MaximumSize caps it at
                // the measured width.
                tbEdit.Dock = DockStyle.Fill;
                tbEdit.TextAlign = haContentAlignment;
                // A limit of zero or less leaves the TextBox's own default MaxLength.
                if(iMaxLen>0)
                {
                    tbEdit.MaxLength = iMaxLen;
                }
                tbEdit.TextChanged+= new EventHandler(txEdit_TextChanged);
            }
            Controls.Add(value:tbEdit);

            return;
        }
        void SetUpLayout_Simple_EnumComboBox()
        {
            SimpleCustomProperty scp = (CustomProperty as SimpleCustomProperty)!;

            Type tEnum;
            // For a nullable enum property the combo box uses the underlying enum type, because
            // Nullable<T> itself has no enum names.
            if(scp.IsNullableType)
            {
                tEnum = Nullable.GetUnderlyingType(scp.ValueType)!;
            }else
            {
                tEnum = scp.ValueType;
            }

            EnumComboBox ecbEdit = new();
            {
                Control ctlEdit = this.m_ctlEdit = ecbEdit;
                if(this.AutoWidth)
                {
                    // The width fits the longest enum name in 'a' characters plus one vertical
                    // scrollbar width for the drop-down part, then it is rounded up to 25 pixels.
                    Size szDesiredSize = new(TextRenderer.MeasureText(text:new string('a' , Enum.GetNames(tEnum).Max(str=>str.Length)) , ctlEdit.Font).Width + SystemInformation.VerticalScrollBarWidth , ctlEdit.Height);
                    szDesiredSize = RoundWidth(szMeasured:szDesiredSize);
                    ctlEdit.MaximumSize = szDesiredSize;
                }
                ctlEdit.Dock = DockStyle.Fill;
                // NoneText is copied now, so a later change of NullText does not reach this combo
                // box; the none entry is offered only for nullable enums.
                ecbEdit.NoneText = this.NullText;
                ecbEdit.UseNone = scp.IsNullableType;
                ecbEdit.SetUp(tEnum , funcDisplay:e=>e.ToString() , funcFilter:null);
                ecbEdit.SelectedIndexChanged += new EventHandler(ecbEdit_SelectedIndexChanged);
            }
            Controls.Add(value:ecbEdit);

            return;
        }
        /// <summary>
        /// Sized the same way as the plain text box, but the limit goes to
        /// UrlTextBox.MaximumLength.
        /// </summary>
        void SetUpLayout_Simple_UrlTextBox(int iMaxLen)
        {
            UrlTextBox utbEdit = new();
            {
                this.m_ctlEdit = utbEdit;
                if(this.AutoWidth)
                {
                    Size szDesiredSize = new(TextRenderer.MeasureText(text:new string('a' , iMaxLen) , utbEdit.Font).Width , utbEdit.Height);
                    szDesiredSize = RoundWidth(szMeasured:szDesiredSize);
                    utbEdit.MaximumSize = szDesiredSize;
                }
                utbEdit.Dock = DockStyle.Fill;
                if(iMaxLen>0)
                {
                    utbEdit.MaximumLength = iMaxLen;
                }
                utbEdit.TextChanged+= new EventHandler(utxEdit_TextChanged);
            }
            Controls.Add(value:utbEdit);

            return;
        }
        void SetUpLayout_Simple_ByteListEditor()
        {
            // Byte lists are edited in a dialog: a flat picker button at the origin opens it, and
            // a label to its right summarizes the bytes.
            Button buEditByteList = new();
            {
                Control ctlEdit = this.m_ctlEdit = buEditByteList;
                ctlEdit.Location = Point.Empty;
                // The button size is DPI-scaled from 21 by 21, and the label starts at the scaled
                // point 21,3 beside it.
                ctlEdit.Size = this.m_dpisc!.Scale(new Size(21 , 21));
                buEditByteList.FlatStyle = FlatStyle.Flat;
                buEditByteList.FlatAppearance.BorderSize = 0;
                ctlEdit.Text = string.Empty;
                buEditByteList.ImageList = this.imglsMain;
                buEditByteList.ImageKey = "Pick";
                ctlEdit.Click += new EventHandler(buEditByteList_Click);
            }
            this.m_laSummary = new()
            {
                AutoSize = false,
                Location = this.m_dpisc.Scale(new Point(21 , 3)),
            };
            this.m_laSummary.Size = this.m_dpisc.Scale(new Size(this.ClientSize.Width - 21 , this.m_laSummary.Height));
            // Anchoring to the left and right makes the summary stretch with the editor;
            // ShowSummary_ByteList fills in its text.
            this.m_laSummary.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            // Double-clicking the summary acts like clicking the button, so the whole width of the
            // editor opens the dialog.
            this.m_laSummary.DoubleClick += new EventHandler(delegate(object? _ , EventArgs _)
            {
                buEditByteList.Focus();
                buEditByteList.PerformClick();
                return;
            });
            Controls.Add(value:buEditByteList);
            Controls.Add(value:this.m_laSummary);
            return;
        }
        void SetUpLayout_Simple_FuzzyDateTimeBox()
        {
            FuzzyDateTimeBox fdtbEdit = new();
            {
                this.m_ctlEdit = fdtbEdit;
                if(this.AutoWidth)
                {
                    // With AutoWidth the box is sized to a fixed sample date-and-time string
                    // rather than to a character count.
                    Size szDesiredSize = new(TextRenderer.MeasureText(text:"10/09/1967 17:15:26" , fdtbEdit.Font).Width , fdtbEdit.Height);
                    szDesiredSize = RoundWidth(szMeasured:szDesiredSize);
                    fdtbEdit.MaximumSize = szDesiredSize;
                }
                fdtbEdit.Dock = DockStyle.Fill;
                fdtbEdit.TextChanged+= new EventHandler(fdtxEdit_TextChanged);
            }
            Controls.Add(value:fdtbEdit);

            return;
        }
        void SetUpLayout_Simple_FuzzyTimeSpanBox()
        {
            FuzzyTimeSpanBox ftsxEdit = new();
            {
                this.m_ctlEdit = ftsxEdit;
                if(this.AutoWidth)
                {
                    // Fuzzy time spans are sized to the width of 22 '8' characters, rounded up to
                    // 25 pixels.
                    Size szDesiredSize = new(TextRenderer.MeasureText(text:new string('8' , 11 + 11) , ftsxEdit.Font).Width , ftsxEdit.Height);
                    szDesiredSize = RoundWidth(szMeasured:szDesiredSize);
                    ftsxEdit.MaximumSize = szDesiredSize;
                }
                ftsxEdit.Dock = DockStyle.Fill;
                ftsxEdit.TextChanged+= new EventHandler(ftsxEdit_TextChanged);
            }
            Controls.Add(value:ftsxEdit);

            return;
        }
        void SetUpLayout_Simple_EntityComboBox()
        {
            SimpleCustomProperty scp = (this.CustomProperty as SimpleCustomProperty)!;

            // Only reference entities whose runtime type can be assigned to the property's value
            // type are offered; if the value type is an interface, only entities that implement it
            // appear. This throws if ReferenceEntities is null.
            IEnumerable<ICustomPropertyManaged> cpms = this.ReferenceEntities!.Where(en=>scp.ValueType.IsAssignableFrom(en.GetType()));

            EntityComboBox ecbEdit = new();
            {
                this.m_ctlEdit = ecbEdit;
                ecbEdit.Dock = DockStyle.Fill;
                // No AutoWidth sizing is applied here. The none entry depends on
                // AllowNullReferences, not on the property's nullability.
                ecbEdit.UseNone = this.AllowNullReferences;
                ecbEdit.NoneText = this.NullText;
                ecbEdit.SetUp(cpms , funcDisplay:en=>en.DisplayText);
                ecbEdit.SelectedIndexChanged += new EventHandler(encbEditSimple_SelectedIndexChanged);
            }
            Controls.Add(value:ecbEdit);
            return;
        }

        /// <summary>Sets up the layout of the editor for an optionlist.</summary>
        void SetUpLayout_OptionList()
        {
            OptionListCustomProperty olcp = (this.CustomProperty as OptionListCustomProperty)!;

            EntityComboBox ecbEdit = new();
            {
                Control ctlEdit = this.m_ctlEdit = ecbEdit;
                if(this.AutoWidth)
                {
                    // The width fits the longest option. With no options a 10-character width is
                    // used, because Max on an empty sequence would throw.
                    int iMaxLen = olcp.Options.Any() ? olcp.Options.Max(str=>str.Length) : 10;
                    Size szDesiredSize = new(TextRenderer.MeasureText(text:new string('a' , iMaxLen) , ctlEdit.Font).Width + SystemInformation.VerticalScrollBarWidth , ctlEdit.Height);
                    szDesiredSize = RoundWidth(szMeasured:szDesiredSize);
                    ctlEdit.MaximumSize = szDesiredSize;
                }
                ctlEdit.Dock = DockStyle.Fill;
                // The option list always offers a none entry, whatever the property says.
                ecbEdit.UseNone = true;
                ecbEdit.NoneText = this.NullText;
                ecbEdit.SetUp(olcp.Options, funcDisplay:str=>str);
                ecbEdit.SelectedIndexChanged+= new EventHandler(encbEditOptionList_SelectedIndexChanged);
            }
            Controls.Add(value:ecbEdit);

            return;
        }

        /// <summary>Sets up the layout of the editor for a collection.</summary>
        void SetUpLayout_Collection()
        {
            // Collections use the same button-and-summary layout as byte lists; here the button
            // opens DlgEditCollection.
            CollectionCustomProperty ccp = (this.CustomProperty as CollectionCustomProperty)!;

            Button buEditCollection = new();
            {
                Control ctlEdit = this.m_ctlEdit = buEditCollection;
                ctlEdit.Location = new Point(0 , 0);
                ctlEdit.Size = this.m_dpisc!.Scale(new Size(21 , 21));
                buEditCollection.FlatStyle = FlatStyle.Flat;
                buEditCollection.FlatAppearance.BorderSize = 0;
                ctlEdit.Text = string.Empty;
                buEditCollection.ImageList = this.imglsMain;
                buEditCollection.ImageKey = "Pick";
                ctlEdit.Click+= new EventHandler(buEditCollection_Click);
            }
            this.m_laSummary = new()
            {
                AutoSize = false,
                Location = this.m_dpisc.Scale(new Point(21 , 3)),
            };
            this.m_laSummary.Size = this.m_dpisc.Scale(new Size(this.ClientSize.Width - 21 , this.m_laSummary.Height));
            this.m_laSummary.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.m_laSummary.DoubleClick += new EventHandler(delegate(object? _ , EventArgs _)
            {
                buEditCollection.Focus();
                buEditCollection.PerformClick();
                return;
            });

            Controls.Add(value:buEditCollection);
            Controls.Add(value:this.m_laSummary);
            return;
        }

        /// <summary>Rounds up a measured size on the screen so that its width is a multiple of 25 pixels.</summary>
        static Size RoundWidth(Size szMeasured)
        {
            // Integer ceiling to the next multiple of 25: a measured width of 83 gives (83 + 24) /
            // 25 * 25 = 100, and 100 stays 100. The height is kept.
            int iBase = 25;
            return new Size((szMeasured.Width + iBase - 1) / iBase * iBase , szMeasured.Height);
        }

        /// <summary>Switching the control out of design mode (turning off <see cref="laDesignModeMessage"/>).</summary>
        void SwitchDesignModeOff()
        {
            // Called from SetUp before the edit control is added, so the placeholder no longer
            // shows over the real editor.
            laDesignModeMessage.Visible = false;
            return;
        }

        /// <summary>Initializes the control from the value of its content.</summary>
        /// <param name="obContent">Content to initialize from.</param>
        void SetControlContent(object? obContent)
        {
            // Before SetUp there is no edit control, so Content assignments are only stored.
            if(this.CustomProperty==null)
            {
                return;
            }

            // Each branch casts the boxed content to the type its property kind holds; content of
            // another type, such as an int for a Boolean property, throws InvalidCastException.
            switch(this.CustomProperty)
            {
                case SimpleCustomProperty scp:
                {
                    ValueTypeCode vtc = scp.TypeCode;
                    switch(vtc)
                    {
                        case ValueTypeCode.Boolean:
                            SetContent_CheckBox(bqContent:(bool?)obContent);
                            break;
                        case ValueTypeCode.SByte:
                        case ValueTypeCode.Byte:
                        case ValueTypeCode.Int16:
                        case ValueTypeCode.UInt16:
                        case ValueTypeCode.Int32:
                        case ValueTypeCode.UInt32:
                        case ValueTypeCode.Int64:
                        case ValueTypeCode.UInt64:
                        case ValueTypeCode.Decimal:
                        case ValueTypeCode.Single:
                        case ValueTypeCode.Double:
                        {
                            // Numeric, date, time and GUID values are shown with ToString, and the
                            // text handler parses them back with the matching TryParse; both use
                            // the current culture.
                            SetContent_TextBox(obContent);
                            break;
                        }
                        case ValueTypeCode.DateTime:
                        case ValueTypeCode.DateTimeOffset:
                        case ValueTypeCode.TimeSpan:
                        case ValueTypeCode.Guid:
                        {
                            SetContent_TextBox(obContent);
                            break;
                        }
                        case ValueTypeCode.Char:
                            SetContent_CharComboBox(chqContent:(char?)obContent);
                            break;
                        case ValueTypeCode.String:
                            SetContent_TextBox(obContent);
                            break;
                        case ValueTypeCode.Enum:
                            SetContent_EnumComboBox(eContent:(Enum?)obContent);
                            break;
                        case ValueTypeCode.Url:
                            SetContent_UrlTextBox(uriContent:(Uri?)obContent);
                            break;
                        case ValueTypeCode.TriValue:
                            // A TriValue is shown on the three-state checkbox by converting it to
                            // a nullable bool; a null TriValue becomes the indeterminate state.
                            TriValue? tvContent = (TriValue?)obContent;
                            bool? bqContent;
                            if(!tvContent.HasValue)
                            {
                                bqContent = null;
                            }else
                            {
                                bqContent = (bool?)tvContent.GetValueOrDefault();
                            }
                            SetContent_CheckBox(bqContent);
                            break;
                        case ValueTypeCode.ByteList:
                        {
                            // Byte lists, and collections below, only refresh the summary label.
                            // They read this.Content, which the setter has already stored.
                            ShowSummary_ByteList();
                            break;
                        }
                        case ValueTypeCode.FuzzyDateTime:
                        {
                            SetContent_FuzzyDateTimeBox(fdtqContent:(FuzzyDateTime?)obContent);
                            break;
                        }
                        case ValueTypeCode.FuzzyTimeSpan:
                        {
                            SetContent_FuzzyTimeSpanBox(ftsqContent:(FuzzyTimeSpan?)obContent);
                            break;
                        }
                        case ValueTypeCode.CustomPropertyManaged:
                        {
                            SetContent_EntityComboBox(cpmContent:(ICustomPropertyManaged?)obContent);
                            break;
                        }
                        default:
                            // Reached only for type codes that SetUpLayout_Simple would already
                            // have rejected.
                            throw new InvalidOperationException(message:"Unexpected value type code: "+scp.TypeCode.ToString());
                    }
                    break;
                }
                case OptionListCustomProperty olcp:
                {
                    SetContent_OptionListEntityComboBox(strContent:(string?)obContent);
                    break;
                }
                case CollectionCustomProperty ccp:
                {
                    ShowSummary_Collection();
                    break;
                }
                default:
                    throw new InvalidOperationException(message:"Unexpected type of custom property: "+this.CustomProperty!.GetType().Name);
            }
            return;
        }

        /// <summary>Sets the content of a checkbox from a nullable boolean.</summary>
        /// <param name="bqContent">Content to set from.</param>
        void SetContent_CheckBox(bool? bqContent)
        {
            // Maps null to Indeterminate, true to Checked and false to Unchecked; chkEdit_Click
            // maps them back the same way.
            CheckBox chkEdit = (this.m_ctlEdit as CheckBox)!; 
            chkEdit.CheckState =
                !bqContent.HasValue ? CheckState.Indeterminate
                : bqContent.GetValueOrDefault() ? CheckState.Checked
                : CheckState.Unchecked
            ;
            return;
        }

        /// <summary>Sets the content of a text box from a boxed object.</summary>
        /// <param name="obContent">Content to set from.</param>
        void SetContent_TextBox(object? obContent)
        {
            TextBox tbEdit = (this.m_ctlEdit as TextBox)!;
            // Null is shown as an empty box, which CheckValid then treats as a missing value.
            if(obContent==null)
            {
                tbEdit.Text = string.Empty;
            }else
            {
                tbEdit.Text = obContent.ToString();
            }
            return;
        }
        void SetContent_CharComboBox(char? chqContent)
        {
            ComboBox cbEdit = (this.m_ctlEdit as ComboBox)!;

            // Clears any selection before the text is set, so a previously picked special
            // character does not stay selected.
            cbEdit.SelectedItem = null;
            cbEdit.Text = GetComboTextForChar(chqContent);
            return;
        }
        /// <summary>
        /// Turns a char into combo text: null gives an empty string, a character listed in
        /// ks_CharComboBoxValues gives its name such as "&lt;tab&gt;", and any other character
        /// gives a one-character string of itself.
        /// </summary>
        static string GetComboTextForChar(char? chq)
        {
            if(!chq.HasValue)
            {
                return string.Empty;
            }
            // FirstOrDefault returns the default tuple (null, '\0') when nothing matches. Because
            // '\0' is listed under the name "<zero>", a null name marks the no-match case.
            var (strName, chExpected) = ks_CharComboBoxValues.FirstOrDefault(tuFind=>tuFind.Item2==chq.Value);
            if(strName==null && chExpected==char.MinValue)
            {
                // the char was not one of the special vlaues
                if(char.IsControl(chq.Value) || char.IsWhiteSpace(chq.Value))
                {
                    // ConvertFromUtf32 of a control or whitespace char gives the same
                    // one-character string as ToString; a vertical tab, which is not listed, comes
                    // back as itself.
                    return char.ConvertFromUtf32((int)chq.Value);
                }else
                {
                    return chq.Value.ToString();
                }

            }else
            {
                return strName;
            }
        }
        static char? GetCharFromComboText(string strText)
        {
            switch(strText.Length)
            {
                case 0:
                    return null;
                case 1:
                    return strText[0];
                default:
                    if(strText[0]=='\\')
                    {
                        if(strText.Length<3)
                        {
                            return null;
                        }else if(strText[1]=='u')
                        {
                            if(!int.TryParse(strText.Substring(2) , NumberStyles.HexNumber , CultureInfo.InvariantCulture , out int i))
                            {
                                return null;
                            }else
                            {
                                return (char)i;
                            }
                        }else
                        {
                            return null;
                        }
                    }else
                    {
                        // Names are compared exactly and case-sensitively, so "<TAB>" finds no
                        // match and gives null.
                        var (strFound,chFound) = ks_CharComboBoxValues.FirstOrDefault(tuFind=>tuFind.Item1==strText);
                        if(strFound==null && chFound==char.MinValue)
                        {
                            return null;
                        }else
                        {
                            return chFound;
                        }
                    }
            }
        }

        /// <summary>Sets the content of an enum combobox from an enum value.</summary>
        /// <param name="eContent">Content to set from.</param>
        void SetContent_EnumComboBox(Enum? eContent)
        {
            EnumComboBox ecbEdit = (this.m_ctlEdit as EnumComboBox)!;
            ecbEdit.SelectedEnumItem = eContent;
            return;
        }
        void SetContent_UrlTextBox(Uri? uriContent)
        {
            UrlTextBox utbEdit = (this.m_ctlEdit as UrlTextBox)!;
            utbEdit.Url = uriContent;
            return;
        }
        void SetContent_FuzzyDateTimeBox(FuzzyDateTime? fdtqContent)
        {
            FuzzyDateTimeBox fdtbEdit = (this.m_ctlEdit as FuzzyDateTimeBox)!;
            // Null content is shown as the box's Empty value.
            fdtbEdit.Value = fdtqContent ?? FuzzyDateTime.Empty;
            return;
        }
        void SetContent_FuzzyTimeSpanBox(FuzzyTimeSpan? ftsqContent)
        {
            FuzzyTimeSpanBox ftbEdit = (this.m_ctlEdit as FuzzyTimeSpanBox)!;
            // Null content is shown as the box's Empty value, as for fuzzy dates.
            ftbEdit.Value = ftsqContent ?? FuzzyTimeSpan.Empty;
            return;
        }
        void SetContent_EntityComboBox(ICustomPropertyManaged? cpmContent)
        {
            EntityComboBox ecbEdit = (this.m_ctlEdit as EntityComboBox)!;
            ecbEdit.SelectedEntity = cpmContent;
            return;
        }
        void SetContent_OptionListEntityComboBox(string? strContent)
        {
            EntityComboBox ecbEdit = (this.m_ctlEdit as EntityComboBox)!;
            // The option string itself serves as the selected entity, matching the strings passed
            // to SetUp in SetUpLayout_OptionList.
            ecbEdit.SelectedEntity = strContent;
            return;
        }


        /// <summary>Shows an at-a-glance representation of the set of bytes on the editor.</summary>
        void ShowSummary_ByteList()
        {
            // Reads the stored content, so the new value must already be in Content when this
            // runs; the label shows the byte count with the singular or plural word.
            ByteList bl = (this.Content as ByteList)!;
            string strSummary = DataConversion.Int32ToTextCount(bl.Length , "byte" , "bytes");
            m_laSummary!.Text = strSummary;
            return;
        }

        /// <summary>Shows an at-a-glance representation of the items of a collection inputted on the editor.</summary>
        void ShowSummary_Collection()
        {
            CollectionCustomProperty ccp = (this.CustomProperty as CollectionCustomProperty)!;

            // Each item is formatted with CustomValue.FormatForDisplay and the items are joined
            // with "; ". An empty collection shows "(none)".
            IEnumerable<object?> itmContents = (this.Content as IEnumerable)!.Cast<object?>();
            string strSummary;
            if(!itmContents.Any())
            {
                strSummary = "(none)";
            }else
            {
                strSummary = string.Join("; " , itmContents.Select(ob=>CustomValue.FormatForDisplay(ob , false)));
            }

            m_laSummary!.Text = strSummary;
            return;
        }

        /// <summary>Called when the check state of the edited <see cref="System.Windows.Forms.CheckBox"/> has changed.</summary>
        void chkEdit_Click(object? sender , EventArgs e)
        {
            // Click fires after the checkbox has moved to its next state, so CheckState already
            // holds the new value.
            CheckBox chkEdit = (CheckBox)sender!;

            // Every handler uses the same order. It raises the flag, then writes Content, so the
            // setter skips SetControlContent and does not rewrite the control being edited. It
            // then lowers the flag and raises ContentChanged.
            this.m_bIsUpdating = true;
            Content = chkEdit.CheckState switch
            {
                CheckState.Checked => true,
                CheckState.Unchecked => false,
                CheckState.Indeterminate => null,
                _=>throw new InvalidOperationException(message:"Unexpected check state: "+chkEdit.CheckState.ToString()),
            };
            this.m_bIsUpdating = false;

            // The event is raised after the flag is cleared, so a subscriber that assigns Content
            // has it pushed into the control as usual.
            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        /// <summary>Called when the edited character <see cref="System.Windows.Forms.ComboBox"/> has been changed.</summary>
        void cbCharEdit_TextChanged(object? sender , EventArgs e)
        {
            ComboBox cbEdit = (ComboBox)sender!;

            this.m_bIsUpdating = true;
            // Text that does not convert, such as "ab", stores null; CheckValid then reports
            // WrongFormat for it.
            Content = GetCharFromComboText(cbEdit.Text);
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        /// <summary>Called when the edited <see cref="System.Windows.Forms.TextBox"/> has been changed.</summary>
        void txEdit_TextChanged(object? sender , EventArgs e)
        {
            TextBox tbEdit = (sender as TextBox)!;

            this.m_bIsUpdating = true;
            // Content is cleared first, so any failed parse leaves null, which CheckValid reads as
            // WrongFormat when the text is not empty.
            Content = null;
            // TryParse uses the current culture, the same as ToString in SetContent_TextBox. The
            // handler runs on every keystroke, so partial input such as "-" for an Int32 gives
            // null until a digit follows.
            switch(this.CustomProperty!.TypeCode)
            {
                case ValueTypeCode.Byte:
                {
                    if(byte.TryParse(tbEdit.Text , out byte ui1))
                    {
                        // A successful parse stores the value boxed as its own type, such as byte
                        // rather than int, which matches the casts in SetControlContent.
                        Content = ui1;
                    }
                    break;
                }
                case ValueTypeCode.SByte:
                {
                    if(sbyte.TryParse(tbEdit.Text , out sbyte i1))
                    {
                        Content = i1;
                    }
                    break;
                }
                case ValueTypeCode.Int16:
                {
                    if(short.TryParse(tbEdit.Text , out short i2))
                    {
                        Content = i2;
                    }
                    break;
                }
                case ValueTypeCode.UInt16:
                {
                    if(ushort.TryParse(tbEdit.Text , out ushort ui2))
                    {
                        Content = ui2;
                    }
                    break;
                }
                case ValueTypeCode.Int32:
                {
                    if(int.TryParse(tbEdit.Text , out int i4))
                    {
                        Content = i4;
                    }
                    break;
                }
                case ValueTypeCode.UInt32:
                {
                    if(uint.TryParse(tbEdit.Text , out uint ui4))
                    {
                        Content = ui4;
                    }
                    break;
                }
                case ValueTypeCode.Int64:
                {
                    if(long.TryParse(tbEdit.Text , out long i8))
                    {
                        Content = i8;
                    }
                    break;
                }
                case ValueTypeCode.UInt64:
                {
                    if(ulong.TryParse(tbEdit.Text , out ulong ui8))
                    {
                        Content = ui8;
                    }
                    break;
                }
                case ValueTypeCode.Decimal:
                {
                    if(decimal.TryParse(tbEdit.Text , out decimal dec))
                    {
                        Content = dec;
                    }
                    break;
                }
                case ValueTypeCode.Single:
                {
                    if(float.TryParse(tbEdit.Text , out float fl))
                    {
                        Content = fl;
                    }
                    break;
                }
                case ValueTypeCode.Double:
                {
                    if(double.TryParse(tbEdit.Text , out double d))
                    {
                        Content = d;
                    }
                    break;
                }
                case ValueTypeCode.DateTime:
                {
                    if(DateTime.TryParse(tbEdit.Text , out DateTime dt))
                    {
                        Content = dt;
                    }
                    break;
                }
                case ValueTypeCode.DateTimeOffset:
                {
                    if(DateTimeOffset.TryParse(tbEdit.Text , out DateTimeOffset dto))
                    {
                        Content = dto;
                    }
                    break;
                }
                case ValueTypeCode.TimeSpan:
                {
                    if(TimeSpan.TryParse(tbEdit.Text , out  TimeSpan ts))
                    {
                        Content = ts;
                    }
                    break;
                }
                case ValueTypeCode.String:
                {
                    // Strings are stored as typed, including the empty string, so this editor
                    // never stores null for them.
                    Content = tbEdit.Text;
                    break;
                }
                case ValueTypeCode.Guid:
                {
                    if(Guid.TryParse(tbEdit.Text , out Guid guid))
                    {
                        Content = guid;
                    }
                    break;
                }
                default:
                {
                    // Only type codes laid out with a plain TextBox reach this handler.
                    throw new InvalidOperationException(message:"Unexpected type code: "+this.CustomProperty.TypeCode.ToString());
                }
            }
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        /// <summary>Called when the selected index in the edited <see cref="EnumComboBox"/> has been changed.</summary>
        void ecbEdit_SelectedIndexChanged(object? sender , EventArgs e)
        {
            EnumComboBox ecbEdit = (EnumComboBox)sender!;

            this.m_bIsUpdating = true;
            Content = ecbEdit.SelectedEnumItem;
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        void utxEdit_TextChanged(object? sender , EventArgs e)
        {
            UrlTextBox utbEdit = (sender as UrlTextBox)!;

            this.m_bIsUpdating = true;
            // The box's Url becomes the content; when the text gives no Url it is null, and
            // CheckValid compares that with the text.
            Content = utbEdit.Url;
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        /// <summary>Called when the edit button for the <see cref="ByteList"/> has been clicked.</summary>
        void buEditByteList_Click(object? sender , EventArgs e)
        {
            // Opens a modal dialog on the current byte list. Any result other than OK leaves
            // Content untouched and raises no event.
            DlgEditByteList dbl = new(this.CustomProperty as SimpleCustomProperty , this.Content as ByteList);
            DialogResult dr = dbl.ShowDialog();
            if(dr!=DialogResult.OK)
            {
                return;
            }

            this.m_bIsUpdating = true;
            // With the flag raised, the setter does not refresh the control, so the summary is
            // refreshed by hand right after the new list is stored.
            this.Content = dbl.Data_ByteList;
            ShowSummary_ByteList();
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }


        /// <summary>Called when the edited <see cref="FuzzyDateTimeBox"/> has been changed.</summary>
        void fdtxEdit_TextChanged(object? sender , EventArgs e)
        {
            FuzzyDateTimeBox fdtbEdit = (sender as FuzzyDateTimeBox)!;

            this.m_bIsUpdating = true;
            // The box's Value replaces the content on every text change, including partial input.
            Content = fdtbEdit.Value;
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        /// <summary>Called when the edited <see cref="FuzzyTimeSpanBox"/> has been changed.</summary>
        void ftsxEdit_TextChanged(object? sender , EventArgs e)
        {
            FuzzyTimeSpanBox ftbEdit = (sender as FuzzyTimeSpanBox)!;

            this.m_bIsUpdating = true;
            Content = ftbEdit.Value;
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        /// <summary>Called when the edited <see cref="EntityComboBox"/> has changed.</summary>
        void encbEditSimple_SelectedIndexChanged(object? sender , EventArgs e)
        {
            EntityComboBox ecbEdit = (sender as EntityComboBox)!;

            this.m_bIsUpdating = true;
            Content = ecbEdit.SelectedEntity;
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        /// <summary>Called when the edited <see cref="EntityComboBox"/> has changed.</summary>
        void encbEditOptionList_SelectedIndexChanged(object? sender , EventArgs e)
        {
            EntityComboBox ecbEdit = (sender as EntityComboBox)!;

            this.m_bIsUpdating = true;
            // The selection is cast back to the option string that SetUpLayout_OptionList
            // supplied.
            Content = (string?)ecbEdit.SelectedEntity;
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }

        /// <summary>Called when the edit button for the collection has been clicked.</summary>
        void buEditCollection_Click(object? sender , EventArgs e)
        {
            // Opens a modal dialog on the current items, with the reference entities passed along.
            // Any result other than OK leaves Content untouched and raises no event.
            DlgEditCollection dec = new(
                this.CustomProperty as CollectionCustomProperty , 
                (System.Collections.IEnumerable?)this.Content ,
                this.ReferenceEntities
            );
            DialogResult dr = dec.ShowDialog();
            if(dr!=DialogResult.OK)
            {
                return;
            }

            this.m_bIsUpdating = true;
            // The items returned by the dialog replace the content. The summary is then redrawn
            // explicitly, for the same reason as in buEditByteList_Click.
            this.Content = dec.Data_Items;
            ShowSummary_Collection();
            this.m_bIsUpdating = false;

            ContentChanged?.Invoke(this , EventArgs.Empty);
            return;
        }


        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds imglsMain because that
            // image list was created with it.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            return;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.laDesignModeMessage = new System.Windows.Forms.Label();
            this.imglsMain = new System.Windows.Forms.ImageList(components);
            this.SuspendLayout();
            // 
            // laDesignModeMessage
            // 
            this.laDesignModeMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.laDesignModeMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laDesignModeMessage.Location = new System.Drawing.Point(0, 0);
            this.laDesignModeMessage.Name = "laDesignModeMessage";
            this.laDesignModeMessage.Size = new System.Drawing.Size(200, 21);
            this.laDesignModeMessage.TabIndex = 0;
            this.laDesignModeMessage.Text = "<CustomValueEditor>";
            this.laDesignModeMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CustomValueEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laDesignModeMessage);
            this.Name = "CustomValueEditor";
            this.Size = new System.Drawing.Size(200, 21);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>Underlying value of the editor.</summary>
        private object? m_obContent;
        /// <summary>Text to display for null values.</summary>
        private string m_strNullText;
        /// <summary>Images of the control.</summary>
        private readonly BetterImageList m_bimgls;
        /// <summary>Scaler ofr different display resolutions.</summary>
        private DpiScaler? m_dpisc;
        /// <summary>Edit control used to input the actual value.</summary>
        private Control? m_ctlEdit;
        /// <summary>Summarize the content of the control.</summary>
        private Label? m_laSummary;
        /// <summary>Character whose width serves to measure the width of some editors.</summary>
        const char k_chWidthBase = 'a';
        /// <summary>Pairs of names and values used in the character combo box to select control characters.</summary>
        static readonly List<(string strValueName , char chValue)> ks_CharComboBoxValues =
        [
            ("<zero>" , '\0'),
            ("<return>" , '\r'),
            ("<new line>" , '\n'),
            ("<tab>" , '\t'),
            ("<space>" , ' '),
        ];

        /// <summary>True when the underlying value is being modified, while the modification has not yet be reflected in the UI.</summary>
        private bool m_bIsUpdating;
        // ReSharper disable InconsistentNaming
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Placeholder label that fills the control on a design surface; SwitchDesignModeOff hides
        /// it when SetUp runs.
        /// </summary>
        private Label laDesignModeMessage;
        /// <summary>
        /// Image list used by the byte-list and collection buttons; m_bimgls wraps it to add the
        /// "Pick" image and scale it to the DPI.
        /// </summary>
        private ImageList imglsMain;
        // ReSharper restore InconsistentNaming
    }
}
