/*
 * Models a question set as a dataset that holds top-level entity lists and a tree of question
 * groups, where each group carries its own questions, plus an embedded team and an optional
 * embedded context. Flattened views such as QuestionGroups, Questions and the per-type question
 * lists are rebuilt from the root groups on every read, and the lookup, pruning and deletion
 * methods work over those views. New elements get an id from the base dataset and raise a creation
 * event, while the Load methods take stored ids and raise none. The set exposes its team, context
 * and dataset details through the three provider interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;


namespace Eldevia.LogosLink.AgencyEngine
{
    public class QuestionSet : Dataset, ITeamProvider, IDatasetProvider, IContextProvider
	{
		#region constructors and finalisers

		
		/// <summary>
		/// Entity lists sit directly under the question set, not under any group.
		/// </summary>
		public QuestionSetElementCollection<EntityList>     EntityLists { get; } = new QuestionSetElementCollection<EntityList>();

		/// <summary>
		/// Holds only top-level groups; nested groups are reached through their parents, and the
		/// flattened QuestionGroups view is built from here.
		/// </summary>
		public OrderedQuestionSetElementCollection<QuestionGroup> RootQuestionGroups { get; } = new OrderedQuestionSetElementCollection<QuestionGroup>();


		/// <summary>
		/// Constructor for a brand-new question set. InitialiseEmbeddedTeam reads Session.UserName,
		/// so it runs after CreateDefaultSession and RecordCreationDetails.
		/// </summary>
		public QuestionSet (string strName, string strUserName, EmbeddedDatasetOwnerInfo edsoi = null) : base (strName, edsoi)
		{
			base.CreateDefaultSession(strUserName);
			base.RecordCreationDetails();
			
			InitialiseEmbeddedTeam ();
		}

		/// <summary>
		/// Constructor used when building from stored details: it records no creation details and
		/// creates no embedded team, so EmbeddedTeam stays unset until something assigns it through
		/// its internal setter.
		/// </summary>
		internal QuestionSet (DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo edsoi) : base (dsd, edsoi)
		{
			base.CreateDefaultSession (strUserName);
		}

		void InitialiseEmbeddedTeam ()
		{
			// The team name is "Team for " plus the set's name, cut to 128 characters, and its
			// owner info points back at this set.
			EmbeddedTeam = new Team (DataConversion.TruncateText ("Team for " + this.Name, 128, true), this.Session.UserName, new EmbeddedDatasetOwnerInfo (this)); 
		}

		#endregion // constructors and finalisers, and embedded team initialisation


		#region properties and indexers

		public override DatasetKind Kind
		{
			get
			{
				return DatasetKind.QuestionSet;
			}
		}

		/// <summary>
		/// Reads straight from the embedded team, so it needs EmbeddedTeam to be set.
		/// </summary>
		public TimeSpan TotalWorkedTime
		{
			get
			{
				return this.EmbeddedTeam.TotalWorkedTime;
			}
		}

		public AgencyModel OwnerAgencyModel
		{
			get
			{
				// Null when there is no owner info, or when the owner dataset is not an
				// AgencyModel.
				return OwnerInfo?.OwnerDataset as AgencyModel;
			}
		}

		public Team EmbeddedTeam { get; internal set; }

		/// <summary>
		/// Null until CreateEmbeddedContext runs or an internal caller sets it, and set back to
		/// null by DeleteEmbeddedContext.
		/// </summary>
		public Context EmbeddedContext { get; internal set; }

		public QuestionSetElementCollection<QuestionSetElement> QuestionSetElements
		{
			get
			{
				// A fresh collection on each call, filled in this order: entity lists, then
				// question groups at every depth, then all questions. Option lists are not part of
				// it.
				return new QuestionSetElementCollection<QuestionSetElement>() { this.EntityLists, this.QuestionGroups, this.Questions };
			}
		}

		public override ElementCollection<Element> Elements
		{
			get
			{
				return new ElementCollection<Element>(this.QuestionSetElements);
			}
		}

		protected override IEnumerable<string> AllIdentifiers
		{
			get
			{
				// Identifiers come from the same three kinds of element, so option list
				// identifiers are not included here.
				return from qse in this.QuestionSetElements select qse.Identifier;
			}
		}
		#endregion // properties and indexers

		#region methods

		public QuestionSetElementCollection<QuestionGroup> QuestionGroups
		{
			get
			{
				// Each root group is followed by its descendants, so roots A and B give A, then
				// A's descendants, then B. A new collection is built on every read.
				QuestionSetElementCollection<QuestionGroup> qs = new QuestionSetElementCollection<QuestionGroup>();
				foreach (QuestionGroup qg in this.RootQuestionGroups)
				{
					qs.Add (qg);
					qs.Add (qg.GetDescendants ());
				}
				
				return qs;
			}
		}

		public QuestionSetElementCollection<TextQuestion> TextQuestions
		{
			get
			{
				// Each typed question list gathers questions of that type from every group in the
				// flattened tree, and like QuestionGroups it is rebuilt on each read.
				return new QuestionSetElementCollection<TextQuestion>(from QuestionGroup qg in this.QuestionGroups from TextQuestion qu in qg.TextQuestions select qu);
			}
		}

		public QuestionSetElementCollection<ItemisedQuestion> ItemisedQuestions
		{
			get
			{
				return new QuestionSetElementCollection<ItemisedQuestion>(from QuestionGroup qg in this.QuestionGroups from ItemisedQuestion qu in qg.ItemisedQuestions select qu);
			}
		}

		public QuestionSetElementCollection<OptionListQuestion> OptionListQuestions
		{
			get
			{
				return new QuestionSetElementCollection<OptionListQuestion>(from QuestionGroup qg in this.QuestionGroups from OptionListQuestion qu in qg.OptionListQuestions select qu);
			}
		}

		public QuestionSetElementCollection<AgentQuestion> AgentQuestions
		{
			get
			{
				return new QuestionSetElementCollection<AgentQuestion>(from QuestionGroup qg in this.QuestionGroups from AgentQuestion qu in qg.AgentQuestions select qu);
			}
		}

		public QuestionSetElementCollection<Question> Questions
		{
			get
			{
				// Covers questions of every type across all groups.
				return new QuestionSetElementCollection<Question>(from QuestionGroup qg in this.QuestionGroups from Question qu in qg.Questions select qu);
			}
		}


		/// <summary>
		/// Merges the set's embedded team into the embedded context's team through TeamCopier.Merge
		/// and returns its messages; when there is no context it returns an empty list. The logger
		/// nesting level is raised at the start and lowered before the success entry, so the two
		/// calls must stay paired.
		/// </summary>
		public IReadOnlyList<Message> PropagateEmbeddedTeam ()
		{
			int? iMsgId = LogosLink.Common.Globals.Logger?.MayLogTaggedMessageRequest ("Dataset_Propagate", "QuestionSet", "PropagateEmbeddedTeam", this.Session.Identifier);
			Globals.Logger?.IncreaseNestingLevel();

			List<Message> lstMsgReturn = new List<Message>();

			if (EmbeddedContext != null)
			{
				LogosLink.Common.Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", "QuestionSet", "PropagateEmbeddedTeam", this.Session.Identifier, "Propagating team to context", iMsgId);
				lstMsgReturn.AddRange(
					TeamCopier.Merge(this.EmbeddedTeam, this.EmbeddedContext.EmbeddedTeam));
			}


			Globals.Logger?.DecreaseNestingLevel();
			Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate", "QuestionSet", "PropagateEmbeddedTeam", this.Session.Identifier, string.Empty, iMsgId);
			return lstMsgReturn;
		}

        public Context CreateEmbeddedContext()
        {
			// Replaces any existing embedded context with a new one owned by this set. Its name
			// follows the same pattern as the team's: "Context for " plus the set's name, cut to
			// 128 characters.
			Context ct = new Context(DataConversion.TruncateText("Context for " + this.Name, 128, true), this.Session.UserName, new EmbeddedDatasetOwnerInfo(this));
			this.EmbeddedContext = ct;
			return ct;
        }

		public void DeleteEmbeddedContext ()
		{
			this.EmbeddedContext = null;
		}

		/// <summary>
		/// Each stage has its own flag in the options, and the stages run in a fixed order: option
		/// lists, entity lists, question groups.
		/// </summary>
		public void Prune (QuestionSetPruneOptions qstpop)
        {
			// An option list is kept only if some option list question refers to it; every other
			// list is deleted through its own Delete.
			if (qstpop.PruneOptionLists)
			{
				// Find all option lists used by option list questions
				// Any option lists not used are removed
				this.OptionLists.Where(opl => !this.OptionListQuestions.Any(opqu => opqu.OptionList == opl)).ToList().ForEach(opl => opl.Delete());
			}

            // An entity list is kept only if at least one question lists it among its object
            // entity list scopes.
            if (qstpop.PruneEntityLists)
            {
				// Find all entity lists used by questions
				// Any entity lists not used are removed
				this.EntityLists.Where(enl => !this.Questions.Any(qu => qu.ObjectEntityListScopes.Contains(enl))).ToList().ForEach(enl => enl.Delete());
			}

			// Deleting an empty subgroup can leave its parent with no subgroups and no questions,
			// so the search runs again after every pass that deleted something.
			if (qstpop.PruneQuestionGroups)
			{
				
				// keep track of how many deletions are made
				bool bDeleted = true;
				// keep deleting empty question groups as long as questions groups are being removed
				while (bDeleted)
				{
					bDeleted = false;
					// Each pass rebuilds the flattened groups and picks those with no subgroups
					// and no questions. Example: root A holds only an empty B. Pass one deletes B;
					// once B is gone from A's subgroups, pass two deletes A; pass three finds
					// nothing and the loop ends.
					IEnumerable<QuestionGroup> qgs = this.QuestionGroups.Where(qug => qug.SubGroups.Count == 0 && qug.Questions.Count == 0);
					if (qgs.Any())
					{
						// ToList fixes the selection before any Delete runs.
						qgs.ToList().ForEach(qug => qug.Delete());
						bDeleted = true;
					}
				}
            }
        }

		public OptionList FindOptionList (string strName)
		{
			return base.FindOptionList(strName);
		}

		public OptionList AddNewOptionList (string strName)
		{
			return base.AddNewOptionList(strName);
		}

		internal OptionList LoadOptionList (int iId, string strName)
		{
			return base.LoadOptionList(iId, strName);
		}

		/// <summary>
		/// Throws a SemanticsException naming the question's key when any question still uses the
		/// option list; otherwise the base dataset removes it.
		/// </summary>
		public void DeleteOptionList (int iId)
		{
			OptionList optTarget = this.OptionLists[iId];
			OptionListQuestion oplqu = this.Questions.OfType<OptionListQuestion>().FirstOrDefault(oplqu => oplqu.OptionList == optTarget);
			if (oplqu != null)
			{
				throw new SemanticsException("The option list cannot be deleted because question " + oplqu.Key + " is using it.");
			}

			base.DeleteOptionList(iId);
		}

		public void DeleteAllOptionLists ()
		{
			// Works on a copy of the lists. It stops at the first list still in use, and the lists
			// deleted before that one stay deleted.
			this.OptionLists.ToList().ForEach(opl => this.DeleteOptionList(opl.Id));
		}


		/// <summary>
		/// Searches in a fixed order and returns the first hit: entity lists, then question groups,
		/// then questions group by group. If an entity list and a group share a name, the entity
		/// list wins. A null argument returns null without any search.
		/// </summary>
		public QuestionSetElement FindQuestionSetElement (string strIdentifierOrName)
		{
			if (strIdentifierOrName == null)
			{
				return null;
			}

			// Check (non-owned) entity lists
			QuestionSetElement qse = this.FindEntityList(strIdentifierOrName);
			if (qse != null)
			{
				return qse;
			}

			// Check question groups (owned by question sets and not by other question groups)
			qse = this.FindQuestionGroup(strIdentifierOrName);
			if (qse != null)
			{
				return qse;
			}

			// Check questions (owned by question sets themselves or by question groups)
			// Again, questions are owned by question sets and not by other questions
			// Therefore, iterating over question group tree is sufficient, too
			foreach (QuestionGroup qug in this.QuestionGroups)
			{
				qse = qug.FindQuestion(strIdentifierOrName, false);
				if (qse != null)
				{
					return qse;
				}

			}

			// Only reached if not found above, i.e., if all previous lookups failed
			return null;
		}


		#region Entity list methods

		public EntityList FindEntityList (string strIdentifierOrName)
		{
			// Case-insensitive, and a match on identifier anywhere in the set beats a match on
			// name. Example: asking for "x" returns the list whose identifier is "X", even if an
			// earlier list is named "x".
			EntityList el = this.EntityLists.FirstOrDefault(el => el.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
			if (el == null)
			{
				el = this.EntityLists.FirstOrDefault(el => el.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
			}
			return el;
		}


		/// <summary>
		/// Makes the identifier with GetNewIdentifier, then uses the two-argument overload.
		/// </summary>
		public EntityList AddNewEntityList (string strName)
		{
			return this.AddNewEntityList(this.GetNewIdentifier(), strName);
		}

		public EntityList AddNewEntityList (string strIdentifier, string strName)
		{
			// The numeric id comes from GetNewId and the identifier from the caller; the created
			// event is raised only after the list is in EntityLists.
			EntityList el = new EntityList(this, base.GetNewId(), strIdentifier, strName);
			this.EntityLists.Add(el);
			this.RaiseItemCreated(el);

			return el;
		}

		/// <summary>
		/// Loading path: the id comes from the caller, and no creation event is raised.
		/// </summary>
		internal EntityList LoadEntityList (int iId, string strIdentifier, string strName)
		{
			EntityList el = new EntityList(this, iId, strIdentifier, strName);
			this.EntityLists.Add(el);

			return el;
		}


		public void DeleteEntityList (int iId)
		{
			// Check if this entity list exists 
			// (this also throws an exception if null reference is passed)
			EnsureIdExists<EntityList>(iId, this.EntityLists);

			// Find the entity list
			EntityList el = this.EntityLists[iId];

			// Use the specific method to delete the entity list
			el.Delete();
		}

		/// <summary>
		/// Iterates over a copy, because each Delete may change EntityLists while the loop runs.
		/// </summary>
		public void DeleteAllEntityLists ()
		{
			this.EntityLists.ToList().ForEach(el => el.Delete());
		}

		#endregion // Entity list methods


		#region Question group methods

		/// <summary>
		/// Runs the same case-insensitive fallback search as FindEntityList, but over groups at
		/// every depth and in three steps: identifier, then full code, then name. A null argument
		/// matches nothing, because string.Equals with a null value returns false, so the method
		/// returns null.
		/// </summary>
		public QuestionGroup FindQuestionGroup (string strIdentifierOrFullCodeOrName)
		{
			QuestionSetElementCollection<QuestionGroup> qgs = this.QuestionGroups;
			QuestionGroup qgFound = qgs.FirstOrDefault(qg => qg.Identifier.Equals(strIdentifierOrFullCodeOrName, StringComparison.OrdinalIgnoreCase));
			if (qgFound == null)
			{
				qgFound = qgs.FirstOrDefault(qg => qg.FullCode.Equals(strIdentifierOrFullCodeOrName, StringComparison.OrdinalIgnoreCase));
			}
			if (qgFound == null)
			{
				qgFound = qgs.FirstOrDefault(qg => qg.Name.Equals(strIdentifierOrFullCodeOrName, StringComparison.OrdinalIgnoreCase));
			}

			return qgFound;
		}


		public QuestionGroup AddNewQuestionGroup (string strCode, string strName)
		{
			return this.AddNewQuestionGroup(this.GetNewIdentifier(), strCode, strName);
		}

		/// <summary>
		/// Groups made here always become root groups.
		/// </summary>
		public QuestionGroup AddNewQuestionGroup (string strIdentifier, string strCode, string strName)
		{
			QuestionGroup qg = new QuestionGroup(this, base.GetNewId(), strIdentifier, strCode, strName);

			this.RootQuestionGroups.Add(qg);
			
			this.RaiseItemCreated(qg);
			return qg;
		}

		/// <summary>
		/// With no parent, the group goes into RootQuestionGroups. Otherwise only its
		/// ParentQuestionGroup is set, and it stays out of the root list.
		/// </summary>
		internal QuestionGroup LoadQuestionGroup (int iId, string strIdentifier, string strCode, string strName, QuestionGroup qgParent)
		{
			QuestionGroup qg = new QuestionGroup(this, iId, strIdentifier, strCode, strName);

			if (qgParent == null)
			{
				this.RootQuestionGroups.Add(qg);
			}
			else
			{
				qg.ParentQuestionGroup = qgParent;
			}

			return qg;
		}


		/// <summary>
		/// The id is checked and looked up in the flattened view, so nested groups can be deleted
		/// as well as roots.
		/// </summary>
		public void DeleteQuestionGroup (int iId)
		{
			// Check if this question group exists 
			// (this also throws an exception if null reference is passed)
			EnsureIdExists<QuestionGroup>(iId, this.QuestionGroups);

			// Find the question group
			QuestionGroup qg = this.QuestionGroups[iId];

			// Use the specific method to delete the question group
			qg.Delete();
		}

		public void DeleteAllQuestionGroups ()
		{
			// Deletes only the root groups, working from a copy of the list.
			this.RootQuestionGroups.ToList().ForEach(qg => qg.Delete());
		}

		#endregion // Question group methods


		#region Question methods

		/// <summary>
		/// Tries identifier, then full code, then wording, all case-insensitive, over the questions
		/// of every group.
		/// </summary>
		public Question FindQuestion (string strIdentifierOrFullCodeOrWording)
		{
			QuestionSetElementCollection<Question> qes = this.Questions;
			Question qFound = qes.FirstOrDefault(qu => qu.Identifier.Equals(strIdentifierOrFullCodeOrWording, StringComparison.OrdinalIgnoreCase));
			if (qFound == null)
			{
				qFound = qes.FirstOrDefault(qu => qu.FullCode.Equals(strIdentifierOrFullCodeOrWording, StringComparison.OrdinalIgnoreCase));
			}
			if (qFound == null)
			{
				qFound = qes.FirstOrDefault(qu => qu.Wording.Equals(strIdentifierOrFullCodeOrWording, StringComparison.OrdinalIgnoreCase));
			}

			return qFound;
		}

		#endregion // Question methods

		/// <summary>
		/// Lets QuestionSetCopier.Clone give a copy its own GUID.
		/// </summary>
		internal void SetNewGuid (Guid guidNew)
		{
			this.ChangeGuid(guidNew);
		}

		#endregion // methods


		#region IDatasetProvider interface implementation


		DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.QuestionSet;

		Guid IDatasetProvider.ProviderDatasetGuid => this.Guid;

		string IDatasetProvider.ProviderDatasetName => this.Name;

		/// <summary>
		/// The provider is the whole set rather than an element inside it, so element kind, id and
		/// name are null.
		/// </summary>
		string IDatasetProvider.ProviderElementKind => null;

		int? IDatasetProvider.ProviderElementId => null;

		string IDatasetProvider.ProviderElementName => null;

		/// <summary>
		/// Always throws; callers must use the typed providers, such as ProvidedTeam or
		/// ProvidedContext.
		/// </summary>
		Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");


		#endregion // IDatasetProvider interface implementation

		#region ITeamProvider interface implementation

		Team ITeamProvider.ProvidedTeam => this.EmbeddedTeam;

		#endregion // ITeamProvider interface implementation

		#region IContextProvider interface implementation

		Context IContextProvider.ProvidedContext => EmbeddedContext;

		#endregion // IContextProvider interface implementation
	}
}
