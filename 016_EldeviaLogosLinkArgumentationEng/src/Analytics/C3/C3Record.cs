namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.C3
{
   /// <summary>
   /// Averaged pair of measures for one theme or position; Value1 and Value2 follow the order in
   /// the table header.
   /// </summary>
   public record C3Record
   {
      private readonly double su;
      private readonly double sv;

      internal C3Record(double dValue1, double dValue2)
      {
         su = dValue1;
         sv = dValue2;
      }

      public double Value1 => su;

      public double Value2 => sv;
   }
}
