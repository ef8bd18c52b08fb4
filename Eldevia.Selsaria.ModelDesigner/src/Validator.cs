/*
 * Checks values typed or picked in designer dialog controls before they are accepted. Each method
 * tests one control against one rule. When the rule fails, it passes a message naming the field to
 * UIHelpers.ShowDlgExclamation under the title "Validation", moves focus to the offending control
 * and returns false; otherwise it returns true. The data-type check is the exception: it has no
 * control, so it only shows the message. The methods share no state, so a caller can chain them
 * and stop at the first false, which leaves the user on the field to correct.
 */
using System;
using System.Windows.Forms;

using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModelDesigner.Controls;

namespace Eldevia.Selsaria.ModelDesigner
{
    static class Validator
    {
        /// <summary>
        /// Empty text passes only when bAllowNull is set. Any other text must parse with
        /// decimal.TryParse under the current culture, so "-3" passes and "abc" fails. The parsed
        /// value is thrown away; only whether the text parses matters.
        /// </summary>
        public static bool ValidateFieldNumber(string strName, TextBox txTextBox, bool bAllowNull)
        {
            // IsNullOrEmpty does not treat whitespace as empty, so text made only of spaces goes
            // on to the parse, where it fails.
            if (string.IsNullOrEmpty(txTextBox.Text))
            {
                if (bAllowNull == true) 
                {
                    return true;
                }
                else
                {
                    UIHelpers.ShowDlgExclamation("Validation", "Please enter a number for \'" + strName + "\'.");
                    txTextBox.Focus();
                    return false;
                }
            }
            else
            {
                decimal decValue;
                if (decimal.TryParse(txTextBox.Text, out decValue)) 
                {
                    return true;
                }
                else
                {
                    UIHelpers.ShowDlgExclamation("Validation", "Please enter a number for \'" + strName + "\'.");
                    txTextBox.Focus();
                    return false;
                }
            }
        }


        /// <summary>
        /// Uses the same empty-text rule as the number check. Non-empty text must be accepted by
        /// FuzzyDateTime.FromDisplayable, and any exception that call throws counts as a bad time.
        /// </summary>
        internal static bool ValidateFieldTime(string strName, TextBox txTextBox, bool bAllowNull)
        {
            if (String.IsNullOrEmpty(txTextBox.Text))
            {
                if (bAllowNull == true) 
                {
                    return true;
                }
                else
                {
                    UIHelpers.ShowDlgExclamation("Validation", "Please enter a time for \'" + strName + "\'.");
                    txTextBox.Focus();
                    return false;
                }
            }
            else
            {
                FuzzyDateTime fdtValue;
                try 
                {
                    fdtValue = FuzzyDateTime.FromDisplayable(txTextBox.Text);
                }
                catch
                {
                    UIHelpers.ShowDlgExclamation("Validation", "Please enter a time for \'" + strName + "\'.");
                    txTextBox.Focus();
                    return false;
                }
                // Text that parses but yields an empty FuzzyDateTime is still rejected unless
                // bAllowNull is set, so a blank time can arise either from blank text or from such
                // a value.
                if ((fdtValue.IsEmpty == true) && (bAllowNull == false)) 
                {
                    UIHelpers.ShowDlgExclamation("Validation", "Please enter a time for \'" + strName + "\'.");
                    txTextBox.Focus();
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Both length bounds are inclusive: with iMinLength 1 and iMaxLength 50, "" fails the
        /// first test, 50 characters pass and 51 fail the second. The minimum is tested first, so
        /// the message reports only the first bound that is broken.
        /// </summary>
        public static bool ValidateFieldText(string strName, TextBox txTextBox, int iMinLength, int iMaxLength)
        {
            // A null Text throws ArgumentNullException carrying the field name instead of showing
            // a message.
            if (txTextBox.Text == null)
            {
                throw new ArgumentNullException(strName);
            }
            else if (txTextBox.Text.Length < iMinLength)
            {
                UIHelpers.ShowDlgExclamation("Validation", String.Format("The value of \'{0}\' must be at least {1} characters long.", strName, iMinLength));
                txTextBox.Focus();
                return false;
            }
            else if (txTextBox.Text.Length > iMaxLength)
            {
                UIHelpers.ShowDlgExclamation("Validation", String.Format("The value of \'{0}\' must be at most {1} characters long.", strName, iMaxLength));
                txTextBox.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Applies the same inclusive bounds to the value in every language of the string's owner
        /// model, in the model's language order. The first language whose value is too short or too
        /// long ends the loop, and that language's AsText appears in the message.
        /// </summary>
        public static bool ValidateFieldText(string strName, MultilingualTextBox mltxTextBox, int iMinLength, int iMaxLength)
        {
            MultilingualString txtmlText = mltxTextBox.TextML;

            foreach (Language langEach in txtmlText.OwnerModel.Languages) 
            {
                if (txtmlText[langEach].Value.Length < iMinLength)
                {
                    UIHelpers.ShowDlgExclamation("Validation", String.Format("The value of \'{0}\' in {1} must be at least {2} characters long.", strName, langEach.AsText, iMinLength));
                    mltxTextBox.Focus();
                    return false;
                }
                else if (txtmlText[langEach].Value.Length > iMaxLength)
                {
                    UIHelpers.ShowDlgExclamation("Validation", String.Format("The value of \'{0}\' in {1} must be at most {2} characters long.", strName, langEach.AsText, iMaxLength));
                    mltxTextBox.Focus();
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Rejects text the box reports as not valid before reading Bytes. It then applies
        /// inclusive bounds to the byte count, not to the number of characters typed.
        /// </summary>
        internal static bool ValidateFieldBase64Text(string strName, Base64TextBox btxTextBox, int iMinLength, int iMaxLength)
        {
            if (btxTextBox.IsValid == false)
            {
                UIHelpers.ShowDlgExclamation("Validation", "The value of \'" + strName + "\' is incorrectly formatted and cannot be interpreted.");
                btxTextBox.Focus();
                return false;
            }

            ByteList bytText = btxTextBox.Bytes;
            if (bytText.Length < iMinLength)
            {
                UIHelpers.ShowDlgExclamation("Validation", String.Format("The value of \'{0}\' must be at least {1} bytes long.", strName, iMinLength));
                btxTextBox.Focus();
                return false;
            }
            else if (bytText.Length > iMaxLength)
            {
                UIHelpers.ShowDlgExclamation("Validation", String.Format("The value of \'{0}\' must be at most {1} bytes long.", strName, iMaxLength));
                btxTextBox.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Leaves the format test to VersionInfo.IsValidVersionString; the message tells the user
        /// the expected four-part major.minor.build.revision form.
        /// </summary>
        public static bool ValidateFieldVersion(string strName, TextBox txTextBox)
        {
            if (VersionInfo.IsValidVersionString(txTextBox.Text) == false)
            {
                UIHelpers.ShowDlgExclamation("Validation", "The value of \'" + strName + "\' must be in a \'major.minor.build.revision\' format with each component being an unsigned short integer.");
                txTextBox.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Applies two separate rules: non-empty text whose parsed Cardinality is empty is a format
        /// error, and empty text fails only when bAllowEmpty is false. The format check runs first,
        /// and the two rules never both apply because they depend on opposite states of Text.
        /// </summary>
        public static bool ValidateFieldCardinality(string strName, CardinalityBox ctxCardinalityBox, bool bAllowEmpty)
        {
            if (ctxCardinalityBox.Text != String.Empty)
            {
                if (ctxCardinalityBox.Cardinality.IsEmpty == true)
                {
                    UIHelpers.ShowDlgExclamation("Validation", "The value of \'" + strName + "\' is not in the correct format.");
                    ctxCardinalityBox.Focus();
                    return false;
                }
            }

            if ((ctxCardinalityBox.Text == String.Empty) && (bAllowEmpty == false))
            {
                UIHelpers.ShowDlgExclamation("Validation", "The value of \'" + strName + "\' cannot be empty.");
                ctxCardinalityBox.Focus();
                return false;
            }

            return true;
        }
        /// <summary>
        /// Fails only when nothing is selected and bAllowNone is false, so by default a selection
        /// is required.
        /// </summary>
        public static bool ValidateFieldComboBox(string strName, ComboBox cbComboBox, bool bAllowNone = false)
        {
            if ((bAllowNone == false) && (cbComboBox.SelectedItem == null))
            {
                UIHelpers.ShowDlgExclamation("Validation", "Please select an item from the \'" + strName + "\' dropdown list.");
                cbComboBox.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Follows the same pattern as the combo box check, but tests the picker's Qualifier for
        /// null.
        /// </summary>
        public static bool ValidateFieldQualifierPicker(string strName, QualifierPickerBase qualpPicker, bool bAllowNone = false)
        {
            if ((bAllowNone == false) && (qualpPicker.Qualifier == null))
            {
                UIHelpers.ShowDlgExclamation("Validation", "Please pick a qualifier object from the \'" + strName + "\' picker.");
                qualpPicker.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns false only when bIsMultilingual is set and daty is not the owning model's
        /// SimpleDataTypes entry for BaseDataType.Text.
        /// </summary>
        public static bool ValidateDataTypeMultilingual(DataType daty, bool bIsMultilingual)
        {
            // only textual data types are allowed to have the multilingual flag
            if ((daty != daty.OwnerModel.SimpleDataTypes[BaseDataType.Text]) && (bIsMultilingual == true))
            {
                UIHelpers.ShowDlgExclamation("Validation", "The selected data type is incompatible with the multilingual flag.");
                return false;
            }

            return true;
        }
    }
}
