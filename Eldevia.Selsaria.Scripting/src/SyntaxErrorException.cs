/*
 * Exception type that reports a syntax error at a range in the script stream.
 */
namespace Eldevia.Selsaria.Scripting
{
	public class SyntaxErrorException : StreamPositionException
	{
		public SyntaxErrorException(string strMessage, StreamRange ran) : base(strMessage, ran)
		{
		}
	}
}
