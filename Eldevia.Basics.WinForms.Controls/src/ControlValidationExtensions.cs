using System.Windows.Forms.Design;

namespace Eldevia.Basics.WinForms.Controls;

/// <summary>
/// Each validator shows an exclamation dialog, moves focus to the offending control and returns
/// false on the first problem it finds. Otherwise it returns true.
/// </summary>
public static class ControlValidationExtensions
{
    #region Visual validators

    /// <summary>
    /// Validates a FuzzyDateTimeBox and shows an error dialog box if it is not valid.
    /// </summary>
    /// <param name="fdtx">
    /// The FuzzyDateTimeBox to validate.
    /// </param>
    /// <param name="strName">
    /// The name to show in the error dialog box.
    /// </param>
    /// The name should describe what the value means. Correct examples:
    /// <list type="bullet">
    /// <item>Value of x</item>
    /// <item>Origin date</item>
    /// </list>
    /// Incorrect examples:
    /// <list type="bullet">
    /// <item>x</item>
    /// <item>the x error message</item>
    /// </list>
    /// 
    /// <param name="bAllowEmpty">
    /// If this is true, an empty value won't produce an error.
    /// </param>
    /// 
    /// <returns>
    /// True if the FuzzyDateTimeBox is correctly formed, false otherwise.
    /// </returns>
    public static bool ValidateFuzzyDateTimeBox (this FuzzyDateTimeBox fdtx, string strName, bool bAllowEmpty)
    {
        // Ensure the user inputs something
        if (fdtx.Text == string.Empty)
        {
            // The empty check comes first. With bAllowEmpty set, an empty box is accepted without
            // checking its format.
            if (!bAllowEmpty)
            {
                CommonDialogs.ShowDlgExclamation ("Validation", "Please enter a value for " + strName + ".");
                fdtx.Focus ();

                return false;
            }
            else
            {
                return true;
            }
        }

        if (!fdtx.IsWellFormed)
        {
            // The accepted formats are listed one per line, indented, after a lead sentence that
            // names the field.
            string str = "The value for " + strName + " is incorrect. Please use one of the following formats:";
            str += Environment.NewLine + "    CCc for century, such as 19c for the 19th century.";
            str += Environment.NewLine + "    YYY0s for decade, such as 1980s for the 1980s decade.";
            str += Environment.NewLine + "    YYYY for year, such as 1945.";
            str += Environment.NewLine + "    MM/YYYY for month and year, such as 11/2001 for November 2001.";
            str += Environment.NewLine + "    DD/MM/YYYY for day, month and year, such as 24/05/1912 for 24 May 1912.";
            str += Environment.NewLine + "    DD/MM/YYYY HH:MM for day, month, year, hours and minutes, such as 24/05/1912 17:38.";
            str += Environment.NewLine + "    DD/MM/YYYY HH:MM:SS for day, month, year, hours, minutes and seconds, such as 24/05/1912 17:38:06.";
            CommonDialogs.ShowDlgExclamation ("Validation", str);
            fdtx.Focus ();

            return false;
        }

        return true;
    }

    /// <summary>
    /// Validates a FuzzyTimeSpanBox and shows an error dialog box if it is not valid.
    /// </summary>
    /// <param name="ftsx">
    /// The FuzzyTimeSpanBox to validate.
    /// </param>
    /// <param name="strName">
    /// The name to show in the error dialog box.
    /// </param>
    /// The name should describe what the value means. Correct examples:
    /// <list type="bullet">
    /// <item>Value of x</item>
    /// <item>Origin date</item>
    /// </list>
    /// Incorrect examples:
    /// <list type="bullet">
    /// <item>x</item>
    /// <item>the x error message</item>
    /// </list>
    /// 
    /// <param name="bAllowEmpty">
    /// If this is true, an empty value won't produce an error.
    /// </param>
    /// 
    /// <returns>
    /// True if the FuzzyTimeSpanBox is correctly formed, false otherwise.
    /// </returns>
    public static bool ValidateFuzzyTimeSpanBox (this FuzzyTimeSpanBox ftsx, string strName, bool bAllowEmpty)
    {
        // Ensure the user inputs something
        if (ftsx.Text == string.Empty)
        {
            // The empty check comes first. With bAllowEmpty set, an empty box is accepted without
            // checking its format.
            if (!bAllowEmpty)
            {
                CommonDialogs.ShowDlgExclamation ("Validation", "Please enter a value for " + strName + ".");
                ftsx.Focus ();

                return false;
            }
            else
            {
                return true;
            }
        }

        if (!ftsx.IsWellFormed)
        {
            // One line per unit suffix, each with an example of the number followed by the suffix.
            string str = "The value for " + strName + " is incorrect. Please use one of the following formats:";
            str += Environment.NewLine + "    #c, such as 4c for four centuries.";
            str += Environment.NewLine + "    #t, such as 12t for twelve decades.";
            str += Environment.NewLine + "    #y, such as 54y for fifty-four years.";
            str += Environment.NewLine + "    #m, such as 8m for eight months.";
            str += Environment.NewLine + "    #d, such as 11d for eleven days.";
            str += Environment.NewLine + "    #n, such as 40n for forty minutes.";
            str += Environment.NewLine + "    #s, such as 3525s for 3525 seconds.";
            CommonDialogs.ShowDlgExclamation ("Validation", str);
            ftsx.Focus ();

            return false;
        }

        return true;
    }

    /// <summary>
    /// Validates a FileNameTextBox and shows an error dialog box if it is not valid.
    /// </summary>
    /// <param name="ftx">
    /// The FileNameTextBox to validate.
    /// </param>
    /// <param name="strName">
    /// The name to show in the error dialog box.
    /// </param>
    /// <param name="bCheckExistence">
    /// If this is true, an error will be shown if the user specified an existing file on a save
    /// dialog box, or a non-existing file in an open dialog box.
    /// </param>
    /// The name should describe what the value means. Correct examples:
    /// <list type="bullet">
    /// <item>Value of x</item>
    /// <item>Origin date</item>
    /// </list>
    /// Incorrect examples:
    /// <list type="bullet">
    /// <item>x</item>
    /// <item>the x error message</item>
    /// </list>
    /// 
    /// <returns>
    /// True if the FileNameTextBox is correctly formed, false otherwise.
    /// </returns>
    public static bool ValidateFileNameTextBox (this FileNameTextBox ftx, string strName, bool bCheckExistence)
    {
        // Ensure the user inputs something
        if (ftx.FileName == string.Empty)
        {
            // An empty name is rejected whether or not bCheckExistence is set. Without that flag,
            // any non-empty name passes.
            CommonDialogs.ShowDlgExclamation ("Validation", "Please specify a file name for " + strName + ".");
            ftx.Focus ();

            return false;
        }

        // Existence is only checked when File is not null. A non-empty name whose File is null
        // passes.
        if (bCheckExistence && ftx.File != null)
        {
            // An open box requires the file to exist and a save box requires it not to exist. Any
            // other subclass throws, so each new subclass needs its own branch here.
            if (ftx is OpenFileNameTextBox)
            {
                if (!ftx.File.Exists)
                {
                    CommonDialogs.ShowDlgExclamation ("Validation", "The specified " + strName + " file name does not exist.");
                    ftx.Focus ();

                    return false;
                }
            }
            else if (ftx is SaveFileNameTextBox)
            {
                if (ftx.File.Exists)
                {
                    CommonDialogs.ShowDlgExclamation ("Validation", "The specified " + strName + " file name already exists.");
                    ftx.Focus ();

                    return false;
                }
            }
            else
            {
                throw new InvalidOperationException ("Unknown type of file name text box: " + ftx.GetType ().Name);
            }
        }

        return true;
    }

    /// <summary>
    /// Validates a DirectoryNameTextBox and shows an error dialog box if it is not valid.
    /// </summary>
    /// <param name="dtx">
    /// The DirectoryNameTextBox to validate.
    /// </param>
    /// <param name="strName">
    /// The name to show in the error dialog box.
    /// </param>
    /// The name should describe what the value means. Correct examples:
    /// <list type="bullet">
    /// <item>Value of x</item>
    /// <item>Origin date</item>
    /// </list>
    /// Incorrect examples:
    /// <list type="bullet">
    /// <item>x</item>
    /// <item>the x error message</item>
    /// </list>
    /// 
    /// <returns>
    /// True if the DirectoryNameTextBox is correctly formed, false otherwise.
    /// </returns>
    public static bool ValidateDirectoryNameTextBox (this DirectoryNameTextBox dtx, string strName)
    {
        // Ensure the user inputs something
        if (dtx.DirectoryName == string.Empty)
        {
            // Only emptiness is checked. Whether the directory exists is not tested.
            CommonDialogs.ShowDlgExclamation ("Validation", "Please specify a directory name for " + strName + ".");
            dtx.Focus ();

            return false;
        }

        return true;
    }

    /// <summary>
    /// Validates a UrlTextBox by its Text length, then by IsWellFormed, and shows a dialog on the
    /// first failure. An iMinLength of 0 disables the lower bound and int.MaxValue disables the
    /// upper one. Because the length checks run first, a value that is too short is reported for
    /// its length, not its form.
    /// </summary>
    public static bool ValidateUrlTextBox (this UrlTextBox utx, string strName, int iMinLength, int iMaxLength)
    {
        // Simple check
        if (utx.Text.Length < iMinLength)
        {
            CommonDialogs.ShowDlgExclamation ("Validation", $"The value for {strName} must be at least {iMinLength} characters long.");
            utx.Focus ();
            return false;
        }

        if (iMaxLength < int.MaxValue && utx.Text.Length > iMaxLength)
        {
            // Always false if iMaxLength is int.MaxValue
            CommonDialogs.ShowDlgExclamation ("Validation", $"The value for {strName} can't be over {iMaxLength} characters long.");
            utx.Focus ();
            return false;
        }

        // Hard check
        if (!utx.IsWellFormed)
        {
            CommonDialogs.ShowDlgExclamation ("Validation", $"The value for {strName} is not well formed.");
            utx.Focus ();
            return false;
        }

        return true;
    }

    #endregion
}
