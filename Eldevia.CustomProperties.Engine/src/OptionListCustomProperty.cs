/*
 * Describes a string-valued property whose values are limited to an option list. Options yields
 * entries in insertion order, or alphabetically when IsSorted is set; sorting never changes the
 * stored order.
 */
namespace Eldevia.CustomProperties.Engine;

public class OptionListCustomProperty : CustomProperty
{
	private readonly List<string> m_strsOptions = new List<string>();

	public override CustomPropertyKind Kind => CustomPropertyKind.OptionList;

	public override object? DefaultContent => null;

	public bool IsSorted
	{
		get;
		set;
	}

	public IEnumerable<string> Options
	{
		get
		{
			if (IsSorted)
			{
				return from str in m_strsOptions
					orderby str
					select str;
			}
			return m_strsOptions;
		}
	}

	internal OptionListCustomProperty(Type tyOwner, string strName, IEnumerable<string>? strsOptions)
		: base(tyOwner, strName, typeof(string))
	{
		if (strsOptions != null)
		{
			AddOptions(strsOptions);
		}
		IsSorted = false;
	}

	public override string ToString()
	{
		return base.ToString() + ": options " + string.Join(", ", Options);
	}

	public void AddOption(string strOption)
	{
		if (!m_strsOptions.Contains(strOption))
		{
			m_strsOptions.Add(strOption);
		}
	}

	public void AddOptions(IEnumerable<string> strsOptions)
	{
		// Except skips entries already present regardless of case and also drops repeats within
		// the incoming set. AddOption, by contrast, compares case-sensitively.
		m_strsOptions.AddRange(strsOptions.Except(m_strsOptions, StringComparer.OrdinalIgnoreCase));
	}

	public void RemoveOption(string strOption)
	{
		if (m_strsOptions.Contains(strOption))
		{
			m_strsOptions.Remove(strOption);
		}
	}

	public void RemoveAllOptions()
	{
		m_strsOptions.Clear();
	}
}
