/*
 * Pairs a word's TF in one document with its TF·IDF product. Only code in this assembly can build
 * one, and its values never change afterwards.
 */
namespace Eldevia.LogosLink.CorpusEngine.Analytics.Significance;

public record FrequencyRecord
{
    internal FrequencyRecord(double dTF, double dTFIDF)
    {
        this.TF = dTF;
        this.TFIDF = dTFIDF;
    }

    public double TF
    {
        get;
    }

    public double TFIDF
    {
        get;
    }
}
