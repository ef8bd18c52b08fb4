using System;
using System.Text;


namespace Eldevia.Basics.DataProcessing
{

  /// <summary>
  /// A class to generate random strings.
  /// </summary>
  public class RandomStringGenerator
  {

    #region Private fields

    /// <summary>
    /// Characters to use in random generation. Similar characters (O/o/0) have been removed.  
    /// </summary>
    private const string km_strCharacters = "abcdefghkmnpqrstuvwxyz23456789";


    /// <summary>
    /// Random number generator.
    /// </summary>
    private readonly Random m_rnd;


    /// <summary>
    /// String builder.
    /// </summary>
    private StringBuilder m_sb;


    /// <summary>
    /// Length of the random string.
    /// </summary>
    private int m_iStringLength;

    #endregion


    #region Constructor

    /// <summary>
    /// Builder of a random string generator.
    /// </summary>
    /// <param name="iStringLength">Length of the random string.</param>
    public RandomStringGenerator(int iStringLength)
    {
      m_sb = new StringBuilder();
      m_rnd = new Random();
      StringLength = iStringLength;
    }

    #endregion


    /// <summary>
    /// The length of the random strings produced by this instance.
    /// </summary>
    public int StringLength
    {
      get { return m_iStringLength; }
      set
      {
        // Validated before assignment, so a rejected length leaves the previous length and builder
        // in place.
        PropertyValidator.ValidatePropertyInt32("StringLength", value, 1, 1024);
        m_iStringLength = value;
        // Capacity matches the length, so appending never grows the builder.
        m_sb = new(StringLength);
      }
    }


    /// <summary>
    /// Generates a new string.
    /// </summary>
    /// <returns>A new string, with the length specified in the class.</returns>
    public string GetNewString()
    {
      // The builder and Random are shared across calls, so one instance should not generate
      // strings on several threads at once.
      m_sb.Clear();
      for (int iIndex = 0; iIndex < StringLength; iIndex++)
      {
        // Next returns 0 up to Length − 1, so the index always falls inside the 30-character set.
        int iIndexSelected = m_rnd.Next(km_strCharacters.Length);
        m_sb.Append(km_strCharacters[iIndexSelected]);
      }

      return m_sb.ToString();
    }

  }
}
