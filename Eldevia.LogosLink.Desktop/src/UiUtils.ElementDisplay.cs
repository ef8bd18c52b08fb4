/*
 * Builds the one-line text the desktop UI shows for domain items and elements. ItemToDisplay and
 * ElementToDisplay test the runtime type and hand off either to a family dispatcher (team,
 * context, ontology, argumentation) or straight to a per-type formatter, and each dispatcher does
 * the same for its own subtypes. Three flags travel down that path: bShowIdentifiers adds a
 * bracketed identifier, bShowContext picks FullName over Name, and bAnonymise hides speaker names.
 * Each method in this file returns an empty string for null input, and each dispatcher throws for
 * a type it has no branch for. Nothing is shared between calls; every method only reads its
 * argument and builds a string.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.LogosLink.ContextEngine.BetterEnums;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;
using static Eldevia.LogosLink.OntologyEngine.BetterEnums;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Linq;
using Speaker = Eldevia.LogosLink.ArgumentationEngine.Speaker;
using Message = Eldevia.LogosLink.Common.Message;

namespace Eldevia.LogosLink.Desktop {
	internal static partial class UiUtils {
		/// <summary>
		/// Type tests run top to bottom and the first match wins, so a new Item subtype needs its
		/// own branch placed before any base type it derives from, or it will be formatted by that
		/// base type's formatter.
		/// </summary>
		internal static string ItemToDisplay(Item it) {
			if (it == null) { return String.Empty; }
			string strRetVal;
			if (it is OptionList opl) {
				strRetVal = OptionListToDisplay(opl);
			} else if (it is OptionItem opi) {
				strRetVal = OptionItemToDisplay(opi);
			} else if (it is Analyst an) {
				strRetVal = AnalystToDisplay(an);
			} else if (it is OntologyItem ot) {
				strRetVal = OntologyItemToDisplay(ot);
			} else if (it is CorpusItem ci) {
				strRetVal = CorpusItemToDisplay(ci);
			} else {
				// An unmatched type throws instead of returning a blank string, so a subtype with
				// no branch shows up as an error rather than as an empty cell.
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("item", it);
			}
			return strRetVal;
		}

		/// <summary>
		/// Each family formatter receives only the flags it uses. Team elements ignore all three
		/// flags, argumentation elements get only bAnonymise, and context and ontology elements get
		/// identifiers and context but never anonymisation.
		/// </summary>
		internal static string ElementToDisplay(Element e, bool bShowIdentifiers, bool bShowContext, bool bAnonymise) {
			if (e == null) { return String.Empty; }
			string strRetVal;
			if (e is TeamElement tmel) {
				strRetVal = TeamElementToDisplay(tmel);
			} else if (e is ContextElement cxte) {
				strRetVal = ContextElementToDisplay(cxte, bShowIdentifiers, bShowContext);
			} else if (e is OntologyElement onel) {
				strRetVal = OntologyElementToDisplay(onel, bShowIdentifiers, bShowContext);
			} else if (e is ArgumentationModelElement amel) {
				strRetVal = ArgumentationModelElementToDisplay(amel, bAnonymise);
			} else if (e is QuestionSetElement qsel) {
				strRetVal = QuestionSetElementToDisplay(qsel, bShowIdentifiers, bShowContext);
			} else if (e is AgencyModelElement agmel) {
				// Agency model elements take identifiers and anonymisation but not context, while
				// corpus elements take context and anonymisation but not identifiers.
				strRetVal = AgencyModelElementToDisplay(agmel, bShowIdentifiers, bAnonymise);
			} else if (e is CorpusElement soel) {
				strRetVal = CorpusElementToDisplay(soel, bShowContext, bAnonymise);
			} else {
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", e);
			}
			return strRetVal;
		}

		internal static string OptionListToDisplay(OptionList opl) {
			if (opl == null) { return String.Empty; }
			return opl.Name;
		}

		internal static string OptionItemToDisplay(OptionItem opi) {
			if (opi == null) { return String.Empty; }
			return opi.Name;
		}

		internal static string MessageToDisplay(Message msg) {
			if (msg == null) { return String.Empty; }
			return msg.Text;
		}

		/// <summary>
		/// The default maximum of int.MaxValue leaves the text at full length unless a caller
		/// passes a smaller limit. The result has the shape "text (creator[/editor] time)".
		/// </summary>
		internal static string CommentToDisplay(Comment com, int iTruncateTextToMaxLength = int.MaxValue) {
			if (com == null) { return String.Empty; }
			string strCreatorEditor = com.CreatorName;
			// The names are compared without regard to case, so an editor whose name differs from
			// the creator's only in letter case is not listed a second time. For example, creator
			// "A" and editor "B" give "A/B".
			if (!com.CreatorName.Equals(com.LastEditedByName, StringComparison.OrdinalIgnoreCase)) {
				strCreatorEditor += ("/" + com.LastEditedByName);
			}
			string strEditTime;
			// The time is converted to local time before formatting. When the two timestamps are
			// equal, both branches print the same instant, so the time shown is always the last
			// edit time.
			if (com.CreationTime == com.LastEditTime) {
				strEditTime = DataConversion.DateTimeToText(com.CreationTime.ToLocalTime());
			} else {
				strEditTime = DataConversion.DateTimeToText(com.LastEditTime.ToLocalTime());
			}
			return $"{DataConversion.TruncateText(com.Text, iTruncateTextToMaxLength, true)} ({strCreatorEditor} {strEditTime})";
		}

		internal static string TeamElementToDisplay(TeamElement tme) {
			if (tme == null) { return String.Empty; }
			string strRetVal;
			if (tme is Analyst an) {
				strRetVal = AnalystToDisplay(an);
			} else {
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("team element", tme);
			}
			return strRetVal;
		}

		/// <summary>
		/// Analysts always show "Key [Identifier] FullName", because this formatter takes no flags.
		/// </summary>
		internal static string AnalystToDisplay(Analyst an) {
			if (an == null) { return String.Empty; }
			return $"{an.Key} [{an.Identifier}] {an.FullName}";
		}

		internal static string ContextElementToDisplay(ContextElement cxe, bool bShowIdentifiers, bool bShowContext) {
			if (cxe == null) { return String.Empty; }
			string strRetVal;
			if (cxe is Issue isu) {
				strRetVal = IssueToDisplay(isu, bShowIdentifiers);
			} else if (cxe is Theme th) {
				strRetVal = ThemeToDisplay(th, bShowIdentifiers, bShowContext);
			} else if (cxe is Position po) {
				strRetVal = PositionToDisplay(po, bShowIdentifiers);
			} else if (cxe is Agent ag) {
				strRetVal = AgentToDisplay(ag, bShowIdentifiers, bShowContext);
			} else {
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("context element", cxe);
			}
			return strRetVal;
		}

		/// <summary>
		/// With identifiers the result is "Key [Identifier] Question"; without them it is "Key
		/// Question".
		/// </summary>
		internal static string IssueToDisplay(Issue isu, bool bShowIdentifiers) {
			if (isu == null) { return String.Empty; }
			string strRetVal;
			if (bShowIdentifiers) {
				strRetVal = $"{isu.Key} [{isu.Identifier}] {isu.Question}";
			} else {
				strRetVal = isu.Key + " " + isu.Question;
			}
			return strRetVal;
		}

		internal static string ThemeToDisplay(Theme th, bool bShowIdentifiers, bool bShowContext) {
			if (th == null) { return String.Empty; }
			// With bShowContext, FullName is used in place of Name. Agents, properties,
			// connections, associations, values and references make the same choice.
			string strName = bShowContext ? th.FullName : th.Name;
			string strRetVal;
			if (bShowIdentifiers) {
				strRetVal = $"{th.Key} [{th.Identifier}] {strName}";
			} else {
				strRetVal = th.Key + " " + strName;
			}
			return strRetVal;
		}

		internal static string PositionToDisplay(Position po, bool bShowIdentifiers) {
			if (po == null) { return String.Empty; }
			string strRetVal;
			if (bShowIdentifiers) {
				strRetVal = $"{po.Key} [{po.Identifier}] {po.Statement}";
			} else {
				strRetVal = po.Key + " " + po.Statement;
			}
			return strRetVal;
		}

		internal static string PositionAdherenceToDisplay(Adherence ad, bool bShowIdentifiers) {
			if (ad == null) { return String.Empty; }
			// The label comes from looking up ad.Degree in AdherenceDegreeEnum.AllItems, so Degree
			// must be one of the values listed there. The position after the colon honours the
			// identifier flag but never shows context.
			return $"{AdherenceDegreeEnum.AllItems[ad.Degree].Text}: {PositionToDisplay(ad.Position, bShowIdentifiers)}";
		}

		internal static string AgentToDisplay(Agent ag, bool bShowIdentifiers, bool bShowContext) {
			if (ag == null) { return String.Empty; }
			string strName = bShowContext ? ag.FullName : ag.Name;
			string strRetVal;
			if (bShowIdentifiers) {
				strRetVal = $"{ag.Key} [{ag.Identifier}] {strName}";
			} else {
				strRetVal = ag.Key + " " + strName;
			}
			return strRetVal;
		}

		/// <summary>
		/// Term lists, terms and term occurrences are routed here. None of them takes display
		/// flags.
		/// </summary>
		internal static string OntologyItemToDisplay(OntologyItem onit) {
			if (onit == null) { return String.Empty; }
			string strRetVal;
			if (onit is TermList tel) {
				strRetVal = TermListToDisplay(tel);
			} else if (onit is Term te) {
				strRetVal = TermToDisplay(te);
			} else if (onit is TermOccurrence teo) {
				strRetVal = TermOccurrenceToDisplay(teo);
			} else {
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology item", onit);
			}
			return strRetVal;
		}

		internal static string TermListToDisplay(TermList tel) {
			if (tel == null) { return String.Empty; }
			// A null Name displays as an empty string, not the text "null".
			return tel.Name ?? String.Empty;
		}

		internal static string TermToDisplay(Term te) {
			if (te == null) { return String.Empty; }
			return te.Name ?? String.Empty;
		}

		internal static string TermOccurrenceToDisplay(TermOccurrence teo) {
			if (teo == null) { return String.Empty; }
			// The result is the occurrence content in double quotes, followed by the text produced
			// for its TextRange.
			return "\"" + teo.Content + "\" " + TextRangeToDisplay(teo.TextRange);
		}

		/// <summary>
		/// Denotation is written with its full namespace because the ArgumentationEngine namespace,
		/// also imported here, declares a type of the same name.
		/// </summary>
		internal static string OntologyElementToDisplay(OntologyElement one, bool bShowIdentifiers, bool bShowContext) {
			if (one == null) { return String.Empty; }
			string strRetVal;
			if (one is Category ca) {
				strRetVal = CategoryToDisplay(ca, bShowIdentifiers);
			} else if (one is Property py) {
				strRetVal = PropertyToDisplay(py, bShowIdentifiers, bShowContext);
			} else if (one is Connection cn) {
				strRetVal = ConnectionToDisplay(cn, bShowIdentifiers, bShowContext);
			} else if (one is Association an) {
				strRetVal = AssociationToDisplay(an, bShowIdentifiers, bShowContext);
			} else if (one is Atom at) {
				strRetVal = AtomToDisplay(at, bShowIdentifiers);
			} else if (one is Value va) {
				strRetVal = ValueToDisplay(va, bShowIdentifiers, bShowContext);
			} else if (one is Reference ri) {
				strRetVal = ReferenceToDisplay(ri, bShowIdentifiers, bShowContext);
			} else if (one is Link lk) {
				strRetVal = LinkToDisplay(lk, bShowIdentifiers, bShowContext);
			} else if (one is Eldevia.LogosLink.OntologyEngine.Denotation dn) {
				strRetVal = DenotationToDisplay(dn);
			} else {
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology element", one);
			}
			return strRetVal;
		}

		internal static string CategoryToDisplay(Category ca, bool bShowIdentifiers) {
			if (ca == null) { return String.Empty; }
			string strRetVal;
			if (bShowIdentifiers) {
				strRetVal = $"{ca.Key} [{ca.Identifier}] {ca.Name}";
			} else {
				strRetVal = ca.Key + " " + ca.Name;
			}
			if (ca.Type is not null) {
				strRetVal += (": " + ca.Type.Name);
			}
			// Qualifiers are added only when they are not equal to String.Empty. "@" marks the
			// temporal qualifier and "$" marks the subjective one.
			if (ca.ExistenceTemporalQualifier != String.Empty) {
				strRetVal += (" @" + ca.ExistenceTemporalQualifier);
			}
			if (ca.ExistenceSubjectiveQualifier != String.Empty) {
				strRetVal += (" $" + ca.ExistenceSubjectiveQualifier);
			}
			return strRetVal;
		}

		internal static string PropertyToDisplay(Property py, bool bShowIdentifiers, bool bShowContext) {
			if (py == null) { return String.Empty; }
			string strRetVal;
			string strName = bShowContext ? py.FullName : py.Name;
			if (bShowIdentifiers) {
				strRetVal = $"{py.Key} [{py.Identifier}] {strName}";
			} else {
				strRetVal = py.Key + " " + strName;
			}
			return strRetVal;
		}

		/// <summary>
		/// The name of the connection's target category follows the colon, so TargetCategory must
		/// be set for any connection shown here.
		/// </summary>
		internal static string ConnectionToDisplay(Connection cn, bool bShowIdentifiers, bool bShowContext) {
			if (cn == null) { return String.Empty; }
			string strRetVal;
			string strName = bShowContext ? cn.FullName : cn.Name;
			if (bShowIdentifiers) {
				strRetVal = $"{cn.Key} [{cn.Identifier}] {strName}: {cn.TargetCategory.Name}";
			} else {
				strRetVal = $"{cn.Key} {strName}: {cn.TargetCategory.Name}";
			}
			return strRetVal;
		}

		/// <summary>
		/// An association shows the target category of its PrimaryConnection, not a target of its
		/// own.
		/// </summary>
		internal static string AssociationToDisplay(Association an, bool bShowIdentifiers, bool bShowContext) {
			if (an == null) { return String.Empty; }
			string strRetVal;
			string strName = bShowContext ? an.FullName : an.Name;
			if (bShowIdentifiers) {
				strRetVal = $"{an.Key} [{an.Identifier}] {strName}: {an.PrimaryConnection.TargetCategory.Name}";
			} else {
				strRetVal = $"{an.Key} {strName}: {an.PrimaryConnection.TargetCategory.Name}";
			}
			return strRetVal;
		}

		/// <summary>
		/// Atoms use the same layout and qualifier rules as categories.
		/// </summary>
		internal static string AtomToDisplay(Atom at, bool bShowIdentifiers) {
			if (at == null) { return String.Empty; }
			string strRetVal;
			if (bShowIdentifiers) {
				strRetVal = $"{at.Key} [{at.Identifier}] {at.Name}";
			} else {
				strRetVal = at.Key + " " + at.Name;
			}
			if (at.Type is not null) {
				strRetVal += (": " + at.Type.Name);
			}
			if (at.ExistenceTemporalQualifier != String.Empty) {
				strRetVal += (" @" + at.ExistenceTemporalQualifier);
			}
			if (at.ExistenceSubjectiveQualifier != String.Empty) {
				strRetVal += (" $" + at.ExistenceSubjectiveQualifier);
			}
			return strRetVal;
		}

		internal static string ValueToDisplay(Value va, bool bShowIdentifiers, bool bShowContext) {
			if (va == null) { return String.Empty; }
			string strRetVal;
			string strName = bShowContext ? va.FullName : va.Name;
			if (bShowIdentifiers) {
				strRetVal = $"{va.Key} [{va.Identifier}] {strName}";
			} else {
				strRetVal = va.Key + " " + strName;
			}
			if (va.PredicationTemporalQualifier != String.Empty) {
				strRetVal += (" @" + va.PredicationTemporalQualifier);
			}
			if (va.PredicationSubjectiveQualifier != String.Empty) {
				strRetVal += (" $" + va.PredicationSubjectiveQualifier);
			}
			strRetVal += (" = " + va.Content);
			return strRetVal;
		}

		internal static string ReferenceToDisplay(Reference rf, bool bShowIdentifiers, bool bShowContext) {
			if (rf == null) { return String.Empty; }
			string strRetVal;
			string strName = bShowContext ? rf.FullName : rf.Name;
			if (bShowIdentifiers) {
				strRetVal = $"{rf.Key} [{rf.Identifier}] {strName}";
			} else {
				strRetVal = rf.Key + " " + strName;
			}
			if (rf.PredicationTemporalQualifier != String.Empty) {
				strRetVal += (" @" + rf.PredicationTemporalQualifier);
			}
			if (rf.PredicationSubjectiveQualifier != String.Empty) {
				strRetVal += (" $" + rf.PredicationSubjectiveQualifier);
			}
			// A reference ends with the name of the entity it points to, where a value would show
			// its literal content.
			strRetVal += (" = " + rf.TargetEntity.Name);
			return strRetVal;
		}

		/// <summary>
		/// Only Key and Identifier come from the link itself. The name and the target after "=" are
		/// both taken from its PrimaryReference.
		/// </summary>
		internal static string LinkToDisplay(Link lk, bool bShowIdentifiers, bool bShowContext) {
			if (lk == null) { return String.Empty; }
			string strRetVal;
			string strName = bShowContext ? lk.PrimaryReference.FullName : lk.PrimaryReference.Name;
			if (bShowIdentifiers) {
				strRetVal = $"{lk.Key} [{lk.Identifier}] {strName}";
			} else {
				strRetVal = lk.Key + " " + strName;
			}
			strRetVal += (" = " + lk.PrimaryReference.TargetEntity.Name);
			return strRetVal;
		}

		internal static string ConceptReferenceToDisplay(ConceptReference conr, bool bShowIdentifiers, bool bShowContext) {
			if (conr == null) { return String.Empty; }
			// IsNull is checked before BaseConcept is read, so a null-valued reference never
			// reaches the ontology dispatcher.
			if (conr.IsNull) { return "(unknown)"; }
			string strRetVal = OntologyElementToDisplay(conr.BaseConcept, bShowIdentifiers, bShowContext);
			// For abstract references, the abstraction path and a space are put in front of the
			// base concept's text.
			if (conr.IsAbstract) {
				strRetVal = conr.AbstractionPathText + " " + strRetVal;
			}
			return strRetVal;
		}

		/// <summary>
		/// Shows the key, the target's SimpleText and the quoted content. The argumentation
		/// overload further down builds the same shape for its own Denotation type.
		/// </summary>
		internal static string DenotationToDisplay(Eldevia.LogosLink.OntologyEngine.Denotation den) {
			if (den == null) { return String.Empty; }
			return $"{den.Key} {den.Target.SimpleText} \"{den.Content}\"";
		}

		/// <summary>
		/// Speaker is the only argumentation element that takes bAnonymise; every other branch
		/// formats without flags.
		/// </summary>
		internal static string ArgumentationModelElementToDisplay(ArgumentationModelElement arme, bool bAnonymise) {
			if (arme == null) { return String.Empty; }
			string strRetVal;
			if (arme is Speaker sp) {
				strRetVal = SpeakerToDisplay(sp, bAnonymise);
			} else if (arme is Locution loc) {
				strRetVal = LocutionToDisplay(loc);
			} else if (arme is Eldevia.LogosLink.ArgumentationEngine.Denotation den) {
				strRetVal = DenotationToDisplay(den);
			} else if (arme is Transition tra) {
				strRetVal = TransitionToDisplay(tra);
			} else if (arme is Proposition prop) {
				strRetVal = PropositionToDisplay(prop);
			} else if (arme is Inference inf) {
				strRetVal = InferenceToDisplay(inf);
			} else if (arme is Conflict con) {
				strRetVal = ConflictToDisplay(con);
			} else if (arme is Rephrase re) {
				strRetVal = RephraseToDisplay(re);
			} else if (arme is IllocutionaryForce ifo) {
				strRetVal = IllocutionaryForceToDisplay(ifo);
			} else {
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("argumentation model element", arme);
			}
			return strRetVal;
		}

		internal static string SpeakerToDisplay(Speaker sp, bool bAnonymise) {
			if (sp == null) { return String.Empty; }
			string strRetVal;
			// When anonymised, only the key is shown, and a null key becomes an empty string.
			// Otherwise the result is "Key Name".
			if (!bAnonymise) {
				strRetVal = sp.Key + " " + sp.Name;
			} else {
				strRetVal = sp.Key ?? String.Empty;
			}
			return strRetVal;
		}

		internal static string LocutionToDisplay(Locution loc) {
			if (loc == null) { return String.Empty; }
			// Gives "Key Index. Content", for example "L1 3. text".
			return $"{loc.Key} {loc.Index}. {loc.Content}";
		}

		internal static string DenotationToDisplay(Eldevia.LogosLink.ArgumentationEngine.Denotation den) {
			if (den == null) { return String.Empty; }
			return $"{den.Key} {den.Target.SimpleText} \"{den.Content}\"";
		}

		internal static string TransitionToDisplay(Transition tra) {
			if (tra == null) { return String.Empty; }
			// Gives "Key TypeLabel: InitialKey 🡒 FinalKeys". The type label comes from
			// TransitionTypeEnum.AllItems, so Type must be listed there. The final locutions' keys
			// are joined by MakeList with ", " as the separator.
			return $"{tra.Key} {TransitionTypeEnum.AllItems[tra.Type].Text}: {tra.InitialLocution.Key} 🡒 {DataConversion.MakeList(tra.FinalLocutions.Select(loc => { return loc.Key; }), ", ", false)}";
		}

		internal static string PropositionToDisplay(Proposition prop) {
			if (prop == null) { return String.Empty; }
			// A proposition is shown as its key, a space and its content.
			return prop.Key + " " + prop.Content;
		}

	}
}
