/*
 * Immutable pair of averaged values: Value1 for a table's first measure and Value2 for its second,
 * built through an internal constructor.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.C3
{
   public record C3Record
   {
      private readonly double m_dValue1;
      private readonly double m_dValue2;

      internal C3Record(double dValue1, double dValue2)
      {
         m_dValue1 = dValue1;
         m_dValue2 = dValue2;
      }

      public double Value1 => m_dValue1;

      public double Value2 => m_dValue2;
   }
}
