/*
 * Validate resets the result list and runs the subclass's DoValidate, which reports each problem
 * through AddResult as a message with an optional element. Before the first Validate, Results is
 * null and the validator reads as pending. Afterwards, an empty list means OK.
 */
namespace Eldevia.LogosLink.Common;

public class DatasetValidationResult<TElement> where TElement : Element
{
    internal DatasetValidationResult(string strMessage, TElement? e)
    {
        Message = strMessage;
        Element = e;
    }

    /// <summary>
    /// When there is no element, the parentheses are printed empty.
    /// </summary>
    public override string ToString() => $"{Message} ({Element?.Key})";

    public string Message { get; }

    public TElement? Element { get; }
}

public abstract class DatasetValidator<TDataset, TElement>
    where TDataset : Dataset
    where TElement : Element
{
    public DatasetValidator(TDataset ds) => Dataset = ds;

    public override string ToString() => $"{Dataset} -- " +
        (IsValidated ? "validated" + (IsValidatedOk ? " OK" : " NOT OK") : "pending");

    public TDataset Dataset { get; }

    public bool IsValidated => Results is not null;

    public bool IsValidatedOk => IsValidated && !Results!.Any();

    public IReadOnlyList<DatasetValidationResult<TElement>>? Results => m_dvrs;

    public void Validate()
    {
        // A fresh list on each call discards earlier results. AddResult must only run during
        // validation, because the list is null before the first Validate call.
        m_dvrs = new List<DatasetValidationResult<TElement>>();

        DoValidate();
    }

    protected void AddResult(string strMessage, TElement? e = null) =>
        m_dvrs!.Add(new DatasetValidationResult<TElement>(strMessage, e));

    protected abstract void DoValidate();

    private List<DatasetValidationResult<TElement>>? m_dvrs;
}
