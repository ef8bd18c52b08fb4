/*
 * Exception types for data errors; DataValidationException derives from DataException, so catching
 * DataException also catches validation failures.
 */
namespace Eldevia.Basics.DataProcessing;

public class DataException : Exception {
	public DataException(string strMessage) : base(strMessage) { }
	public DataException(string strMessage, Exception exInner) : base(strMessage, exInner) { }
}

public class DataValidationException : DataException {
	public DataValidationException(string strMessage) : base(strMessage) { }
	public DataValidationException(string strMessage, Exception exInner) : base(strMessage, exInner) { }
}
