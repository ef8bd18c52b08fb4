using System.Text;

namespace Eldevia.LogosLink.Common;

/// <summary>Represents a validation warning or error.</summary>
public record Message
{
	/// <summary>Construct a new message.</summary>
	public Message(Dataset ds, Item it, string? strText, Exception? ex)
	{
		Dataset_ = ds;
		Item_ = it;
		Text_ = strText;
		Exception_ = ex;
	}

	#region Properties

	/// <summary>Gets the dataset this message concerns.</summary>
	public Dataset Dataset { get => Dataset_; }

	/// <summary>Gets the item this message concerns.</summary>
	public Item Item { get => Item_; }

	/// <summary>Gets the text of the message.</summary>
	public string? Text { get => Text_; }

	/// <summary>Gets any exception related to this message.</summary>
	public Exception? Exception { get => Exception_; }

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

	private readonly Dataset Dataset_;
	private readonly Item Item_;
	private readonly string? Text_;
	private readonly Exception? Exception_;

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
			EqualityComparer<Dataset>.Default.GetHashCode(Dataset_)) * -1521134295 +
			EqualityComparer<Item>.Default.GetHashCode(Item_)) * -1521134295 +
			EqualityComparer<string?>.Default.GetHashCode(Text_!)) * -1521134295 +
			EqualityComparer<Exception?>.Default.GetHashCode(Exception_!));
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
			EqualityComparer<Dataset>.Default.Equals(this.Dataset_, other.Dataset_) &&
			EqualityComparer<Item>.Default.Equals(this.Item_, other.Item_) &&
			EqualityComparer<string?>.Default.Equals(this.Text_!, other.Text_!) &&
			EqualityComparer<Exception?>.Default.Equals(this.Exception_!, other.Exception_!);
	}

	/// <summary>Returns a copy of the current message.</summary>
	protected Message(Message original)
	{
		// Copy constructor used by with-expressions. It copies references only, so the copy shares
		// Dataset, Item and Exception.
		this.Dataset_ = original.Dataset_;
		this.Item_ = original.Item_;
		this.Text_ = original.Text_;
		this.Exception_ = original.Exception_;
	}

	#endregion
}
