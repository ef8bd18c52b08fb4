using System.Text;

namespace Eldevia.LogosLink.Common;

/// <summary>Represents a validation warning or error.</summary>
public record Message
{
	/// <summary>Construct a new message.</summary>
	public Message(Dataset ds, Item it, string? strText, Exception? ex)
	{
		m_ds = ds;
		m_it = it;
		m_strText = strText;
		m_ex = ex;
	}

	#region Properties

	/// <summary>Gets the dataset this message concerns.</summary>
	public Dataset Dataset { get => m_ds; }

	/// <summary>Gets the item this message concerns.</summary>
	public Item Item { get => m_it; }

	/// <summary>Gets the text of the message.</summary>
	public string? Text { get => m_strText; }

	/// <summary>Gets any exception related to this message.</summary>
	public Exception? Exception { get => m_ex; }

	/// <summary>Gets the full text of the message.</summary>
	public string FullText
	{
		get
		{
			// With a null Text and an exception, the result starts with " -- ", because
			// concatenating null gives an empty string. With both null, it returns null.
			string? strMessage = Text;
			if(Exception != null)
				strMessage += " -- " + Exception.Message;
			return strMessage!;
		}
	}

	#endregion

	#region Underlying Fields and Properties

	private readonly Dataset m_ds;
	private readonly Item m_it;
	private readonly string? m_strText;
	private readonly Exception? m_ex;

	#endregion

	#region Object Method Overrides

	/// <summary>Returns a string that represents the current message.</summary>
	public override string ToString()
	{
		StringBuilder sbToString = new();
		sbToString.Append(nameof(Message));
		sbToString.Append(" { ");
		if(PrintMembers(sbToString))
			sbToString.Append(' ');
		sbToString.Append('}');
		return sbToString.ToString();
	}

	/// <summary>Writes the properties of this message to the given builder.</summary>
	protected virtual bool PrintMembers(StringBuilder builder)
	{
		// Throws InsufficientExecutionStackException instead of overflowing the stack if printing
		// Dataset or Item recurses deeply.
		System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("Dataset = ");
		builder.Append(Dataset);
		builder.Append(", Item = ");
		builder.Append(Item);
		builder.Append(", Text = ");
		builder.Append(Text);
		builder.Append(", Exception = ");
		builder.Append(Exception);
		builder.Append(", FullText = ");
		builder.Append(FullText);
		return true;
	}

	/// <summary>Returns a hash code for the current message.</summary>
	public override int GetHashCode()
	{
		// Must combine the same fields that Equals compares, or equal messages could hash
		// differently.
		return 
			((((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 +
			EqualityComparer<Dataset>.Default.GetHashCode(m_ds)) * -1521134295 +
			EqualityComparer<Item>.Default.GetHashCode(m_it)) * -1521134295 +
			EqualityComparer<string?>.Default.GetHashCode(m_strText!)) * -1521134295 +
			EqualityComparer<Exception?>.Default.GetHashCode(m_ex!));
	}

	/// <summary>Determines whether the specific <see cref="Message" /> objects are equal.</summary>
	public virtual bool Equals(Message? other)
	{
		// EqualityContract keeps a derived record from ever equalling a base Message with the same
		// fields.
		return
			(object)this == other ||
			other is not null &&
			this.EqualityContract == other.EqualityContract &&
			EqualityComparer<Dataset>.Default.Equals(this.m_ds, other.m_ds) &&
			EqualityComparer<Item>.Default.Equals(this.m_it, other.m_it) &&
			EqualityComparer<string?>.Default.Equals(this.m_strText!, other.m_strText!) &&
			EqualityComparer<Exception?>.Default.Equals(this.m_ex!, other.m_ex!);
	}

	/// <summary>Returns a copy of the current message.</summary>
	protected Message(Message original)
	{
		// Copy constructor used by with-expressions. It copies references only, so the copy shares
		// Dataset, Item and Exception.
		this.m_ds = original.m_ds;
		this.m_it = original.m_it;
		this.m_strText = original.m_strText;
		this.m_ex = original.m_ex;
	}

	#endregion
}
