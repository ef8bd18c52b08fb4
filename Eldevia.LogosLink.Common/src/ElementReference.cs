/*
 * Base for items attached to an element, recording who created them and when. The creator name and
 * the target are validated whenever they are set, including in the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

public abstract class ElementReference : Item
{
    protected ElementReference([NotNull] Dataset dsOwner, int iId, string strCreatorName,
        DateTime dtCreation, [NotNull] Element eTarget) : base(dsOwner, iId)
    {
        CreatorName = strCreatorName;
        CreationTime = dtCreation;
        TargetElement = eTarget;
    }

    public string CreatorName
    {
        get => m_strCreatorName!;

        private set
        {
            // The name must be between 1 and Globals.NameMaxLength characters long. Because the
            // constructor assigns it, an invalid name makes construction fail.
            PropertyValidator.ValidatePropertyString(nameof(CreatorName), value, 1, Globals.NameMaxLength);

            m_strCreatorName = value;
        }
    }

    public DateTime CreationTime { get; }

    public Element TargetElement
    {
        [return: NotNull] get => m_eTarget!;

        set
        {
            // The target is validated against the owner dataset's Elements collection before it is
            // stored.
            Validation.ValidatePropertyItem(nameof(TargetElement), value, false, Owner.Elements);

            m_eTarget = value;
        }
    }

    private string? m_strCreatorName;
    private Element? m_eTarget;
}
