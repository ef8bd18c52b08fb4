/*
 * Describes a single search hit: the element, which property matched (given as an enum), the
 * TextRange of the match and an excerpt. The constructor is internal, so only the engine creates
 * these.
 */
using Eldevia.LogosLink.Common;
using System;

namespace Eldevia.LogosLink.CorpusEngine
{
	public record ElementSearchResult<TElement, TProperty> 
		where TElement : CorpusElement
		where TProperty : Enum
	{
		internal ElementSearchResult ( TElement ce, TProperty eProperty, TextRange tr, string strExcerpt )
		{
			Element = ce;
			Property = eProperty;
			Range = tr;
			Excerpt = strExcerpt;
		}

		public TProperty Property { get; }
		public TextRange Range { get; }
		public string Excerpt { get; }
		public TElement Element { get; }



	}
}
