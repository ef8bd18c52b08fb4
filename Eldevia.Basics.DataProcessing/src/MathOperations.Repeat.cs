using Eldevia.Basics.DataTypes;

namespace Eldevia.Basics.DataProcessing;

/// <summary>
/// Numeric helpers that mostly skip NaN and infinities instead of letting one bad value poison the
/// result.
/// </summary>
public static class MathOperations
{
	public static bool IsNumber(float f)
	{
		return !float.IsNaN(f) && !float.IsInfinity(f);
	}

	public static bool IsNumber(double d)
	{
		return !double.IsNaN(d) && !double.IsInfinity(d);
	}

	/// <summary>
	/// The Min and Max overloads throw ArgumentException on an empty array rather than the
	/// InvalidOperationException LINQ would raise.
	/// </summary>
	public static int Min(params int[] isValues)
	{
		if (isValues.Length <= 0)
			throw new ArgumentException("No values were passed.");

		return isValues.Min();
	}

	public static float Min(params float[] fsValues)
	{
		if (fsValues.Length <= 0)
			throw new ArgumentException("No values were passed.");

		return fsValues.Min();
	}

	public static double Min(params double[] dsValues)
	{
		if (dsValues.Length <= 0)
			throw new ArgumentException("No values were passed.");

		return dsValues.Min();
	}

	public static decimal Min(params decimal[] decsValues)
	{
		if (decsValues.Length <= 0)
			throw new ArgumentException("No values were passed.");

		return decsValues.Min();
	}

	public static int Max(params int[] isValues)
	{
		if (isValues.Length <= 0)
			throw new ArgumentException("No values were passed.");

		return isValues.Max();
	}

	public static float Max(params float[] fsValues)
	{
		if (fsValues.Length <= 0)
			throw new ArgumentException("No values were passed.");

		return fsValues.Max();
	}

	public static double Max(params double[] dsValues)
	{
		if (dsValues.Length <= 0)
			throw new ArgumentException("No values were passed.");

		return dsValues.Max();
	}

	public static decimal Max(params decimal[] decsValues)
	{
		if (decsValues.Length <= 0)
			throw new ArgumentException("No values were passed.");

		return decsValues.Max();
	}

	public static (double dAverage, double dStandardDeviation) AverageAndStandardDeviation(IEnumerable<double> values)
	{
		// The filter is lazy, so Any, Average, Sum and Count each enumerate the source again; a
		// one-shot sequence would be consumed by the first call.
		IEnumerable<double> validValues = values.Where(d => !double.IsNaN(d) && !double.IsInfinity(d));
		if (!validValues.Any())
			return (double.NaN, double.NaN);

		double dAvg = validValues.Average();
		// Population deviation, dividing by n rather than n - 1. Example: 2 and 4 give average 3
		// and deviation sqrt((1 + 1) / 2) = 1.
		double dStdv = Math.Sqrt(validValues.Sum(d => (d - dAvg) * (d - dAvg)) / validValues.Count());
		return (dAvg, dStdv);
	}

	/// <summary>
	/// The decimal overload does not filter and returns (0, 0) on empty input, where the double
	/// overload returns NaN.
	/// </summary>
	public static (decimal decAverage, decimal decStandardDeviation) AverageAndStandardDeviation(IEnumerable<decimal> values)
	{
		if (!values.Any())
			return (0m, 0m);

		decimal decAvg = values.Average();
		// The square root goes through double, so the deviation keeps only double precision.
		decimal decStdv = Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(values.Sum(dec => (dec - decAvg) * (dec - decAvg)) / values.Count())));
		return (decAvg, decStdv);
	}

	public static double WeightedAverage<T>(this IEnumerable<T> list, Func<T, double> funcGetValue, Func<T, double> funcGetWeight)
	{
		// Pairs where either the value or the weight is NaN or infinite are dropped together, so a
		// bad weight never pairs with a good value.
		IEnumerable<(double dValue, double dWeight)> values = list
			.Select(element => new { element, dValue = funcGetValue(element) })
			.Select(d => new { d, dWeight = funcGetWeight(d.element) })
			.Where(d => double.IsNaN(d.d.dValue) == false && double.IsInfinity(d.d.dValue) == false &&
						double.IsNaN(d.dWeight) == false && double.IsInfinity(d.dWeight) == false)
			.Select(d => (d.d.dValue, d.dWeight));

		double dWeightedSum = values.Sum(tu => tu.dValue * tu.dWeight),
			dWeightsSum = values.Sum(tu => tu.dWeight);
		// NaN is returned for no valid pairs or a weight total of zero or below. Example: values 1
		// and 3 with weights 1 and 3 give (1 + 9) / 4 = 2.5.
		if (values.Any() == false || dWeightsSum <= 0D)
			return double.NaN;

		return dWeightedSum / dWeightsSum;
	}

	public static decimal WeightedAverage<T>(this IEnumerable<T> list, Func<T, decimal> funcGetValue, Func<T, decimal> funcGetWeight)
	{
		// No filtering here; a weight total of zero or below throws instead of returning NaN.
		decimal decWeightedSum = list.Sum(element => funcGetValue(element) * funcGetWeight(element)),
			decWeightsSum = list.Sum(element => funcGetWeight(element));
		if (decWeightsSum <= decimal.Zero)
			throw new DivideByZeroException("Weights must add up to a number greater than zero.");

		return decWeightedSum / decWeightsSum;
	}

	/// <summary>
	/// Calculates Pearson's correlation coefficient for two simple variables of the same length.
	/// </summary>
	/// <param name="tusValues">A serie of tuples with two elements called Item1, and Item2.</param>
	/// <returns>The correlation coefficient.</returns>
	public static double CorrelationCoefficient(IEnumerable<(double Item1, double Item2)> tusValues)
	{
		// A pair is kept only if both items are finite, so both averages are taken over the same
		// pairs.
		IEnumerable<(double Item1, double Item2)> validValues = tusValues
			.Where(tuValue => double.IsNaN(tuValue.Item1) == false && double.IsInfinity(tuValue.Item1) == false && double.IsNaN(tuValue.Item1) == false && double.IsInfinity(tuValue.Item1) == false)
			.Where(tuValue => double.IsNaN(tuValue.Item2) == false && double.IsInfinity(tuValue.Item2) == false && double.IsNaN(tuValue.Item2) == false && double.IsInfinity(tuValue.Item2) == false);

		(double dAvg1, double dStdv1) = AverageAndStandardDeviation(validValues.Select(tu => tu.Item1));
		(double dAvg2, double dStdv2) = AverageAndStandardDeviation(validValues.Select(tu => tu.Item2));

		// Covariance over population deviations, clamped to [-1, 1] against rounding overshoot.
		// With no valid pairs or a zero deviation the quotient is NaN or infinite, and Math.Max
		// and Math.Min carry NaN through.
		return Math.Max(Math.Min(
			1D / validValues.Count() *
				validValues.Sum(tu => (tu.Item1 - dAvg1) * (tu.Item2 - dAvg2)) / (dStdv1 * dStdv2),
				1D),
			-1D);
	}

	/// <summary>
	/// Calculates some scores for the assessment of information retrieval techniques.
	/// </summary>
	/// <param name="iRelevantCount">The number of relevant documents for the search (recall score denominator).</param>
	/// <param name="iRetrievedCount">The number of retrieved documents by the search (precision score denominator).</param>
	/// <param name="iMatchingCount">The number of retrieved documents that are relevant (recall and precision score numerators).</param>
	/// <param name="dBeta">The f-score parameter.</param>
	/// <returns>A tuple containing the precision, recall, f-score and e-score, in this order.</returns>
	public static (double dPrecision, double dRecall, double dFScore, double dEScore) PatternMetrics(int iRelevantCount, int iRetrievedCount, int iMatchingCount, double dBeta)
	{
		// Zero counts are not checked; a zero denominator yields NaN or infinity rather than an
		// exception.
		double dPrecision = (double)iMatchingCount / (double)iRetrievedCount;
		double dRecall = (double)iMatchingCount / (double)iRelevantCount;

		double dF1Score = 2D * dPrecision * dRecall / (dPrecision + dRecall);
		// Example: precision 0.5, recall 1 and beta 1 give 2 * 0.5 / 1.5 = 0.667, the same as the
		// F1 score.
		double dFBetaScore = (1 + (dBeta * dBeta)) * dPrecision * dRecall / ((dBeta * dBeta * dPrecision) + dRecall);
		return (dPrecision, dRecall, dF1Score, 1D - dFBetaScore);
	}

	/// <summary>
	/// Calculates Cohen's Kappa coefficient for two raters so as to see their agreement on an annotation task.
	/// </summary>
	/// <param name="xtData">The crossed table containing the ratings of two raters for each item.</param>
	/// <returns>The Kappa coefficient.</returns>
	/// <remarks>
	/// Fleiss' Kappa coefficient <see cref="FleissKappa(CrossTable{string, string, string})"/> should be used if more than two raters were involved in the data gathering.
	/// </remarks>
	public static double CohensKappa(CrossTable<string, string, string> xtData)
	{
		// Each column is one rater and each row one item; the table must hold exactly two columns.
		if (xtData.ColumnCount != 2)
			throw new InvalidOperationException("Exactly two raters are needed.");

		// Agreement
		int iAgreedItems = 0;
		foreach (string strItemID in xtData.RowKeys)
		{
			IEnumerable<string> strsRaterChoices = xtData.SliceRow(strItemID).Values;
			// Agreement is read from the first two slice values, so this relies on the slice
			// keeping the column order.
			if (strsRaterChoices.ElementAt(0) == strsRaterChoices.ElementAt(1))
				iAgreedItems++;
		}
		// Observed agreement: the share of items both raters labelled the same. Example: 8 agreed
		// of 10 items gives 0.8.
		double dTotalAgreement = (double)iAgreedItems / (double)xtData.RowCount;

		// For each class and rater, the number of items that rater labelled with that class.
		CrossTable<string, string, int> xtItemClass = [];
		foreach (string strClass in xtData.Values.Distinct().OrderBy(str => str))
			foreach (string strRaterID in xtData.ColumnKeys)
				xtItemClass.Add(strClass, strRaterID, xtData.SliceColumn(strRaterID).Values.Count(str => str == strClass));

		// Expected
		Dictionary<string, double> dItemClassProbability = new(xtData.ColumnCount);
		foreach (string strClass in xtItemClass.RowKeys)
		{
			IReadOnlyDictionary<string, int> dictRaterClassCounts = xtItemClass.SliceRow(strClass);
			dItemClassProbability.Add(strClass, dictRaterClassCounts.Values.Aggregate(1D, (d, i) => d * i));
		}
		// The summed per-class products are divided by the squared item count.
		double dChanceAgreement = dItemClassProbability.Sum(kvp => kvp.Value) / Math.Pow(xtData.RowCount, 2);

		return (dTotalAgreement - dChanceAgreement) / (1 - dChanceAgreement);
	}

	/// <summary>
	/// Calculates Fleiss' Kappa coefficient for two or more raters so as to see their agreement on an annotation task.
	/// </summary>
	/// <param name="xtData">The crossed table containing the ratings of the raters for each item.</param>
	/// <returns>The Kappa coefficient.</returns>
	/// <remarks>
	/// Based on Joseph L. Fleiss, <c>Measuring nominal scale agreement among many raters</c> (1971), Psychological Bulletin, 76(5):378-382.
	/// Cohen's Kappa coefficient <see cref="CohensKappa"/> only allows for exactly two raters. This implementation allows for more.
	/// </remarks>
	public static double FleissKappa(CrossTable<string, string, string> xtData)
	{
		if (xtData.ColumnCount < 2)
			throw new InvalidOperationException("Two or more raters are needed.");

		// Count raters per item and class.
		CrossTable<string, string, int> xtItemClass = [];
		// Rows here are item IDs and columns classes.
		foreach (string strItemID in xtData.RowKeys)
			foreach (string strClass in xtData.SliceRow(strItemID).Values)
				if (xtItemClass.ContainsKeys(strItemID, strClass))
					xtItemClass[strItemID, strClass]++;
				else
					xtItemClass.Add(strItemID, strClass, 1);

		// We consider:
		// - For each rater *s*, the number of items annotated as class *k* by rater *s*, as $X_{k\bullet}$.
		// - For each class *k*, the total number of items assigned to class *k* across all raters, *Pk*.
		// - For each class *k*, the grand sum of all item counts from all raters, $X_{k\bullet}$.
		Dictionary<string, int> dictClassGrandSum = new(xtItemClass.ColumnCount);
		// Per class, the sum across all items.
		foreach (string strClass in xtItemClass.ColumnKeys)
			dictClassGrandSum.Add(strClass, xtItemClass.SliceColumn(strClass).Values.Sum());

		// Items catetogies.
		Dictionary<string, double> dictPk = dictClassGrandSum
			.ToDictionary(
				kvp => kvp.Key,
				kvp => (double)kvp.Value / (xtItemClass.RowCount * xtData.ColumnCount)
			);

		// Annotation agreement per item.
		Dictionary<string, double> dictPi = new(xtItemClass.RowCount);
		// Per-row agreement, (sum of squared counts - raters) / (raters * (raters - 1)).
		foreach (string strItemID in xtItemClass.RowKeys)
			dictPi.Add(strItemID, (1D / ((double)xtData.ColumnCount * (xtData.ColumnCount - 1)) * (xtItemClass.SliceRow(strItemID).Values.Select(i => i * i).Sum() - xtData.ColumnCount)));

		// Expected agreement.
		double dPe = dictPk.Values.Sum(d => d * d);

		double dOverallPi = dictPi.Values.Average();
		// When dPe is 1 the denominator is zero and the result is NaN or infinite.
		return (dOverallPi - dPe) / (1 - dPe);
	}

	/// <summary>
	/// An empty or all-invalid sequence sums to 0, while AverageValues returns NaN for the same
	/// input.
	/// </summary>
	public static float SumValues(this IEnumerable<float> values) => values.Where(f => float.IsNaN(f) == false && float.IsInfinity(f) == false).Sum();

	public static double SumValues(this IEnumerable<double> values) => values.Where(d => double.IsNaN(d) == false && double.IsInfinity(d) == false).Sum();

	public static float AverageValues(this IEnumerable<float> values)
	{
		IEnumerable<float> validValues = values.Where(f => float.IsNaN(f) == false && float.IsInfinity(f) == false);
		if (validValues.Any() == false)
			return float.NaN;

		return validValues.Average();
	}

	public static double AverageValues(this IEnumerable<double> values)
	{
		IEnumerable<double> validValues = values.Where(d => double.IsNaN(d) == false && double.IsInfinity(d) == false);
		if (validValues.Any() == false)
			return double.NaN;

		return validValues.Average();
	}

	public static float SumValues<T>(this IEnumerable<T> items, Func<T, float> funcGetValue) => items.Select(item => funcGetValue(item)).SumValues();

	public static double SumValues<T>(this IEnumerable<T> items, Func<T, double> funcGetValue) => items.Select(item => funcGetValue(item)).SumValues();

	public static float AverageValues<T>(this IEnumerable<T> items, Func<T, float> funcGetValue) => items.Select(item => funcGetValue(item)).AverageValues();

	public static double AverageValues<T>(this IEnumerable<T> items, Func<T, double> funcGetValue) => items.Select(item => funcGetValue(item)).AverageValues();
}
