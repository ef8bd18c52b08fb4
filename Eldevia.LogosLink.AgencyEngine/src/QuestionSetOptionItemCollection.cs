/*
 * Collection of option items whose Add, Remove and Clear are made internal by hiding the base
 * methods and forwarding to them, so code outside the assembly cannot change the items through
 * this type.
 */
using System.Collections.Generic;

using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.AgencyEngine
{
    public class QuestionSetOptionItemCollection : ItemCollection<OptionItem>
    {
		internal new void Add (OptionItem opi)
		{
			base.Add(opi);
		}

		internal new void Add (IEnumerable<OptionItem> opis)
		{
			base.Add(opis);
		}

		internal new void Remove (int iId)
		{
			base.Remove(iId);
		}

		internal new void Remove (OptionItem opi)
		{
			base.Remove(opi);
		}

		internal new void Clear ()
		{
			base.Clear();
		}
	}
}
