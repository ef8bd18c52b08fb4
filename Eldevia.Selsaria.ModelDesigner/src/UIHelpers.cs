/*
 * Static helpers shared by the designer's windows: they fill and read combo boxes bound to enum
 * names, show message boxes and the object picker, switch the main window's cursor and status
 * text, merge toolstrips, and turn model parts into display strings and images. Everything that
 * touches the UI goes through MainWindow, so that property must be assigned before the window
 * lists, cursor or status helpers are used. The text helpers call one another in layers: a
 * feature's text is built from its name fragment, its cardinality and type declaration and its
 * aspect list. Most formatters throw ArgumentOutOfRangeException for a type or value they do not
 * handle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.DataExchange;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Properties;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
	static class UIHelpers
	{
		#region Properties

		/// <summary>
		/// Shared main window; the window-list, cursor and status helpers all dereference it, so it
		/// has to be set before any of them runs.
		/// </summary>
		internal static WndMain MainWindow
		{
			get;
			set;
		}

		/// <summary>
		/// Filters the main window's MDI children by runtime type, so a window shows up here only
		/// if it derives from WndModelBase.
		/// </summary>
		internal static IEnumerable<WndModelBase> ModelWindows
		{
			get
			{
				return MainWindow.MdiChildren.OfType<WndModelBase>();
			}
		}

		internal static IEnumerable<WndScripting> ScriptingWindows
		{
			get
			{
				return MainWindow.MdiChildren.OfType<WndScripting>();
			}
		}

		#endregion

		#region Combo Boxes

		/// <summary>
		/// Fills the combo box with enum member names, ordered by numeric value rather than
		/// declaration order. When bUseNone is true, the "(none)" entry comes first and is
		/// selected; otherwise Clear leaves nothing selected.
		/// </summary>
		internal static void LoadEnumComboBox(ComboBox cb, System.Type tyEnumType, Boolean bUseNone)
		{
			cb.Items.Clear();

			if (bUseNone)
			{
				cb.Items.Add(ks_strNoneItem);
				cb.SelectedIndex = 0;
			}

			// Cast<Int32> unboxes each enum value, which only works for enums whose underlying
			// type is Int32; other enums make this line throw.
			foreach (String strEnumValue in Enum.GetValues(tyEnumType).Cast<Int32>().OrderBy(i => i).Select(i => Enum.GetName(tyEnumType, i)))
			{
				cb.Items.Add(strEnumValue);
			}
		}

		/// <summary>
		/// Reads back a combo box filled by LoadEnumComboBox: it returns null for no selection or
		/// for "(none)", and otherwise parses the selected name into T. T has to be the enum type
		/// the box was loaded with, or Enum.Parse throws.
		/// </summary>
		internal static T? GetEnumComboBoxSelection<T>(ComboBox cb) where T : struct
		{
			if (cb.SelectedIndex == -1)
				return null;

			if ((String)cb.SelectedItem == ks_strNoneItem)
				return null;

			return (T)Enum.Parse(typeof(T), (String)cb.SelectedItem);
		}

		/// <summary>
		/// A null value selects "(none)" when the box has that entry, and clears the selection when
		/// it does not. The null path reads Items[0], so the box must hold at least one item.
		/// </summary>
		internal static void SetEnumComboBoxSelection(ComboBox cb, Enum eValue)
		{
			if (eValue == null)
			{
				if ((String)cb.Items[0] == ks_strNoneItem)
				{
					cb.SelectedIndex = 0;
				}
				else
				{
					cb.SelectedIndex = -1;
				}
			}
			else
			{
				// FindStringExact returns -1 when the name is not in the list, which clears the
				// selection rather than keeping the old one.
				cb.SelectedIndex = cb.FindStringExact(eValue.ToString());
			}
		}

		#endregion

		#region Dialog Boxes

		internal static void ShowDlgInformation(String strCaption, String strText)
		{
			MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		internal static void ShowDlgExclamation(String strCaption, String strText)
		{
			MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Walks the inner-exception chain from outermost to innermost, one line per exception. For
		/// example, an InvalidOperationException wrapping an IOException adds
		/// "[InvalidOperationException] ..." followed by "[IOException] ...". The details go below
		/// the text after a blank line.
		/// </summary>
		internal static void ShowDlgException(String strCaption, String strText, Exception ex)
		{
			String strDetail = String.Empty;
			for (Exception exWalk = ex; exWalk != null; exWalk = exWalk.InnerException)
			{
				strDetail += "[" + exWalk.GetType().Name + "] " + exWalk.Message + "\n";
			}
			UIHelpers.ShowDlgError(strCaption, strText + Environment.NewLine + Environment.NewLine + strDetail);
		}

		internal static void ShowDlgError(String strCaption, String strText)
		{
			MessageBox.Show(strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		internal static DialogResult AskYesNoCancel(String strCaption, String strText)
		{
			return MessageBox.Show(strText, strCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// True only when the user picks OK; closing the box counts as Cancel.
		/// </summary>
		internal static Boolean AskOKCancel(String strCaption, String strText)
		{
			return (MessageBox.Show(strText, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK);
		}

		/// <summary>
		/// Returns null when the dialog is cancelled; for any other result it returns the dialog's
		/// Data_Object.
		/// </summary>
		internal static Object GetObjectPicker(String strTitle, InstanceModel imo, Class cl, Boolean bAllowNone)
		{
			DlgObjectPicker dlg = new DlgObjectPicker();
			dlg.SetUp(strTitle, imo, cl, bAllowNone);
			if (dlg.ShowDialog() == DialogResult.Cancel)
			{
				return null;
			}
			return dlg.Data_Object;
		}

		#endregion

		#region System Cursors

		/// <summary>
		/// The cursor is set on the main window only, so it shows over the whole MDI frame and
		/// stays until ShowDefaultCursor resets it.
		/// </summary>
		internal static void ShowWaitCursor()
		{
			UIHelpers.MainWindow.Cursor = Cursors.WaitCursor;
		}

		internal static void ShowDefaultCursor()
		{
			UIHelpers.MainWindow.Cursor = Cursors.Default;
		}

		#endregion

		#region Toolstrips

		/// <summary>
		/// Items move rather than copy, so tsSource ends empty. Items marked MergeAction.Insert go
		/// to their MergeIndex in the target and all others are appended. Inserts are applied in
		/// source order, so each one shifts the positions of the items after it.
		/// </summary>
		internal static void ExtendToolStrip(ToolStrip tsTarget, ToolStrip tsSource)
		{
			// Each pass takes item 0 out of tsSource and adds it to tsTarget; the loop ends once
			// the source strip is empty.
			while (tsSource.Items.Count > 0)
			{
				ToolStripItem itm = TakeFirstItem(tsSource.Items);
				if (itm.MergeAction == MergeAction.Insert)
				{
					tsTarget.Items.Insert(itm.MergeIndex, itm);
				}
				else
				{
					tsTarget.Items.Add(itm);
				}
			}
		}

		/// <summary>
		/// Takes the first item out of a collection so that it can be added to another. Mono,
		/// unlike .NET, leaves an item in its old collection when it is added to a new one.
		/// </summary>
		internal static ToolStripItem TakeFirstItem(ToolStripItemCollection itms)
		{
			ToolStripItem itm = itms[0];
			itms.RemoveAt(0);
			return itm;
		}

		#endregion

		#region Status Updates

		/// <summary>
		/// DoEvents lets the status label repaint right away, so the message appears even when the
		/// caller goes straight on with long work on the UI thread.
		/// </summary>
		internal static void SayStatusMessage(String strText)
		{
			UIHelpers.MainWindow.StatusTextControl.Text = strText;
			Application.DoEvents();
		}

		internal static void SayStatusMessageIdle()
		{
			UIHelpers.SayStatusMessage(String.Empty);
			Application.DoEvents();
		}

		#endregion

		#region Text Formatting Helpers

		internal static String GetBoolAsText(Boolean bValue)
		{
			return bValue ? "true" : "false";
		}

		internal static string GetCountAsText(Int32 iCount, String strLabel)
		{
			return GetCountAsText(iCount, strLabel, strLabel);
		}

		/// <summary>
		/// The "#,##0" format groups digits with the current culture's separator. Only a count of
		/// exactly 1 takes the singular label, so 1 gives "1 item", while 0 gives "0 items" and
		/// 1234 gives "1,234 items".
		/// </summary>
		internal static string GetCountAsText(Int32 iCount, String strLabelSingular, String strLabelPlural)
		{
			return iCount.ToString("#,##0") + " " + (iCount == 1 ? strLabelSingular : strLabelPlural);
		}

		/// <summary>
		/// Maps each certainty to a one-character mark in parentheses, for example Probable to
		/// "(+)". A null value gives an empty string, and any value not listed throws.
		/// </summary>
		internal static String GetCertaintyAsText(DegreeOfCertainty? doctnq)
		{
			if (doctnq.HasValue == false)
				return String.Empty;

			String strCert;

			switch (doctnq.Value)
			{
				case DegreeOfCertainty.Certain:
					strCert = "*";
					break;
				case DegreeOfCertainty.Probable:
					strCert = "+";
					break;
				case DegreeOfCertainty.Possible:
					strCert = "~";
					break;
				case DegreeOfCertainty.Improbable:
					strCert = "-";
					break;
				case DegreeOfCertainty.Impossible:
					strCert = "!";
					break;

				default:
					throw new ArgumentOutOfRangeException("Value");
			}

			return "(" + strCert + ")";
		}

		#endregion

		#region Model Parts as Text

		internal static String GetModelAsText(Model mo)
		{
			return mo.Name + " version " + mo.Version.AsText;
		}

		internal static String GetLoadedModelAsText(LoadedModel lmo)
		{
			return String.Format("{0} version {1} ({2})", lmo.Model.Name, lmo.Model.Version.AsText, lmo.Id);
		}

		/// <summary>
		/// Only TypeModel and InstanceModel are recognised; any other Model subtype throws.
		/// </summary>
		internal static String GetModelTypeAsText(Model mo)
		{
			if (mo is TypeModel)
				return "Type Model";
			else if (mo is InstanceModel)
				return "Instance Model";

			throw new ArgumentOutOfRangeException("mo");
		}

		/// <summary>
		/// A null part gives an empty string. Languages and tags show their plain Name, model
		/// elements show their fully qualified name, and any other part type throws.
		/// </summary>
		internal static String GetModelPartAsFullText(ModelPart mp)
		{
			if (mp == null)
				return String.Empty;

			if (mp is Language)
			{
				return ((Language)mp).Name;
			}
			else if (mp is Tag)
			{
				return ((Tag)mp).Name;
			}
			else if (mp is ModelElement)
			{
				return GetModelElementAsFullText((ModelElement)mp);
			}

			throw new ArgumentOutOfRangeException("Unexpected type for mp: " + mp.GetType().FullName);
		}

		internal static String GetModelElementAsFullText(ModelElement me)
		{
			if (me == null)
				return String.Empty;

			return me.FullyQualifiedName;
		}

		internal static String GetModelElementListAsFullText(IEnumerable<ModelElement> mes)
		{
			return String.Join("; ", mes.Select(me => UIHelpers.GetModelElementAsFullText(me)));
		}

		internal static String GetPackageAsText(Package pkg)
		{
			return pkg.Name;
		}

		/// <summary>
		/// For an enumerated type this uses the fully qualified name, unlike
		/// GetEnumeratedTypeAsText, which uses the short Name.
		/// </summary>
		internal static String GetDataTypeAsText(DataType daty, Boolean bUseTypePrefix)
		{
			if (daty is SimpleDataType)
			{
				return GetSimpleDataTypeAsText((SimpleDataType)daty);
			}
			else if (daty is EnumeratedType)
			{
				return (bUseTypePrefix ? "enum " : "") + GetModelElementAsFullText((EnumeratedType)daty);
			}
			throw new ArgumentOutOfRangeException("Unexpected type for daty: " + daty.GetType().FullName);
		}

		internal static String GetSimpleDataTypeAsText(SimpleDataType sdaty)
		{
			return sdaty.Name;
		}

		internal static String GetEnumeratedTypeAsText(EnumeratedType ety, Boolean bUseFullDescription)
		{
			return (bUseFullDescription ? "enum " : String.Empty) + ety.Name;
		}

		internal static String GetEnumeratedItemAsText(EnumeratedItem eit)
		{
			return eit.Name;
		}

		internal static String GetEnumeratedItemAsAbsoluteName(EnumeratedItem eit)
		{
			if (eit == null)
				return UIHelpers.GetNoneString();
			else
				return eit.AbsoluteName;
		}

		/// <summary>
		/// The " (A)" suffix for abstract classes is added only in the full description.
		/// </summary>
		internal static String GetClassAsText(Class cl, Boolean bUseFullDescription)
		{
			String strText = cl.Name;
			if (bUseFullDescription)
			{
				if (cl.IsAbstract)
				{
					strText += " (A)";
				}
			}
			return strText;
		}

		/// <summary>
		/// Produces "&lt;ancestor&gt; on &lt;discriminant&gt;", taking the discriminant from the
		/// generalization.
		/// </summary>
		internal static String GetAncestorAsText(Generalization gen)
		{
			return gen.GeneralizedClass.Name + " on " + gen.Discriminant;
		}

		/// <summary>
		/// The " on &lt;discriminant&gt;" suffix appears only when the class is a specialization.
		/// </summary>
		internal static String GetDescendantAsText(Class clDescendant)
		{
			String strText = clDescendant.Name;
			if (clDescendant.Specialization != null)
			{
				strText += " on " + clDescendant.Specialization.Discriminant;
			}
			return strText;
		}

		internal static String GetDescendantsContainerAsText(Generalization genSpecialization)
		{
			String strText = "Descendants";

			if (genSpecialization != null)
				strText += " on " + genSpecialization.Discriminant;

			return strText;
		}

		internal static String GetGeneralizationAsText(Generalization gen, Boolean bUseFullDescription)
		{
			String strText = gen.GeneralizedClass.Name;
			if (bUseFullDescription)
			{
				strText += " on " + gen.Discriminant;
			}
			return strText;
		}

		internal static String GetFeatureAsText(Feature feat, Boolean bUseFullDescription)
		{
			if (feat is Property)
			{
				return GetPropertyAsText((Property)feat, bUseFullDescription);
			}
			else if (feat is Attribute)
			{
				return GetAttributeAsText((Attribute)feat, bUseFullDescription);
			}
			else if (feat is SemiAssociation)
			{
				return GetSemiAssociationAsText((SemiAssociation)feat, bUseFullDescription);
			}
			throw new ArgumentOutOfRangeException("feat");
		}

		internal static String GetPropertyAsText(Property pro, Boolean bUseFullDescription)
		{
			if (bUseFullDescription)
			{
				return UIHelpers.GetFeatureNameFragment(pro, pro.RedefinedOriginal)
					+ ": " + UIHelpers.GetPropertyTypeDeclarationAsText(pro);
			}
			else
			{
				return UIHelpers.GetFeatureNameFragment(pro, pro.RedefinedOriginal);
			}
		}

		/// <summary>
		/// The "^" after the cardinality marks a sorted feature. The aspect list brings its own
		/// leading space when it is not empty.
		/// </summary>
		internal static String GetPropertyTypeDeclarationAsText(Property pro)
		{
			return pro.Cardinality.AsText + (pro.IsSorted ? "^" : String.Empty) + " " + UIHelpers.GetFeatureAspectList(pro);
		}

		internal static String GetAttributeAsText(Attribute att, Boolean bUseFullDescription)
		{
			if (bUseFullDescription)
			{
				return UIHelpers.GetFeatureNameFragment(att, att.RedefinedOriginal)
					+ ": " + UIHelpers.GetAttributeTypeDeclarationAsText(att);
			}
			else
			{
				return UIHelpers.GetFeatureNameFragment(att, att.RedefinedOriginal);
			}
		}

		/// <summary>
		/// With cardinality text C, a sorted attribute of enumerated type X that is subjective and
		/// multilingual reads "C^ enum X (S,L)".
		/// </summary>
		internal static String GetAttributeTypeDeclarationAsText(Attribute att)
		{
			return att.Cardinality.AsText + (att.IsSorted ? "^" : String.Empty) + " "
				+ ((att.Type is EnumeratedType) ? "enum " : String.Empty) + att.Type.AsText
				+ UIHelpers.GetFeatureAspectList(att);
		}

		internal static String GetSemiAssociationAsText(SemiAssociation saso, Boolean bUseFullDescription)
		{
			if (bUseFullDescription)
			{
				return UIHelpers.GetFeatureNameFragment(saso, saso.RedefinedOriginal)
					+ ": " + UIHelpers.GetSemiAssociationTypeDeclarationAsText(saso);
			}
			else
			{
				return UIHelpers.GetFeatureNameFragment(saso, saso.RedefinedOriginal);
			}
		}

		/// <summary>
		/// The role name goes before the opposite class only when it is not an empty string.
		/// </summary>
		internal static String GetSemiAssociationTypeDeclarationAsText(SemiAssociation saso)
		{
			return saso.Cardinality.AsText + (saso.IsSorted ? "^" : String.Empty) + " "
				+ (saso.Role != String.Empty ? saso.Role + " " : String.Empty)
				+ saso.OppositeClass.Name + UIHelpers.GetFeatureAspectList(saso);
		}

		/// <summary>
		/// Aspect letters always come in the order S, K, T, L, and L can only appear for
		/// attributes. For example, a constant temporal feature gives " (K,T)", and a feature with
		/// no aspects gives an empty string, with no parentheses.
		/// </summary>
		internal static String GetFeatureAspectList(Feature fea)
		{
			var aspects = new List<String>();
			if (fea.IsSubjective)
				aspects.Add("S");
			if (fea.IsConstant)
				aspects.Add("K");
			if (fea.IsTemporal)
				aspects.Add("T");

			var att = fea as Attribute;
			if (att != null && att.IsMultilingual)
				aspects.Add("L");

			String strText = String.Join(",", aspects);
			if (strText != String.Empty)
			{
				strText = " (" + strText + ")";
			}
			return strText;
		}

		internal static String GetObjectAsText(Object ob)
		{
			if (ob == null)
				return String.Empty;

			return ob.Identifier + ": " + ob.Type.FullyQualifiedName;
		}

		/// <summary>
		/// A non-null object gives its identifier with a "$" prefix; GetPhaseQualifierAsText below
		/// does the same with "@".
		/// </summary>
		internal static String GetPerspectiveQualifierAsText(Object ob)
		{
			if (ob == null)
				return String.Empty;

			return "$" + ob.Identifier;
		}

		internal static String GetPhaseQualifierAsText(Object ob)
		{
			if (ob == null)
				return String.Empty;

			return "@" + ob.Identifier;
		}

		/// <summary>
		/// A null set prints "null". In the full description each value is followed by its
		/// certainty mark, so a certain a and a possible b give "a (*), b (~)".
		/// </summary>
		internal static String GetValueSetAsText(ValueSet vaset, Boolean bUseFullDescription)
		{
			if (vaset.IsNull)
			{
				return "null";
			}
			return String.Join(", ", vaset.Values.Select(va => UIHelpers.GetValueAsText(va)
				+ (bUseFullDescription ? " " + UIHelpers.GetCertaintyAsText(va.Certainty) : String.Empty)));
		}

		internal static String GetValueAsText(Value va)
		{
			return va.AsText;
		}

		/// <summary>
		/// Gives the raw content of a value for editing. It works only when the owner's type is a
		/// simple data type: an unknown value gives an empty string, a number uses the "G" format,
		/// and a time uses its displayable form. Text works only when the owner is not
		/// multilingual; every other case throws.
		/// </summary>
		internal static String GetValueContentAsEditable(Value va)
		{
			SimpleDataType sdaty;
			if ((sdaty = va.Owner.Type.Type as SimpleDataType) != null)
			{
				if (va.IsUnknown)
					return String.Empty;

				switch (sdaty.Base)
				{
					case BaseDataType.Number:
						return ((Decimal)va.Content).ToString("G");
					case BaseDataType.Time:
						return ((FuzzyDateTime)va.Content).AsDisplayable;
					case BaseDataType.Text:
						if (va.Owner.Type.IsMultilingual)
							throw new ArgumentOutOfRangeException("Type");
						return ((String)va.Content);
				}
			}
			throw new ArgumentOutOfRangeException("Type");
		}

		/// <summary>
		/// Same layout as GetValueSetAsText, but for references.
		/// </summary>
		internal static String GetReferenceSetAsText(ReferenceSet rfset, Boolean bUseFullDescription)
		{
			if (rfset.IsNull)
			{
				return "null";
			}
			return String.Join(", ", rfset.References.Select(rf => UIHelpers.GetReferenceAsText(rf)
				+ (bUseFullDescription ? " " + UIHelpers.GetCertaintyAsText(rf.Certainty) : String.Empty)));
		}

		internal static String GetReferenceAsText(Reference rf)
		{
			return rf.AsText;
		}

		internal static String GetModelElementKind(ModelElement me)
		{
			return me.Kind;
		}

		#endregion

		#region Support Methods for Text Formatting

		private static String GetNoneString()
		{
			return "(none)";
		}

		/// <summary>
		/// With no redefined original this is just the name. When the feature redefines one, the
		/// original's name follows in brackets: "Size [Extent]", or only "[Extent]" when both names
		/// match.
		/// </summary>
		private static String GetFeatureNameFragment(Feature fea, Feature feaRedefinedOriginal)
		{
			if (feaRedefinedOriginal != null)
			{
				return (feaRedefinedOriginal.Name == fea.Name ? String.Empty : fea.Name + " ") + "[" + feaRedefinedOriginal.Name + "]";
			}
			else
			{
				return fea.Name;
			}
		}

		/// <summary>
		/// Capitalised verbs for dialog titles; GetTextVerbForDeleteModel returns the lower-case
		/// forms for sentences. Both throw for any other mode.
		/// </summary>
		internal static String GetTitleVerbForDeleteModel(DeleteMode dmo)
		{
			switch (dmo)
			{
				case DeleteMode.Delete:
					return "Delete";
				case DeleteMode.Move:
					return "Move";
				case DeleteMode.Implement:
					return "Implement";

				default:
					throw new ArgumentOutOfRangeException("dmo");
			}
		}

		internal static String GetTextVerbForDeleteModel(DeleteMode dmo)
		{
			switch (dmo)
			{
				case DeleteMode.Delete:
					return "delete";
				case DeleteMode.Move:
					return "move";
				case DeleteMode.Implement:
					return "implement";

				default:
					throw new ArgumentOutOfRangeException("dmo");
			}
		}

		/// <summary>
		/// The key is the runtime type's short name, such as "Class", and the same string serves as
		/// the resource name for the image.
		/// </summary>
		internal static String GetImageKeyForModelPart(ModelPart mp)
		{
			return mp.GetType().Name;
		}

		internal static Image GetImageForModelPart(ModelPart mp)
		{
			return (Image)Eldevia.Selsaria.ModelDesigner.Properties.Resources.ResourceManager.GetObject(GetImageKeyForModelPart(mp));
		}

		/// <summary>
		/// Adds the image only if its key is not yet in the list, so calling this for many parts of
		/// the same type loads each image once.
		/// </summary>
		internal static void LoadModelPartImage(ImageList imgls, ModelPart mp)
		{
			String strKey = GetImageKeyForModelPart(mp);
			if (!imgls.Images.ContainsKey(strKey))
			{
				Image imgModelPart = GetImageForModelPart(mp);
				imgls.Images.Add(strKey, imgModelPart);
			}
		}

		#endregion

		/// <summary>
		/// Returns the base font as it is; inherited items differ only by the gray colour from
		/// GetTextColorForInherited.
		/// </summary>
		internal static Font GetFontForInherited(Font fntBase)
		{
			return fntBase;
		}

		internal static Color GetTextColorForInherited()
		{
			return Color.FromKnownColor(KnownColor.GrayText);
		}

		internal static Color GetTextColorForAbstract()
		{
			return Color.FromKnownColor(KnownColor.GrayText);
		}

		/// <summary>
		/// Compared by value with combo box items, both when reading and when setting a selection.
		/// </summary>
		private static String ks_strNoneItem = "(none)";

		/// <summary>
		/// The whole string goes to Process.Start as one file name, not split into a program and
		/// its arguments.
		/// </summary>
		internal static void Launch(String strCommandLine)
		{
			Process.Start(strCommandLine);
		}
	}
}
