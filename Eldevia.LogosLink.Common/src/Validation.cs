/*
 * Checks property values before they are stored, and the checks written here throw
 * DataValidationException. Item checks can reject deleted elements and values outside an allowed
 * set. Text-range checks test emptiness first and bounds second, and option-item checks test
 * membership of an option list by id.
 */
using Eldevia.Basics.DataProcessing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Eldevia.LogosLink.Common
{
    public static class Validation
    {
        /// <summary>
        /// The object check runs first, with bAllowNull. Membership is tested only when both the
        /// allowed set and the value are non-null, so a null allowed set permits any item.
        /// </summary>
        public static void ValidatePropertyItem<T>(string strName, T? itValue, bool bAllowNull, IEnumerable<T>? itsMustBeIn) where T : Item
        {
            PropertyValidator.ValidatePropertyObject(strName, itValue, bAllowNull);
            if (itValue is Element elm && elm.IsDeleted)
                throw new DataValidationException($"The provided {strName} '{itValue}' has been deleted.");
            if (itsMustBeIn is not null && itValue is not null && !itsMustBeIn.Contains(itValue))
                throw new DataValidationException($"The provided {strName} '{itValue}' cannot be used here.");
        }

        /// <summary>
        /// Each entry is validated with null disallowed and is named 'X item' in messages.
        /// Validation stops at the first exception, and an empty sequence passes.
        /// </summary>
        public static void ValidatePropertyItems<T>(string strName, IEnumerable<T> itsValues, IEnumerable<T>? itsMustBeIn) where T : Item
        {
            var strSingular = strName + " item";
            foreach (var itm in itsValues)
                ValidatePropertyItem(strSingular, itm, false, itsMustBeIn);
        }

        public static void ValidatePropertyTextRange(string strName, TextRange trValue, bool bAllowEmpty, TextContent? txcon = null)
        {
            if (trValue.IsEmpty && !bAllowEmpty)
                throw new DataValidationException("The " + strName + " cannot be empty.");
            // The bounds check is skipped while txcon reports IsSettingText.
            if (txcon is not null && !txcon.IsSettingText && !txcon.IsRangeInBounds(trValue))
                throw new DataValidationException("The provided " + strName + " is out of bounds.");
        }

        public static void ValidatePropertyTextRange(string strName, TextRange trValue, bool bAllowEmpty, string? str = null)
        {
            if (trValue.IsEmpty && !bAllowEmpty)
                throw new DataValidationException("The " + strName + " cannot be empty.");
            if (str is not null && !str.IsRangeInBounds(trValue))
                throw new DataValidationException("The provided " + strName + " is out of bounds.");
        }

        public static void ValidatePropertyTextContent(string strName, TextContent txconValue, bool bAllowEmpty)
        {
            if (txconValue.IsEmpty && !bAllowEmpty)
                throw new DataValidationException("The " + strName + " cannot be empty.");
        }

        public static void ValidatePropertyOptionItem(string strName, OptionItem? opi, bool bAllowNull, OptionList opl)
        {
            if (opi is null)
            {
                if (!bAllowNull)
                    throw new DataValidationException("The value of " + strName + " cannot be null.");
                return;
            }
            // The option is matched by its Id against the list's Items, not by the object itself.
            if (!opl.Items.Contains(opi.Id))
                throw new DataValidationException($"The value of {strName} must be an item in the {opl.Name} option list.");
        }
    }
}
