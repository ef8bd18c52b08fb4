namespace Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing
   {
   /// <summary>
   /// Represents the options to perform discourse parsing.
   /// </summary>
   public record DiscourseParseOptions
      {
      #region CONSTRUCTORS

      /// <summary>
      /// Create a new, default instance of the <see cref="DiscourseParseOptions"/> class.
      /// </summary>
      public DiscourseParseOptions()
         {
         // By default a parse creates transitions but no propositions or assertings; because this
         // is a record, callers can derive variants with a with-expression.
         this.CreateTransitions = true;
         this.CreatePropositionsAndAssertings = false;
         }

      /// <summary>
      /// Get (and possibly set) a value indicating whether discourse transitions must be
      /// created in the process of discourse parsing.
      /// </summary>
      public bool CreateTransitions { get; set; }

      /// <summary>
      /// Get (and possibly set) a value indicating whether propositions and assertings
      /// must be created in the process of discourse parsing.
      /// </summary>
      public bool CreatePropositionsAndAssertings { get; set; }

      #endregion CONSTRUCTORS
      }
   }
