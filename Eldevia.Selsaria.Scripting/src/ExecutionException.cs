/*
 * Exception type that reports an execution error tied to a range of the script stream.
 */
namespace Eldevia.Selsaria.Scripting
{
	public class ExecutionException : StreamPositionException
	{
		public ExecutionException(string strMessage, StreamRange ran) : base(strMessage, ran)
		{
		}
	}
}
