using System;

namespace Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing
   {
   /// <summary>
   /// Represents an exception thrown when an error is detected in the course of discourse
   /// parsing.
   /// </summary>
   public class DiscourseParseException : Exception
      {
      #region CONSTRUCTORS

      /// <summary>
      /// Used for errors found while parsing a discourse; the second constructor keeps the
      /// underlying cause as the inner exception.
      /// </summary>
      public DiscourseParseException(string strMessage) :
         base(strMessage)
         {
         }

      public DiscourseParseException(string strMessage, Exception exInner) :
         base(strMessage, exInner)
         {
         }

      #endregion CONSTRUCTORS
      }
   }

//eof
