/*
 * Reduces a sequence to its count, average and a dispersion: the standard deviation divided by the
 * average, then divided again by the square root of count minus one.
 */
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common.Analytics
{
  public class DispersionCalculator
  {
    public DispersionCalculator() { }

    public (int iCount, double dAverage, double dDispersion) CalculateAverageAndDispersion(IEnumerable<double> dsValues)
    {
      var (iCount, dAverage, dStandardDeviation) = MathOperations.AverageAndStandardDeviation(dsValues);
      double dRelativeStandardDeviation = dStandardDeviation / dAverage;
      double dTolerance = Math.Sqrt(iCount - 1);
      // Example: 5 values with average 10 and deviation 2 give 0.2 / 2 = 0.1.
      double dDispersion = dRelativeStandardDeviation / dTolerance;
      return (iCount, dAverage, dDispersion);
    }
  }
}
