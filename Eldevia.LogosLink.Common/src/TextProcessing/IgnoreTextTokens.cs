using Eldevia.Basics.DataProcessing;
namespace Eldevia.LogosLink.Common.TextProcessing
{
  /// <summary>
  /// Text that need not be parsed in general because it is source code or a meaningless comment at best
  /// </summary>
  public record IgnoreTextTokens
  {
    /// <summary>
    /// Both tokens are empty, so IsEmpty is true and no range is ignored.
    /// </summary>
    public IgnoreTextTokens()
      : this(string.Empty, string.Empty)
    {
    }

    /// <param name="strStart"></param>
    /// <param name="strEnd"></param>
    public IgnoreTextTokens(string strStart, string strEnd)
    {
      // Start is set before End. While End is still unset, the Start setter's empty check leaves
      // End alone when strStart is empty.
      Start = strStart;
      End = strEnd;
    }

    public override string ToString()
    {
      if (!IsEmpty)
        return Start + " / " + End;

      return "(empty)";
    }

    /// <summary>
    /// Token starting text marking a range of text not to parse
    /// </summary>
    public string Start
    {
      get
      { return m_strStart; }
      set
      {
        // Accepts lengths from 0 to 128; length 0 is how a token is cleared.
        PropertyValidator.ValidatePropertyString(nameof(Start), value, 0, 128);

        m_strStart = value;

        // Maintain logical Start / End empty state
        if (Start == string.Empty && End != string.Empty)
          End = string.Empty;
      }
    }


    /// <summary>
    /// Token ending text marking a range of text not to parse
    /// </summary>
    public string End
    {
      get
      { return m_strEnd; }
      set
      {
        PropertyValidator.ValidatePropertyString(nameof(End), value, 0, 128);

        m_strEnd = value;

        // Maintain logical Start / End empty state
        if (End == string.Empty && Start != string.Empty)
          Start = string.Empty;
      }
    }

    /// <summary>
    /// Set if either token are empty or both are
    /// </summary>
    public bool IsEmpty
    { get { return Start == string.Empty || End == string.Empty; } }

    #region Private members

    private string m_strStart;
    private string m_strEnd;
    #endregion
  }
}
