/*
 * Byte-backed states of an analyser run, from not started to finished.
 */
namespace Eldevia.LogosLink.Common;

public enum AnalyserStatus : byte
{
    Unknown         = 0,
    NotStarted      = 1,
    Running         = 2,
    FinishedSuccess = 3,
    FinishedFail    = 4
}
