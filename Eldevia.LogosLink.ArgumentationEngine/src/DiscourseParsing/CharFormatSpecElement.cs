namespace Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing
   {
   /// <summary>
   /// Represents a character format specification element.
   /// </summary>
   internal record CharFormatSpecElement : FormatSpecElement
      {
      #region PRIVATE FIELDS

      /// <summary>
      /// Holds a single literal character of a format specification; Text renders it as a
      /// one-character string.
      /// </summary>
      private readonly char m_ch;

      #endregion PRIVATE FIELDS

      #region CONSTRUCTORS

      /// <summary>
      /// Create a new character format specification element with a given character.
      /// </summary>
      /// 
      /// <param name="ch">
      /// the character
      /// </param>
      internal
      CharFormatSpecElement(
         char ch
         )
         {
         // Any character is accepted, with no validation.
         this.m_ch = ch;
         }

      #endregion CONSTRUCTORS

      #region PUBLIC READ-ONLY PROPERTIES

      /// <summary>
      /// Get the character.
      /// </summary>
      internal char Character => this.m_ch;

      /// <summary>
      /// Get the text representation of this format specification element.
      /// </summary>
      internal override string Text =>

         this.Character.ToString();

      #endregion PUBLIC READ-ONLY PROPERTIES

      }
   }

//eof
