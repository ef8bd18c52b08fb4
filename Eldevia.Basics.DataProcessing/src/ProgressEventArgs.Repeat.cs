/*
 * Carries a reporter's current value and progress, both fixed at construction.
 */
namespace Eldevia.Basics.DataProcessing;

public class ProgressEventArgs(decimal decValue, decimal decProgress) : EventArgs
{
	public decimal Value { get; } = decValue;

	public decimal Progress { get; } = decProgress;
}
