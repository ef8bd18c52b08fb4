/*
 * Holds a word's IDF together with its TF·IDF averaged over the analysed documents. The analyser
 * also uses it to carry the averages over all kept words.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.Significance;

public record SignificanceRecord
{
    internal SignificanceRecord(double dIDF, double dAverageTFIDF)
    {
        this.IDF = dIDF;
        this.AverageTFIDF = dAverageTFIDF;
    }

    public double IDF
    {
        get;
    }

    public double AverageTFIDF
    {
        get;
    }
}
