/*
 * Turns argumentation, agency and corpus model objects into one-line display strings, and orders
 * context and team elements for listing. Each family has a dispatcher that switches on the runtime
 * subtype, forwards to a per-type formatter, and throws for any subtype it does not list. Most
 * formatters join the object's Key with a type label or name. Formatters for links put the keys on
 * either side of an arrow. Flags passed in choose identifiers, fuller context names or anonymised
 * output, and the sort helpers return sequences ordered by the chosen view.
 */
using System.Linq;
using System.Collections.Generic;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;
using Speaker = Eldevia.LogosLink.AgencyEngine.Speaker;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop
{
	internal static partial class UiUtils
	{
		
		#region Methods to Argumentation Engine
		
		/// <summary>
		/// Builds "Key TypeText: premises 🡒 conclusion". The type text comes from looking up
		/// inf.Type in the inference-type item table. The premises are their keys, passed to
		/// DataConversion.MakeList with ", ". A null inference yields an empty string, so callers
		/// can show it directly.
		/// </summary>
		internal static string InferenceToDisplay(Inference inf)
		{
			if (inf is null)
				return string.Empty;
			else
				return (inf.Key + " "
					+ ArgumentationEngine.BetterEnums.InferenceTypeEnum.AllItems[inf.Type].Text
					+ ": " + DataConversion.MakeList(
						from prop in inf.Premises
						select prop.Key, ", ", false)
					+ " 🡒 " + inf.Conclusion.Key);
		}
		
		/// <summary>
		/// A conflict has no type label: its key comes first, then the source and target keys
		/// around an arrow.
		/// </summary>
		internal static string ConflictToDisplay(Conflict cfl)
		{
			if (cfl is null) return string.Empty;
			return (cfl.Key + " "
					+ cfl.Source.Key + " 🡒 " + cfl.Target.Key);
		}
		
		/// <summary>
		/// Works like InferenceToDisplay but with a single source and target. For example, a
		/// rephrase keyed R2 from P1 to P4 reads "R2 TypeText: P1 🡒 P4".
		/// </summary>
		internal static string RephraseToDisplay(Rephrase rph)
		{
			if (rph is null) return string.Empty;
			return (rph.Key + " "
					+ ArgumentationEngine.BetterEnums.RephraseTypeEnum.AllItems[rph.Type].Text
					+ ": " + rph.Source.Key + " 🡒 " + rph.Target.Key);
		}
		
		/// <summary>
		/// Each object goes to the first case whose type it matches, and a subtype not listed here
		/// throws through ExceptionUtils rather than returning a blank. A null force returns before
		/// the switch, and type patterns never match null. So the null checks in the private
		/// formatters below never fire on this path.
		/// </summary>
		internal static string IllocutionaryForceToDisplay(IllocutionaryForce ifo)
		{
			if (ifo is null) return string.Empty;
			string sRet;
			switch (ifo)
			{
				case Asserting ast: sRet = AssertingToDisplay(ast); break;
				case Questioning qst: sRet = QuestioningToDisplay(qst); break;
				case Challenging cha: sRet = ChallengingToDisplay(cha); break;
				case PopularConceding pop: sRet = PopularConcedingToDisplay(pop); break;
				case Directing dir: sRet = DirectingToDisplay(dir); break;
				case Declaring dec: sRet = DeclaringToDisplay(dec); break;
				case Arguing ar: sRet = ArguingToDisplay(ar); break;
				case Agreeing ag: sRet = AgreeingToDisplay(ag); break;
				case Disagreeing dag: sRet = DisagreeingToDisplay(dag); break;
				case Restating rst: sRet = RestatingToDisplay(rst); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<IllocutionaryForce>("illocutionary force", ifo);
			}
			return sRet;
		}
		
		/// <summary>
		/// Subtypes with their own type table (asserting, questioning, arguing, agreeing,
		/// disagreeing) show "Key TypeText: Anchor 🡒 Content".
		/// </summary>
		private static string AssertingToDisplay(Asserting ast)
		{
			if (ast is null) return string.Empty;
			return (ast.Key + " "
					+ ArgumentationEngine.BetterEnums.AssertingTypeEnum.AllItems[ast.Type].Text
					+ ": " + ast.Anchor.Key + " 🡒 " + ast.Content.Key);
		}
		
		private static string QuestioningToDisplay(Questioning qst)
		{
			if (qst is null) return string.Empty;
			return (qst.Key + " "
					+ ArgumentationEngine.BetterEnums.QuestioningTypeEnum.AllItems[qst.Type].Text
					+ ": " + qst.Anchor.Key + " 🡒 " + qst.Content.Key);
		}
		
		/// <summary>
		/// Challenging has no type table, so it shows only "Key Anchor 🡒 Content".
		/// </summary>
		private static string ChallengingToDisplay(Challenging cha)
		{
			if (cha is null) return string.Empty;
			return (cha.Key + " "
					+ cha.Anchor.Key + " 🡒 " + cha.Content.Key);
		}
		
		private static string PopularConcedingToDisplay(PopularConceding pop)
		{
			if (pop is null) return string.Empty;
			return (pop.Key + " "
					+ pop.Anchor.Key + " 🡒 " + pop.Content.Key);
		}
		
		private static string DirectingToDisplay(Directing dir)
		{
			if (dir is null) return string.Empty;
			return (dir.Key + " "
					+ dir.Anchor.Key + " 🡒 " + dir.Content.Key);
		}
		
		private static string DeclaringToDisplay(Declaring dec)
		{
			if (dec is null) return string.Empty;
			return (dec.Key + " "
					+ dec.Anchor.Key + " 🡒 " + dec.Content.Key);
		}
		
		private static string ArguingToDisplay(Arguing ar)
		{
			if (ar is null) return string.Empty;
			return (ar.Key + " "
					+ ArgumentationEngine.BetterEnums.ArguingTypeEnum.AllItems[ar.Type].Text
					+ ": " + ar.Anchor.Key + " 🡒 " + ar.Content.Key);
		}
		
		private static string AgreeingToDisplay(Agreeing ag)
		{
			if (ag is null) return string.Empty;
			return (ag.Key + " "
					+ ArgumentationEngine.BetterEnums.AgreeingTypeEnum.AllItems[ag.Type].Text
					+ ": " + ag.Anchor.Key + " 🡒 " + ag.Content.Key);
		}
		
		private static string DisagreeingToDisplay(Disagreeing dag)
		{
			if (dag is null) return string.Empty;
			return (dag.Key + " "
					+ ArgumentationEngine.BetterEnums.DisagreeingTypeEnum.AllItems[dag.Type].Text
					+ ": " + dag.Anchor.Key + " 🡒 " + dag.Content.Key);
		}
		
		/// <summary>
		/// Restating uses the same label-free layout as challenging, popular conceding, directing
		/// and declaring.
		/// </summary>
		private static string RestatingToDisplay(Restating rst)
		{
			if (rst is null) return string.Empty;
			return (rst.Key + " "
					+ rst.Anchor.Key + " 🡒 " + rst.Content.Key);
		}
		
		#endregion
		
		#region Methods to Agency Engine
		
		/// <summary>
		/// bShowContext reaches only question groups, while bShowIdentifiers reaches every branch.
		/// </summary>
		internal static string QuestionSetElementToDisplay(QuestionSetElement qste, bool bShowIdentifiers, bool bShowContext)
		{
			if (qste is null) return string.Empty;
			string sRet;
			switch (qste)
			{
				case EntityList enl: sRet = EntityListToDisplay(enl, bShowIdentifiers); break;
				case QuestionGroup qug: sRet = QuestionGroupToDisplay(qug, bShowIdentifiers, bShowContext); break;
				case Question qu: sRet = QuestionToDisplay(qu, bShowIdentifiers); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<QuestionSetElement>("question set element", qste);
			}
			return sRet;				
		}
		
		/// <summary>
		/// With identifiers the text reads "Key [Identifier] Name"; without them it reads "Key
		/// Name".
		/// </summary>
		internal static string EntityListToDisplay(EntityList enl, bool bShowIdentifiers)
		{
			if (enl is null) return string.Empty;
			string sRet;
			if (bShowIdentifiers)
				sRet = enl.Key + " [" + enl.Identifier + "] " + enl.Name;
			else
				sRet = enl.Key + " " + enl.Name;
			return sRet;					
		}
		
		/// <summary>
		/// Context swaps the group's short Name for FullName. FullCode and the ". " separator stay
		/// in both forms, giving "Key [Identifier] FullCode. Name" or "Key FullCode. Name".
		/// </summary>
		internal static string QuestionGroupToDisplay(QuestionGroup qug, bool bShowIdentifiers, bool bShowContext)
		{
			if (qug is null) return string.Empty;
			string sRet;
			string sName = bShowContext ? qug.FullName : qug.Name;
			if (bShowIdentifiers)
				sRet = qug.Key + " [" + qug.Identifier + "] " + qug.FullCode + ". " + sName;
			else
				sRet = qug.Key + " " + qug.FullCode + ". " + sName;
			return sRet;						
		}
		
		/// <summary>
		/// Uses the same layout as groups but ends with the question's Wording. ResponseToDisplay
		/// and ResponsePartToDisplay reuse it, so a format change here shows up in both.
		/// </summary>
		internal static string QuestionToDisplay(Question qu, bool bShowIdentifiers)
		{
			if (qu is null) return string.Empty;
			string sRet;
			if (bShowIdentifiers)
				sRet = qu.Key + " [" + qu.Identifier + "] " + qu.FullCode + ". " + qu.Wording;
			else
				sRet = qu.Key + " " + qu.FullCode + ". " + qu.Wording;
			return sRet;									
		}
		
		/// <summary>
		/// bAnonymise affects only speakers and bShowIdentifiers only responses; entities ignore
		/// both flags.
		/// </summary>
		internal static string AgencyModelElementToDisplay(AgencyModelElement ayme, bool bShowIdentifiers, bool bAnonymise)
		{
			if (ayme is null) return string.Empty;
			string sRet;
			switch (ayme)
			{
				case Speaker sp: sRet = SpeakerToDisplay(sp, bAnonymise); break;
				case Entity en: sRet = EntityToDisplay(en); break;
				case Response re: sRet = ResponseToDisplay(re, bShowIdentifiers); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<AgencyModelElement>("agency model element", ayme);
			}
			return sRet;			
		}
		
		/// <summary>
		/// Anonymised output drops the name and keeps only the key, turning a null key into an
		/// empty string. Without anonymising, a null key concatenates as nothing and leaves "
		/// Name".
		/// </summary>
		internal static string SpeakerToDisplay(Speaker sp, bool bAnonymise)
		{
			if (sp is null) return string.Empty;
			string sRet;
			if (!bAnonymise)
				sRet = sp.Key + " " + sp.Name;
			else
				sRet = sp.Key ?? "";
			return sRet;												
		}
		
		internal static string EntityToDisplay(Entity en)
		{
			if (en is null) return string.Empty;
			return en.Key + " " + en.Name;			
		}
		
		/// <summary>
		/// The question display is nested after "to". For example, response R5 on a question with
		/// key Q2 and code 1.3 gives "R5 to Q2 1.3. Wording" without identifiers.
		/// </summary>
		internal static string ResponseToDisplay(Response re, bool bShowIdentifiers)
		{
			if (re is null) return string.Empty;
			return re.Key + " to " + QuestionToDisplay(re.TargetQuestion, bShowIdentifiers);
		}
		
		/// <summary>
		/// Starts from the owning response's display. The bracketed scope set text is added only
		/// when the owning question is scoped, and ": " plus the full response text always follow.
		/// </summary>
		internal static string ResponsePartToDisplay(ResponsePart rep, bool bShowIdentifiers)
		{
			if (rep is null) return string.Empty;
			string sRet = ResponseToDisplay(rep.OwnerResponse, bShowIdentifiers);
			if (rep.OwnerQuestion.IsScoped)
				sRet += " [" + rep.ScopeSetText + "]";
			sRet += ": " + rep.FullResponseText;
			return sRet;
		}
		
		#endregion
		
		#region Methods to Corpus Engine
		
		/// <summary>
		/// Collection is the only corpus item handled; any other subtype throws.
		/// </summary>
		internal static string CorpusItemToDisplay(CorpusItem corit)
		{
			if (corit is null) return string.Empty;
			string sRet;
			switch (corit)
			{
				case Collection col: sRet = CollectionToDisplay(col); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<CorpusItem>("corpus item", corit);
			}
			return sRet;
		}
		
		internal static string CollectionToDisplay(Collection col)
		{
			if (col is null) return string.Empty;
			return col.Name;
		}
		
		/// <summary>
		/// Each flag reaches only the formatters that use it: bShowContext reaches folders and
		/// topics, and bAnonymise reaches authors.
		/// </summary>
		internal static string CorpusElementToDisplay(CorpusElement core, bool bShowContext, bool bAnonymise)
		{
			if (core is null) return string.Empty;
			string sRet;
			switch (core)
			{
				case Folder fo: sRet = FolderToDisplay(fo, bShowContext); break;
				case Label la: sRet = LabelToDisplay(la); break;
				case Topic to: sRet = TopicToDisplay(to, bShowContext); break;
				case Author au: sRet = AuthorToDisplay(au, bAnonymise); break;
				case Document doc: sRet = DocumentToDisplay(doc); break;
				case DocumentReference dref: sRet = DocumentReferenceToDisplay(dref); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<CorpusElement>("corpus element", core);
			}
			return sRet;
		}
		
		/// <summary>
		/// The root folder always reads "Key (root)", whatever bShowContext says. Other folders
		/// show their relative path when context is wanted, and their own name otherwise.
		/// </summary>
		internal static string FolderToDisplay(Folder fo, bool bShowContext)
		{
			if (fo is null) return string.Empty;
			string sRet;
			if (fo.IsRoot)
				sRet = fo.Key + " (root)";
			else
			{
				string sName = bShowContext ? fo.RelativePath : fo.Name;
				sRet = fo.Key + " " + sName;
			}
			return sRet;
		}
		
		internal static string LabelToDisplay(Label la)
		{
			if (la is null) return string.Empty;
			return (la.Key + " " + la.Name);
		}
		
		/// <summary>
		/// With context the topic's FullName replaces its Name after the key.
		/// </summary>
		internal static string TopicToDisplay(Topic to, bool bShowContext)
		{
			if (to is null) return string.Empty;
			string sName = bShowContext ? to.FullName : to.Name;
			return (to.Key + " " + sName);
		}
		
		/// <summary>
		/// Follows the same anonymising rule as speakers, but the unanonymised form uses FullName.
		/// </summary>
		internal static string AuthorToDisplay(Author au, bool bAnonymise)
		{
			if (au is null) return string.Empty;
			string sRet;
			if (!bAnonymise)
				sRet = au.Key + " " + au.FullName;
			else
				sRet = au.Key ?? "";
			return sRet;
		}
		
		internal static string DocumentToDisplay(Document doc)
		{
			if (doc is null) return string.Empty;
			return (doc.Key + " " + doc.Title);
		}
		
		/// <summary>
		/// Links the owner and target document keys with an arrow, then appends the names of the
		/// reference kinds formatted by MakeItemList.
		/// </summary>
		internal static string DocumentReferenceToDisplay(DocumentReference dref)
		{
			if (dref is null) return string.Empty;
			return dref.Key + " " + dref.OwnerDocument.Key
					+ " 🡒 " + dref.TargetDocument.Key + " "
					+ MakeItemList(from opi in dref.Kinds select opi.Name);
		}
		
		#endregion
		
		#region Methods to Context Engine
		
		/// <summary>
		/// The sort helpers use LINQ OrderBy, which is deferred and stable. Nothing is ordered
		/// until the result is enumerated, and items with equal keys keep their input order.
		/// </summary>
		internal static IEnumerable<Item> SortItems(IEnumerable<Item> its)
		{
			return its.OrderBy(it => it.SimpleText);
		}
		
		/// <summary>
		/// Team elements, like analysts below, are always ordered by Identifier, with no view
		/// option.
		/// </summary>
		internal static IEnumerable<TeamElement> SortTeamElements(IEnumerable<TeamElement> tmes)
		{
			return tmes.OrderBy(tme => tme.Identifier);
		}
		
		internal static IEnumerable<Analyst> SortAnalysts(IEnumerable<Analyst> ans)
		{
			return ans.OrderBy(an => an.Identifier);
		}
		
		/// <summary>
		/// The switch runs at call time, so an unexpected ContextViewBy throws at once, while the
		/// ordering itself waits for enumeration. The Key view sorts by Id, and the Name view sorts
		/// by SimpleText.
		/// </summary>
		internal static IEnumerable<ContextElement> SortContextElements(IEnumerable<ContextElement> cxes, ContextViewBy cxvby)
		{
			IEnumerable<ContextElement> cxesSorted;
			switch (cxvby)
			{
				case ContextViewBy.Key: cxesSorted = cxes.OrderBy(cxe => cxe.Id); break;
				case ContextViewBy.Identifier: cxesSorted = cxes.OrderBy(cxe => cxe.Identifier); break;
				case ContextViewBy.Name: cxesSorted = cxes.OrderBy(cxe => cxe.SimpleText); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<ContextViewBy>("context view by", cxvby);
			}
			return cxesSorted;			
		}
		
		/// <summary>
		/// Issues follow the same view rules, but their name view sorts by the Question text.
		/// </summary>
		internal static IEnumerable<Issue> SortIssues(IEnumerable<Issue> isus, ContextViewBy cxvby)
		{
			IEnumerable<Issue> isusSorted;
			switch (cxvby)
			{
				case ContextViewBy.Key: isusSorted = isus.OrderBy(isu => isu.Id); break;
				case ContextViewBy.Identifier: isusSorted = isus.OrderBy(isu => isu.Identifier); break;
				case ContextViewBy.Name: isusSorted = isus.OrderBy(isu => isu.Question); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<ContextViewBy>("context view by", cxvby);
			}
			return isusSorted;			
		}
		
		/// <summary>
		/// Themes sort by FullName in the name view.
		/// </summary>
		internal static IEnumerable<Theme> SortThemes(IEnumerable<Theme> ths, ContextViewBy cxvby)
		{
			IEnumerable<Theme> thsSorted;
			switch (cxvby)
			{
				case ContextViewBy.Key: thsSorted = ths.OrderBy(th => th.Id); break;
				case ContextViewBy.Identifier: thsSorted = ths.OrderBy(th => th.Identifier); break;
				case ContextViewBy.Name: thsSorted = ths.OrderBy(th => th.FullName); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<ContextViewBy>("context view by", cxvby);
			}
			return thsSorted;			
		}
		
		/// <summary>
		/// Positions sort by Statement in the name view.
		/// </summary>
		internal static IEnumerable<Position> SortPositions(IEnumerable<Position> pos, ContextViewBy cxvby)
		{
			IEnumerable<Position> posSorted;
			switch (cxvby)
			{
				case ContextViewBy.Key: posSorted = pos.OrderBy(po => po.Id); break;
				case ContextViewBy.Identifier: posSorted = pos.OrderBy(po => po.Identifier); break;
				case ContextViewBy.Name: posSorted = pos.OrderBy(po => po.Statement); break;
				default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<ContextViewBy>("context view by", cxvby);
			}
			return posSorted;			
		}
		
		#endregion
	}
}
