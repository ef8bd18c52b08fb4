/*
 * Holds one string chosen from its OptionListCustomProperty's options, or null. Assignments
 * outside the option list are silently ignored, leaving the old content.
 */
namespace Eldevia.CustomProperties.Engine;

public class OptionListCustomValue : CustomValue
{
	private string m_strContent;

	public override string ContentForDisplay => FormatForDisplay(Content, bUseDelimiters: true);

	public override string ContentForString => FormatForString(Content);

	public string Content
	{
		get
		{
			return m_strContent;
		}
		set
		{
			if (OptionCheckIncoming(value))
			{
				m_strContent = value;
			}
		}
	}

	public override CustomProperty AbstractTypeProperty => TypeProperty;

	public OptionListCustomProperty TypeProperty
	{
		get;
	}

	internal OptionListCustomValue(ICustomPropertyManaged cpmOwner, OptionListCustomProperty ocpType)
		: base(cpmOwner)
	{
		TypeProperty = ocpType;
		// The field is set to the default content first, and the setter's check accepts that null.
		Content = (m_strContent = (string)ocpType.DefaultContent);
	}

	public override string ToString()
	{
		return base.ToString() + Content;
	}

	public override void SetContentFromObject(object? obContent)
	{
		// A non-string argument throws InvalidCastException from the cast.
		Content = (string?)obContent;
	}

	public override bool ContentEquals(object? obContent)
	{
		if (Content == null)
		{
			if (obContent == null)
			{
				return true;
			}
			return false;
		}
		// string.Equals(object) is used, so a non-string argument compares false.
		return Content.Equals(obContent);
	}

	private bool OptionCheckIncoming(string? strIncoming)
	{
		if (strIncoming == null)
		{
			return true;
		}
		// Matching against the options is case-sensitive.
		if (TypeProperty.Options.Contains(strIncoming))
		{
			return true;
		}
		return false;
	}
}
