/*
 * Numeric and statistical helpers: guarded min and max over argument lists, single-pass mean,
 * standard deviation and correlation, and weighted averages. It also gives retrieval metrics, and
 * Cohen's and Fleiss' kappa over a CrossTable of category labels. The double and float averaging,
 * summing and correlation helpers skip NaN and infinite inputs, while the decimal versions take
 * every value. The selector overloads of SumValues and AverageValues project the items and hand
 * them to the plain sequence versions. The Clamp methods bound a date or a date-time to an
 * inclusive range.
 */
using Eldevia.Basics.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

namespace Eldevia.Basics.DataProcessing;

public static class MathOperations
{
    /// <summary>
    /// False for NaN and for either infinity, and true for every finite value, zero included.
    /// </summary>
    public static bool IsNumber(float f)
    {
        return !float.IsNaN(f) && !float.IsInfinity(f);
    }
    public static bool IsNumber(double d)
    {
        return !double.IsNaN(d) && !double.IsInfinity(d);
    }
    /// <summary>
    /// Each Min and Max overload throws ArgumentException on an empty argument list, instead of the
    /// InvalidOperationException that LINQ's Min or Max would throw.
    /// </summary>
    public static int Min(params int[] isValues)
    {
        if (isValues.Length == 0)
        {
            throw new ArgumentException("No values were passed.");
        }

        return isValues.Min();
    }
    public static float Min(params float[] fsValues)
    {
        if (fsValues.Length == 0)
        {
            throw new ArgumentException("No values were passed.");
        }

        return fsValues.Min();
    }
    public static double Min(params double[] dsValues)
    {
        if (dsValues.Length == 0)
        {
            throw new ArgumentException("No values were passed.");
        }

        return dsValues.Min();
    }
    public static decimal Min(params decimal[] decsValues)
    {
        if (decsValues.Length == 0)
        {
            throw new ArgumentException("No values were passed.");
        }

        return decsValues.Min();
    }
    public static int Max(params int[] isValues)
    {
        if (isValues.Length == 0)
        {
            throw new ArgumentException("No values were passed.");
        }

        return isValues.Max();
    }
    public static float Max(params float[] fsValues)
    {
        if (fsValues.Length == 0)
        {
            throw new ArgumentException("No values were passed.");
        }

        return fsValues.Max();
    }
    public static double Max(params double[] dsValues)
    {
        if (dsValues.Length == 0)
        {
            throw new ArgumentException("No values were passed.");
        }

        return dsValues.Max();
    }
    public static decimal Max(params decimal[] decsValues)
    {
        if (decsValues.Length == 0)
        {
            throw new ArgumentException("No values were passed.");
        }

        return decsValues.Max();
    }

    /// <summary>
    /// Welford's single pass updates the mean and the running sum of squared deviations M2 per
    /// value. Example: for 2 and 4 the mean goes 2 then 3 and M2 goes 0 then 2, so the deviation is
    /// sqrt(2/2) = 1.
    /// </summary>
    public static (int Count, double Average, double StandardDeviation) AverageAndStandardDeviation(this IEnumerable<double> values)
    {
        int iCount = 0;
        double dMean = 0;
        double dM2 = 0;

        foreach (double value in values)
        {
            // Skipped values don't advance iCount, so they neither shift the mean nor enter the
            // divisor.
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                continue;
            }
            iCount++;
            double dDelta = value - dMean;
            dMean += dDelta / iCount;
            double dDelta2 = value - dMean;
            dM2 += dDelta * dDelta2;
        }

        if (iCount == 0)
        {
            return (0, double.NaN, double.NaN);
        }

        // Population deviation: M2 is divided by the count, not by the count minus one, so a
        // single value gives 0.
        double dStdDev = Math.Sqrt(dM2 / iCount);

        return (iCount, dMean, dStdDev);
    }
    /// <summary>
    /// Decimal has no NaN or infinity, so nothing is skipped, and empty input returns zeros instead
    /// of NaN.
    /// </summary>
    public static (int Count, decimal Average, decimal StandardDeviation) AverageAndStandardDeviation(this IEnumerable<decimal> values)
    {
        int iCount = 0;
        decimal decMean = 0;
        decimal decM2 = 0;

        foreach (decimal decValue in values)
        {
            iCount++;
            decimal decDelta = decValue - decMean;
            decMean += decDelta / iCount;
            decimal decDelta2 = decValue - decMean;
            decM2 += decDelta * decDelta2;
        }

        if (iCount == 0)
        {
            return (0, decimal.Zero, decimal.Zero);
        }

        // The root goes through double, so the deviation keeps only double precision.
        decimal decStdDev = (decimal)Math.Sqrt((double)(decM2 / iCount));

        return (iCount, decMean, decStdDev);
    }

    /// <summary>
    /// Example: value 10 with weight 1 and value 20 with weight 3 give (10 + 60) / 4 = 17.5. Pairs
    /// with a non-finite value or weight are dropped whole.
    /// </summary>
    public static double WeightedAverage<T>(this IEnumerable<T> list, Func<T, double> funcGetValue, Func<T, double> funcGetWeight)
    {
        double dSumOfValues = 0;
        double dSumOfWeights = 0;

        foreach (T item in list)
        {
            double dValue = funcGetValue(item);
            double dWeight = funcGetWeight(item);

            if (double.IsNaN(dValue) || double.IsInfinity(dValue) || double.IsNaN(dWeight) || double.IsInfinity(dWeight))
            {
                continue;
            }
            dSumOfValues += dValue * dWeight;
            dSumOfWeights += dWeight;
        }

        // Also throws on empty input, or when every pair was skipped, because the weight sum then
        // stays 0; negative weights that bring the sum to zero or below throw too.
        if (dSumOfWeights <= 0)
        {
            throw new DivideByZeroException("Weights must add up to a number greater than zero.");
        }

        return dSumOfValues / dSumOfWeights;
    }
    /// <summary>
    /// Same formula over decimals, with no skipping.
    /// </summary>
    public static decimal WeightedAverage<T>(this IEnumerable<T> list, Func<T, decimal> funcGetValue, Func<T, decimal> funcGetWeight)
    {
        decimal decSumOfValues = 0;
        decimal decSumOfWeights = 0;

        foreach (T item in list)
        {
            decimal decValue = funcGetValue(item);
            decimal decWeight = funcGetWeight(item);

            decSumOfValues += decValue * decWeight;
            decSumOfWeights += decWeight;
        }

        if (decSumOfWeights <= 0)
        {
            throw new DivideByZeroException("Weights must add up to a number greater than zero.");
        }

        return decSumOfValues / decSumOfWeights;
    }
    /// <summary>
    /// Pearson correlation in one pass, with running co-moments. Example: (1,2), (2,4), (3,6) give
    /// a co-moment of 4, M2 of X 2 and M2 of Y 8, so r = 4 / sqrt(16) = 1.
    /// </summary>
    public static double CorrelationCoefficient(IEnumerable<(double X, double Y)> tusValues)
    {
        int iCount = 0;
        double dMeanX = 0, dMeanY = 0;
        double dM2X = 0, dM2Y = 0, dCovariance = 0;

        foreach (var (X, Y) in tusValues)
        {
            if (double.IsNaN(X) || double.IsInfinity(X) ||
                double.IsNaN(Y) || double.IsInfinity(Y))
            {
                continue;
            }

            iCount++;
            double dDeltaX = X - dMeanX;
            double dDeltaY = Y - dMeanY;

            dMeanX += dDeltaX / iCount;
            dMeanY += dDeltaY / iCount;

            dM2X += dDeltaX * (X - dMeanX);
            dM2Y += dDeltaY * (Y - dMeanY);
            // Pairs the X deviation from before the mean update with the Y deviation after it.
            // This one-pass form accumulates the sum of (X - meanX)(Y - meanY).
            dCovariance += dDeltaX * (Y - dMeanY);
        }

        // Fewer than two finite pairs can't define a correlation.
        if (iCount < 2)
        {
            return double.NaN;
        }

        double dVarX = dM2X; // unnormalized variance
        double dVarY = dM2Y; // unnormalized variance

        // A constant X or Y has no spread, and the ratio would divide by zero.
        if (dVarX == 0 || dVarY == 0)
        {
            return double.NaN;
        }

        // The normalising factors cancel in the ratio, so the raw sums are used, and Clamp absorbs
        // rounding that could push the result just past plus or minus 1.
        return Math.Clamp(dCovariance / Math.Sqrt(dVarX * dVarY), -1, 1);
    }

    /// <summary>
    /// Example: 10 relevant, 8 retrieved, 6 matching and beta 2 give precision 0.75, recall 0.6, F1
    /// 12/18 and F-beta 0.625. A zero denominator yields NaN or infinity from double division, with
    /// no exception.
    /// </summary>
    public static (double dPrecision, double dRecall, double dF1, double dFBeta) PatternMetrics(int iRelevantCount, int iRetrievedCount, int iMatchingCount, double dBeta)
    {
        double dPrecision = (double)iMatchingCount / iRetrievedCount;
        double dRecall = (double)iMatchingCount / iRelevantCount;
        double dF1Score = (2 * iMatchingCount) / (double)(iRetrievedCount + iRelevantCount);
        double dBetaSq = dBeta * dBeta;
        // With beta 1 this equals F1, and a beta above 1 weights recall more, since missed
        // relevant items are scaled by beta squared.
        double dFBeta = (1+dBetaSq) * iMatchingCount / (dBetaSq * iRelevantCount + iRetrievedCount);

        return (dPrecision, dRecall, dF1Score, dFBeta);
    }

    /// <summary>
    /// Cohen's kappa for two raters. Example: rater one gives a,a,b,b and rater two a,a,b,a, so P0
    /// = 3/4, Pe = (2·3 + 2·1)/16 = 0.5 and kappa = 0.5.
    /// </summary>
    public static double CohensKappa(CrossTable<string, string, string> xtData)
    {
        // xtData: RowKeys = items, ColumnKeys = raters, values = category strings
        if (xtData.ColumnCount != 2)
        {
            throw new InvalidOperationException("Exactly two raters are needed.");
        }
        if (xtData.RowCount == 0)
        {
            throw new InvalidOperationException("At least one item is needed.");
        }

        // Only the first two column keys, in the table's enumeration order, are used; kappa is
        // symmetric in the raters, so their order doesn't change the result.
        string[] rgsRaterKeys = xtData.ColumnKeys.ToArray();
        string sKeyRater1 = rgsRaterKeys[0];
        string sKeyRater2 = rgsRaterKeys[1];

        Dictionary<string, int> dicCategoryCount1 = new();
        Dictionary<string, int> dicCategoryCount2 = new();

        int iAgreement = 0;
        foreach (string sRowKey in xtData.RowKeys)
        {
            string sVal1 = xtData[sRowKey, sKeyRater1];
            string sVal2 = xtData[sRowKey, sKeyRater2];

            // Labels match by ordinal string equality, so a difference in case or spacing counts
            // as disagreement.
            if (sVal1 == sVal2)
            {
                iAgreement++;
            }

            if (dicCategoryCount1.TryGetValue(sVal1, out int iCount1))
            {
                dicCategoryCount1[sVal1] = iCount1 + 1;
            }
            else
            {
                dicCategoryCount1.Add(sVal1, 1);
            }

            if (dicCategoryCount2.TryGetValue(sVal2, out int iCount2))
            {
                dicCategoryCount2[sVal2] = iCount2 + 1;
            }
            else
            {
                dicCategoryCount2.Add(sVal2, 1);
            }
        }

        int iTotal = xtData.RowCount;
        double dP0 = (double)iAgreement / iTotal;

        double dPe = 0;
        // Chance agreement sums the products of both raters' shares over the labels both of them
        // used; a label used by only one rater adds nothing.
        foreach (KeyValuePair<string, int> kvp in dicCategoryCount1)
        {
            if (dicCategoryCount2.TryGetValue(kvp.Key, out int iCount2))
            {
                dPe += ((double)kvp.Value * iCount2) / ((double)iTotal * iTotal);
            }
        }

        // If both raters used one and the same label throughout, dP0 and dPe are both 1 and the
        // division gives NaN.
        return (dP0 - dPe) / (1 - dPe);
    }
    /// <summary>
    /// Fleiss' kappa for any number of raters, each rating every item.
    /// </summary>
    public static double FleissKappa(CrossTable<string, string, string> xtData)
    {
        // xtData: RowKeys = items, ColumnKeys = raters, values = category strings
        if (xtData.ColumnCount < 2)
        {
            throw new InvalidOperationException("Two or more raters are needed.");
        }
        if (xtData.RowCount == 0)
        {
            throw new InvalidOperationException("At least one item is needed.");
        }

        int iKRaters = xtData.ColumnCount;
        int iNItems = xtData.RowCount;
        Dictionary<string, int> dicTotalCounts = new();
        double dSumP = 0;

        foreach (string sRowKey in xtData.RowKeys)
        {
            Dictionary<string, int> dicItemCounts = new();

            foreach (string sColKey in xtData.ColumnKeys)
            {
                string sVal = xtData[sRowKey, sColKey];

                if (dicItemCounts.TryGetValue(sVal, out int iItemCount))
                {
                    dicItemCounts[sVal] = iItemCount + 1;
                }
                else
                {
                    dicItemCounts.Add(sVal, 1);
                }

                if (dicTotalCounts.TryGetValue(sVal, out int iTotalCounts))
                {
                    dicTotalCounts[sVal] = iTotalCounts + 1;
                }
                else
                {
                    dicTotalCounts.Add(sVal, 1);
                }
            }

            // Compute P_i
            int iSumCountsSquared = 0;

            foreach (int iCount in dicItemCounts.Values)
            {
                iSumCountsSquared += iCount * iCount;
            }

            // P_i for one item: three raters giving a, a, b produce counts 2 and 1, so (5 - 3) / 6
            // = 1/3, while a unanimous item gives (9 - 3) / 6 = 1. The cast makes the division
            // fractional.
            dSumP += (double)(iSumCountsSquared - iKRaters) / (iKRaters * (iKRaters - 1));
        }

        double dPBar = dSumP / iNItems;

        // Expected agreement (Pe)
        double dPe = 0;
        // Each rating is counted once in dicTotalCounts, so the label shares p add up to 1.
        double dDenom = iNItems * iKRaters;

        foreach (int iCount in dicTotalCounts.Values)
        {
            double p = iCount / dDenom;
            dPe += p * p;
        }

        // Fleiss’ Kappa
        return (dPBar - dPe) / (1 - dPe);
    }
    /// <summary>
    /// Non-finite values are dropped before summing, and empty input gives 0.
    /// </summary>
    public static float SumValues(this IEnumerable<float> values)
    {
        return values.Where(f => !float.IsNaN(f) && !float.IsInfinity(f)).Sum();
    }
    /// <summary>
    /// Returns NaN when no finite value remains, instead of the InvalidOperationException that
    /// Average throws on empty input.
    /// </summary>
    public static float AverageValues(this IEnumerable<float> values)
    {
        IEnumerable<float> fs = values.Where(f => !float.IsNaN(f) && !float.IsInfinity(f));

        if (!fs.Any())
        {
            return float.NaN;
        }

        return fs.Average();
    }
    public static double SumValues(this IEnumerable<double> values)
    {
        return values.Where(d => !double.IsNaN(d) && !double.IsInfinity(d)).Sum();
    }
    public static double AverageValues(this IEnumerable<double> values)
    {
        IEnumerable<double> ds = values.Where(d => !double.IsNaN(d) && !double.IsInfinity(d));

        if (!ds.Any())
        {
            return double.NaN;
        }

        return ds.Average();
    }
    /// <summary>
    /// The lower bound is checked first, so if dtMin is later than dtMax, anything below dtMin
    /// gives dtMin and everything else gives dtMax.
    /// </summary>
    public static DateTime Clamp(this DateTime dt, DateTime dtMin, DateTime dtMax)
    {
        if (dt < dtMin)
        {
            return dtMin;
        }
        else if (dt > dtMax)
        {
            return dtMax;
        }
        else
        {
            return dt;
        }
    }
    public static DateOnly Clamp(this DateOnly don, DateOnly donMin, DateOnly donMax)
    {
        if (don < donMin)
        {
            return donMin;
        }
        else if (don > donMax)
        {
            return donMax;
        }
        else
        {
            return don;
        }
    }
    /// <summary>
    /// The selector overloads project each item and then reuse the filtering of the sequence
    /// versions.
    /// </summary>
    public static float SumValues<T>(this IEnumerable<T> items, Func<T, float> funcGetValue)
    {
        return SumValues(items.Select(item => funcGetValue(item)));
    }
    public static double SumValues<T>(this IEnumerable<T> items, Func<T, double> funcGetValue)
    {
        return SumValues(items.Select(item => funcGetValue(item)));
    }
    public static float AverageValues<T>(this IEnumerable<T> items, Func<T, float> funcGetValue)
    {
        return AverageValues(items.Select(item => funcGetValue(item)));
    }
    public static double AverageValues<T>(this IEnumerable<T> items, Func<T, double> funcGetValue)
    {
        return AverageValues(items.Select(item => funcGetValue(item)));
    }
}
