/*
 * Records which dataset owns an embedded dataset and, optionally, which element of that dataset
 * owns it.
 */
namespace Eldevia.LogosLink.Common;

public record EmbeddedDatasetOwnerInfo
{
    public EmbeddedDatasetOwnerInfo(Dataset dsOwner)
    {
        OwnerDataset = dsOwner;
        OwnerElement = null;
    }

    public EmbeddedDatasetOwnerInfo(Element eOwner)
    {
        // The dataset is taken from the element's owner, so the two always belong together.
        OwnerDataset = eOwner.Owner;
        OwnerElement = eOwner;
    }

    public Dataset OwnerDataset { get; }

    public Element? OwnerElement { get; }
}
