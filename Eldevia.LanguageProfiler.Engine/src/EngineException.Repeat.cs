namespace Eldevia.LanguageProfiler.Engine;

using System;

/// <summary>
/// Exception class for use by the engine.
/// </summary>
public class EngineException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EngineException" /> class.
    /// </summary>
    internal EngineException(string strMessage) : base(strMessage) {}

    /// <summary>
    /// Initializes a new instance of the <see cref="EngineException" /> class.
    /// </summary>
    internal EngineException(string strMessage, Exception exInner) : base(strMessage, exInner) {}
}

/// <summary>
/// Exception class for format exceptions.
/// </summary>
public class FormatException : EngineException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FormatException" /> class.
    /// </summary>
    internal FormatException(string strMessage) : base(strMessage) {}

    /// <summary>
    /// Initializes a new instance of the <see cref="FormatException" /> class.
    /// </summary>
    internal FormatException(string strMessage, Exception exInner) : base(strMessage, exInner) {}
}
