namespace Eldevia.LogosLink.Common;

/// <summary>Represents an issue found while copying or merging items from one dataset into another.</summary>
/// <remarks>
/// The base <see cref="Message.Dataset"/> and <see cref="Message.Item"/> are the source ones, which the
/// message list navigates to; either is null when the issue concerns only the target.
/// </remarks>
public record CopyMessage : Message
{
	/// <summary>Construct a new copy message.</summary>
	public CopyMessage(Dataset? dsSource, Item? itSource, Dataset dsTarget, Item? itTarget, string strText, Exception? ex)
		: base(dsSource!, itSource!, strText, ex)
	{
		TargetDataset = dsTarget;
		TargetItem = itTarget;
	}

	/// <summary>Gets the dataset copied from, if any.</summary>
	public Dataset? SourceDataset => Dataset;

	/// <summary>Gets the item copied from, if any.</summary>
	public Item? SourceItem => Item;

	/// <summary>Gets the dataset copied into.</summary>
	public Dataset TargetDataset { get; }

	/// <summary>Gets the item copied into, if any.</summary>
	public Item? TargetItem { get; }
}
