namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Builds the exceptions that the Desktop throws, with messages in one form.
/// </summary>
internal static class ExceptionUtils
{
    internal static Exception NewException(string strMessage, Exception excInner)
        => new Exception(strMessage, excInner);

    internal static ArgumentOutOfRangeException NewArgumentOutOfRangeException(string strParameterName)
        => new ArgumentOutOfRangeException(strParameterName);

    internal static InvalidOperationException NewInvalidOperationException(string strMessage)
        => new InvalidOperationException(strMessage);

    /// <summary>
    /// For a switch that meets an enum value it has no case for, e.g. ("dataset kind", kind).
    /// </summary>
    internal static InvalidOperationException NewInvalidOperationException_UnexpectedEnum<T>(string strWhat, T value)
        => new InvalidOperationException($"Unexpected {strWhat}: {value} ({typeof(T).Name}).");

    /// <summary>
    /// For an object, or a Type, of a kind the code has no branch for.
    /// </summary>
    internal static InvalidOperationException NewInvalidOperationException_UnexpectedType<T>(string strWhat, T value)
    {
        string strType = value switch
        {
            null => "null",
            Type ty => ty.FullName,
            _ => value.GetType().FullName
        };

        return new InvalidOperationException($"Unexpected {strWhat} type: {strType}.");
    }

    internal static InvalidOperationException NewInvalidOperationException_UnexpectedText(string strWhat, string strText)
        => new InvalidOperationException($"Unexpected {strWhat}: \"{strText}\".");

    /// <summary>
    /// For a virtual member that each derived class must override.
    /// </summary>
    internal static NotImplementedException NewNotImplementedException_Derived()
        => new NotImplementedException("This member must be implemented in a derived class.");
}
