/*
 * Defines the abstract base for model elements. Each element holds multilingual comments and can
 * be tagged, and whether it carries a tag is read from the Tag's own TaggedElements. Comment
 * writes first pass the owning model's sealed check and a 0 to 4000 length validation. Tagging and
 * untagging validate every requested tag before applying or removing any, so a bad tag anywhere in
 * a list throws with no tag changed. The plain-string Comments property reads and writes the
 * default-language entry of CommentsML.
 */
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine;

public abstract class ModelElement : ModelPart
{
    /// <summary>
    /// Set to an empty multilingual string by the constructor; the null-forgiving read in the
    /// getter relies on that.
    /// </summary>
    protected MultilingualString? m_mlstrComments;

    // Behaviour and properties of ModelElement class:
    // A model element...
    // - ...may have comments, which are a text or image, per language, that contains human-facing documentation for the element and that has no effect on the functioning of the toolset.
    // - ...may have tags.
    // - ...may have a full name or a fully qualified name.
    //
    public abstract string Kind { get; }

    public abstract MultilingualString FullNameML { get; }

    public abstract string FullName { get; }

    internal abstract void UnTagAllAndDependents();


    internal ModelElement(Model moOwner, int iId)
        : base(iId)
    {
        this.m_mlstrComments = MultilingualString.FromEmpty(moOwner);

        return;
    }

    public override string ToString()
    {
        return base.ToString() + " " + FullName;
    }

    public virtual MultilingualString CommentsML
    {
        get
        {
            return this.m_mlstrComments!;
        }
        set
        {
            OwnerModelAbstract.AvoidIfSealed();

            SemanticsChecker.ValidateMultilingualStringProperty(value, 0, 4000);

            // Assigning the same instance is a no-op.
            if (value == this.m_mlstrComments)
            {
                return;
            }
            if (this.m_mlstrComments is null)
            {
                this.m_mlstrComments = value;
                return;
            }

            // else
            this.m_mlstrComments!.AssignFrom(value);
            return;
        }
    }

    public virtual string Comments
    {
        get
        {
            return this.CommentsML[OwnerModelAbstract.DefaultLanguage].Value;
        }
        set
        {
            OwnerModelAbstract.AvoidIfSealed();

            SemanticsChecker.ValidateStringProperty(value, 0, 4000);

            // Skips the write when the default-language text already equals the new value.
            if (value == this.CommentsML[OwnerModelAbstract.DefaultLanguage].Value)
            {
                return;
            }
            this.CommentsML[OwnerModelAbstract.DefaultLanguage].Value = value;
            return;
        }
    }

    public virtual MultilingualString FullyQualifiedNameML
    {
        get
        {
            return this.FullNameML;
        }
    }

    public virtual string FullyQualifiedName
    {
        get
        {
            return this.FullName;
        }
    }

    public IEnumerable<Tag> GetTags()
    {
        // Lazy: the filter runs again on each enumeration, so the result follows later tag
        // changes.
        return OwnerModelAbstract.Tags.Where(ta => this.IsTaggedWith(ta));
    }

    public bool IsTaggedWith(Tag ta)
    {
        SemanticsChecker.ValidateModelPartProperty(OwnerModelAbstract, ta, false);

        return ta.TaggedElements.Contains(this);
    }

    public void Tag(Tag ta)
    {
        this.Tag(new Tag[] { ta });
        return;
    }

    public void Tag(IEnumerable<Tag> tas)
    {

        foreach (Tag taTag in tas)
        {
            SemanticsChecker.ValidateModelPartProperty(OwnerModelAbstract, taTag, false);

            if (this.IsTaggedWith(taTag))
            {
                throw new SemanticsException($"The model element {this.FullyQualifiedName} is already tagged with {taTag.Name}.");
            }
        }

        // A tag listed twice passes the check above both times, since nothing is applied until
        // this loop.
        foreach (Tag taTag in tas)
        {
            taTag.Apply(this);
        }
        return;
    }

    public void UnTag(Tag ta)
    {
        this.UnTag(new Tag[] { ta });
        return;
    }

    public void UnTag(IEnumerable<Tag> tas)
    {

        foreach (Tag taTag in tas)
        {
            SemanticsChecker.ValidateModelPartProperty(OwnerModelAbstract, taTag, false);

            if (!this.IsTaggedWith(taTag))
            {
                throw new SemanticsException($"The model element {this.FullyQualifiedName} is not tagged with {taTag.Name}.");
            }
        }

        foreach (Tag taTag in tas)
        {
            taTag.UnApply(this);
        }
        return;
    }

    public void UnTagAll()
    {
        // Snapshots the tags into a list first, because UnTag enumerates its argument twice and
        // the lazy GetTags result would shrink as tags are removed.
        this.UnTag(new List<Tag>(this.GetTags()));
        return;
    }
}
