using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Instance model: objects typed by classes of a type model, their value and reference sets,
	/// and links typed by associations. Every mutator calls AvoidIfSealed first, so a sealed
	/// instance model rejects changes.
	/// </summary>
	public class InstanceModel : Model
	{
		protected TypeModel m_tmo;
		protected ObjectCollection m_obs;
		protected LinkCollection m_lks;
		private IdentifierGenerator m_identgen;

		#region "Private methods"

		internal InstanceModel(TypeModel tmo, string strGuid, VersionInfo ver) 
			: base(strGuid, ver)
		{
			// One generator per model, so system-generated identifiers are unique only within this
			// model.
			m_identgen = new IdentifierGenerator();

			TemporalQualifierRegistry = new QualifierRegistry();
			SubjectiveQualifierRegistry = new QualifierRegistry();

			m_obs = new ObjectCollection();
			m_lks = new LinkCollection();

			m_tmo = tmo;
		}
		#endregion

		#region "Public properties"

		public override string Kind
		{
			get { return "Instance"; }
		}

		public override long Digest
		{
			get
			{
				// Folded as digest * 23 + part, in order; reordering objects or links changes the
				// result even when the content is the same.
				long nDigest = base.Digest;

				// Instance models refer to immutable sealed type models.
				nDigest = nDigest * 23 + CryptoUtils.GetHash(TypeModel.SealManifest);

				// Hash includes all objects within the model.
				// (Collection elements must be ordered for this to be deterministic.)
				foreach (Object ob in Objects)
				{
					nDigest = nDigest * 23 + ob.Digest;
				}

				// Hash includes all links within the model.
				// (Collection elements must be ordered for this to be deterministic.)
				foreach (Link lk in Links)
				{
					nDigest = nDigest * 23 + lk.Digest;
				}

				return nDigest;
			}
		}

		/// <summary>
		/// Depth-first order: each object, then its value sets and values, then its reference sets
		/// and references; links come last, after all objects.
		/// </summary>
		public override IEnumerable<ModelElement> ModelElements
		{
			get 
			{
				foreach (Object ob in Objects)
				{
					yield return ob;
					foreach (ValueSet vaset in ob.ValueSets)
					{
						yield return vaset;
						foreach (Value va in vaset.Values)
						{
							yield return va;
						}
					}
					foreach (ReferenceSet rfset in ob.ReferenceSets)
					{
						yield return rfset;
						foreach (Reference rf in rfset.References)
						{
							yield return rf;
						}
					}
				}
				foreach (Link lk in Links)
				{
					yield return lk;
				}
			}
		}

		public TypeModel TypeModel
		{
			get { return m_tmo; }
		}

		public ObjectCollection Objects
		{
			get { return m_obs; }
		}
			
		public LinkCollection Links
		{
			get { return m_lks; }
		}

		internal QualifierRegistry TemporalQualifierRegistry { get; }

		internal QualifierRegistry SubjectiveQualifierRegistry { get; }

		#endregion

		#region "Public methods"

		#region "General model support"

		/// <summary>
		/// Cardinality violations are reported only as info messages and never throw. An object
		/// with no value set for a required attribute gets the "no values" message; an empty set
		/// present gets the count message instead.
		/// </summary>
		public override ValidationResults Validate()
		{
			ValidationResults vars = new ValidationResults(this);

			foreach (Object ob in m_obs)
			{
				foreach (Attribute att in ob.Type.AllAttributes)
				{
					if (att.Cardinality.Minimum > 0)
					{
						if (! ob.ValueSets.Any((vaset) => (vaset.Type == att)))
						{
							vars.AddInfoMessage(ob,
								"Object {0} has no values for attribute {1}, which violates the required minimum by cardinality {2}.",
								ob.FullyQualifiedName,
								att.FullyQualifiedName,
								att.Cardinality.AsText);
						}
					}
					// Several value sets can share one attribute, one per qualifier combination,
					// so each set is checked against the cardinality on its own.
					foreach (ValueSet vaset in ob.ValueSets.Where((vaset) => (vaset.Type == att)))
					{
						if (vaset.Values.Count < att.Cardinality.Minimum)
						{
							vars.AddInfoMessage(vaset,
								"Object {0} has {1} values for attribute {2}, which violates the required minimum by cardinality {3}.",
								ob.FullyQualifiedName,
								vaset.Values.Count.ToString(),
								att.FullyQualifiedName,
								att.Cardinality.AsText);
						}
						if (vaset.Values.Count > att.Cardinality.Maximum)
						{
							vars.AddInfoMessage(vaset,
								"Object {0} has {1} values for attribute {2}, which violates the required maximum by cardinality {3}.",
								ob.FullyQualifiedName,
								vaset.Values.Count.ToString(),
								att.FullyQualifiedName,
								att.Cardinality.AsText);
						}
					}
				}
				foreach (SemiAssociation saso in ob.Type.AllSemiAssociations)
				{
					if (saso.Cardinality.Minimum > 0)
					{
						if (! ob.ReferenceSets.Any((rfset) => (rfset.Type == saso)))
						{
							vars.AddInfoMessage(ob,
								"Object {0} has no references for semi-association {1}, which violates the required minimum by cardinality {2}.",
								ob.FullyQualifiedName,
								saso.FullyQualifiedName,
								saso.Cardinality.AsText);
						}
					}
					foreach (ReferenceSet rfset in ob.ReferenceSets.Where((rfset) => (rfset.Type == saso)))
					{
						// This reads the cardinality through rfset.Type, which the Where filter
						// has already made equal to saso.
						if (rfset.References.Count < rfset.Type.Cardinality.Minimum)
						{
							vars.AddInfoMessage(rfset,
								"Object {0} has {1} references for semi-association {2}, which violates the required minimum by cardinality {3}.",
								ob.FullyQualifiedName,
								rfset.References.Count.ToString(),
								saso.FullyQualifiedName,
								saso.Cardinality.AsText);
						}
						if (rfset.References.Count > rfset.Type.Cardinality.Maximum)
						{
							vars.AddInfoMessage(rfset,
								"Object {0} has {1} references for semi-association {2}, which violates the required maximum by cardinality {3}.",
								ob.FullyQualifiedName,
								rfset.References.Count.ToString(),
								saso.FullyQualifiedName,
								saso.Cardinality.AsText);
						}
					}
				}
			}

			return vars;
		}
		#endregion

		#region "Link traversal"

		/// <summary>
		/// Finds links between two given objects regardless of semi-associations, directionality, or phase and perspective.
		/// </summary>
		public FindRoutesBetweenObjectsResults FindRoutes(Object obSource, Object obTarget, int iMaxHopCount)
		{
			// The results object carries the inputs and collects the routes; RouteFinder fills it
			// in place, and the same instance is returned.
			FindRoutesBetweenObjectsResults fbors = new FindRoutesBetweenObjectsResults(this, obSource, obTarget, iMaxHopCount);
			RouteFinder rfnd = new RouteFinder();
			rfnd.FindRoutes(fbors);
			return fbors;
		}
		#endregion

		#region "Object support"

		/// <summary>
		/// Adds a speficied new object to the model.
		/// </summary>
		/// <param name="clType">Class of which the new object will be an instance.</param>
		/// <param name="strIdentifier">Identifier the new object will have.</param>
		/// <remarks>The new object will conform to class <paramref name="clType"/>, or would be rejected.</remarks>
		public Object AddNewObject(Class clType, string strIdentifier)
		{
			AvoidIfSealed();

			// The identifier is checked for a namespace clash before an id is taken, so a rejected
			// identifier consumes no id.
			NamespaceChecker.ValidateObject(this, null, strIdentifier);

			Object obNew = Object.Create(this, GetNewId(), clType, strIdentifier);
			// Facet sets are created for the unqualified case (no phase and no perspective) before
			// the object becomes visible in the collection.
			obNew.AddAllFacetSetsForQualifiers(null, null);
			m_obs.Add(obNew);

			return obNew;
		}

		/// <summary>
		/// Adds a speficied new object to the model, based on a system-generated identifier.
		/// </summary>
		/// <param name="clType">Class of which the new object will be an instance.</param>
		/// <remarks>The new object will conform to class <paramref name="clType"/>, or would be rejected.</remarks>
		public Object AddNewObject(Class clType)
		{
			AvoidIfSealed();
			// AvoidIfSealed runs here before the generator, so a sealed model does not use up
			// generated identifiers.
			string strIdentifier = m_identgen.GetNewIdentifier();
			return AddNewObject(clType, strIdentifier);
		}

		/// <summary>
		/// Deletes the given object from the model.
		/// </summary>
		/// <param name="ob">Object to be deleted.</param>
		public void DeleteObject(Object ob) 
		{
			AvoidIfSealed();

			// The last argument false means a null object is rejected here; the true used
			// elsewhere allows null.
			SemanticsChecker.ValidateModelPartProperty(this, ob, false);

			// An object used as a qualifier by other facets must not disappear, so its deletion is
			// refused before anything is changed.
			if (TemporalQualifierRegistry.IsObjectRegistered(ob))
			{
				throw new SemanticsException("This object is being used as a temporal qualifier, so it cannot be deleted.");
			}
			if (SubjectiveQualifierRegistry.IsObjectRegistered(ob))
			{
				throw new SemanticsException("This object is being used as a subjective qualifier, so it cannot be deleted.");
			}

			// The steps below run in order: untag, release the qualifiers this object uses, drop
			// its links and values, then remove it. Removing the object first would leave registry
			// counts and links pointing at it.
			ob.UnTagAllAndDependents();

			TemporalQualifierRegistry.RemoveObjectUsageCount(ob.TemporalExistentialQualifier);
			TemporalQualifierRegistry.RemoveObjectUsageCount(ob.GetPhaseQualifiers());

			SubjectiveQualifierRegistry.RemoveObjectUsageCount(ob.SubjectiveExistentialQualifier);
			SubjectiveQualifierRegistry.RemoveObjectUsageCount(ob.GetPerspectiveQualifiers());

			ob.DeleteRelatedLinks();
			ob.ClearValueSets();

			m_obs.Remove(ob.Key);
		}
		/// <summary>
		/// Finds in the model an object with the specified identifier.
		/// </summary>
		/// <param name="strIdentifier">Identifier of the object to be found.</param>
		/// <returns>Object with the specified identifier, or null if not found.</returns>
		public Object FindObject(string strIdentifier)
		{
			// The identifier must be 1 to 256 characters; the match is exact and
			// culture-invariant, and the first match wins.
			SemanticsChecker.ValidateIdentifierProperty(strIdentifier, 1, 256); // Length 256 is selected arbitrarily
			return Objects.FirstOrDefault((ob) => ob.Identifier.Equals(strIdentifier, StringComparison.InvariantCulture));
		}

		/// <summary>
		/// Finds in the model those objects conforming to a given class.
		/// </summary>
		/// <returns>Objects conforming to the given class.</returns>
		public ObjectCollection GetObjectsOfClass(Class cl)
		{
			// Uses ConformsTo, so objects of subclasses of cl are included, not only direct
			// instances.
			IEnumerable<Object> obs = Objects.Where((obj) => obj.ConformsTo(cl));

			ObjectCollection obsResults = new ObjectCollection();
			obsResults.Add(obs);

			return obsResults;
		}

		/// <summary>
		/// Finds in the model those objects conforming to a class with a given name.
		/// </summary>
		/// <returns>Objects conforming to a class with the given name.</returns>
		public ObjectCollection GetObjectsOfClass(string strClassName)
		{
			Class cl = TypeModel.FindClass(strClassName);

			if (cl == null)
			{
				throw new SemanticsException("Can't find class '" + strClassName + "' in the type model.");
			}
			return GetObjectsOfClass(cl);
		}

		/// <summary>
		/// Creates a specialized object proxy for manipulations with objects of the given type.
		/// </summary>
		/// <param name="clDeclaredType">Class defining the type of the objects being accessed.</param>
		/// <returns>Object proxy which can be used to access objects of the given type.</returns>
		public ObjectProxy CreateObjectProxy(Class clDeclaredType)
		{
			SemanticsChecker.ValidateModelPartProperty(TypeModel, clDeclaredType, false);
			return new ObjectProxy(this, clDeclaredType, null);
		}

		/// <summary>
		/// Creates a specialized object proxy for an existing object.
		/// </summary>
		/// <param name="clDeclaredType">Class defining the type of the objects being accessed.</param>
		/// <param name="ob">Existing object to be accessed.</param>
		/// <returns>Object proxy which can be used to access the object.</returns>
		public ObjectProxy CreateObjectProxy(Class clDeclaredType, Object ob)
		{
			SemanticsChecker.ValidateModelPartProperty(this, ob, true);
			SemanticsChecker.ValidateModelPartProperty(TypeModel, clDeclaredType, false);
			return new ObjectProxy(this, clDeclaredType, ob);
		}

		#endregion

		#region "Link support"

		/// <summary>
		/// Adds a specified new link to the model.
		/// </summary>
		/// <param name="asoType">Association of which the new link will be an instance.</param>
		/// <param name="obPrimary">Primary object, or <c>null</c> if creating to an unknown primary object.</param>
		/// <param name="obSecondary">Secondary object, or <c>null</c> if creating to an unknown secondary object.</param>
		/// <param name="obPhaseQualifier">Model object serving as a phase qualifier.</param>
		/// <param name="obPerspectiveQualifier">Model object serving as a perspective qualifier.</param>
		public Link AddNewLink(Association asoType, Object obPrimary, Object obSecondary, Object obPhaseQualifier, Object obPerspectiveQualifier)
		{
			AvoidIfSealed();

			SemanticsChecker.ValidateModelPartProperty(this, obPrimary, true);
			SemanticsChecker.ValidateModelPartProperty(this, obSecondary, true);

			// One side may be null, meaning a link to or from an unknown object, but a link with
			// neither end is meaningless.
			if (obPrimary == null && obSecondary == null)
			{
				throw new SemanticsException("Both the provided primary and secondary objects are null; at least one of them must be non-null.");
			}

			SemiAssociation saso1 = obPrimary?.Type.GetSemiAssociationFor(asoType.Primary);
			SemiAssociation saso2 = obSecondary?.Type.GetSemiAssociationFor(asoType.Secondary);

			// A qualifier is rejected only when both ends are known and neither is temporal; with
			// one end unknown, the qualifier is passed on unchecked.
			if (obPhaseQualifier != null && saso1 != null && ! saso1.IsTemporal && saso2 != null && ! saso2.IsTemporal)
			{
				throw new SemanticsException("None of the semi-associations of the provided association has temporal semantics, but a phase qualifier was provided.");
			}
			if (obPerspectiveQualifier != null && saso1 != null && ! saso1.IsSubjective && saso2 != null && ! saso2.IsSubjective)
			{
				throw new SemanticsException("None of the semi-associations of the provided association has subjective semantics, but a perspective qualifier was provided.");
			}

			ReferenceSet rfset1 = null;
			if (obPrimary != null)
			{
				// A non-temporal or non-subjective semi-association ignores the matching
				// qualifier, so all such links share one unqualified reference set.
				rfset1 = obPrimary.ReferenceSets[saso1, saso1.IsTemporal ? obPhaseQualifier : null, saso1.IsSubjective ? obPerspectiveQualifier : null];
				if (rfset1 != null)
				{
					// A duplicate is detected per reference set, so the same pair can be linked
					// again under a different phase or perspective qualifier.
					if (obSecondary != null && (rfset1.References.Any((rf) => rf.OppositeId == obSecondary.Id)))
					{
						throw new SemanticsException("Object " + obPrimary.FullyQualifiedName + " is already linked to object " + obSecondary.FullyQualifiedName + " via " + saso1.FullyQualifiedName + ".");
					}
				}
				else
				{
					// What we just tried to find doesn't exist, so creating a new one.
					rfset1 = ReferenceSet.Create(obPrimary, GetNewId(), saso1, saso1.IsTemporal ? obPhaseQualifier : null, saso1.IsSubjective ? obPerspectiveQualifier : null);
					obPrimary.ReferenceSets.Add(rfset1);
				}
			}

			ReferenceSet rfset2 = null;
			if (obSecondary != null)
			{
				rfset2 = obSecondary.ReferenceSets[saso2, saso2.IsTemporal ? obPhaseQualifier : null, saso2.IsSubjective ? obPerspectiveQualifier : null];
				if (rfset2 != null)
				{
					if (obPrimary != null && (rfset2.References.Any((rf) => rf.OppositeId == obPrimary.Id)))
					{
						throw new SemanticsException("Object " + obSecondary.FullyQualifiedName + " is already linked to object " + obPrimary.FullyQualifiedName + " via " + saso2.FullyQualifiedName + ".");
					}
				}
				else
				{
					// What we just tried to find doesn't exist, so creating a new one.
					rfset2 = ReferenceSet.Create(obSecondary, GetNewId(), saso2, saso2.IsTemporal ? obPhaseQualifier : null, saso2.IsSubjective ? obPerspectiveQualifier : null);
					obSecondary.ReferenceSets.Add(rfset2);
				}
			}

			Reference rfPrimary = null;
			if (obPrimary != null)
			{
				rfPrimary = Reference.Create(rfset1, GetNewId(), obSecondary);
			}
			Reference rfSecondary = null;
			if (obSecondary != null)
			{
				// For a self-link (primary is secondary) a single reference serves both ends; it
				// gets added to the set only once, at line 448.
				if (obSecondary != obPrimary)
				{
					rfSecondary = Reference.Create(rfset2, GetNewId(), obPrimary);
				}
				else
				{
					rfSecondary = rfPrimary;
				}
			}
			// The link is created after both references exist, and back-pointers are set only
			// afterwards, because Link.Create needs the references.
			Link lkNew = Link.Create(this, GetNewId(), asoType, rfPrimary, rfSecondary);

			if (rfset1 != null)
			{
				rfset1.References.Add(rfPrimary);
				rfPrimary.AsPrimaryIn = lkNew;
			}
			if (rfset2 != null)
			{
				if (rfSecondary != rfPrimary)
				{
					rfset2.References.Add(rfSecondary);
				}
				rfSecondary.AsSecondaryIn = lkNew;
			}
			m_lks.Add(lkNew);

			return lkNew;
		}

		/// <summary>
		/// Adds a new link to a known object to the model.
		/// </summary>
		/// <param name="asoType">Scope of this link (defines semantics of the link).</param>
		/// <param name="obPrimary">Primary object.</param>
		/// <param name="obSecondary">Secondary object.</param>
		public Link AddNewLink(Association asoType, Object obPrimary, Object obSecondary)
		{
			AvoidIfSealed();
			return AddNewLink(asoType, obPrimary, obSecondary, null, null);
		}

		/// <summary>
		/// Adds a new link to an unknown object to the model.
		/// </summary>
		/// <param name="asoType">Scope of this link (defines semantics of the link).</param>
		/// <param name="obPrimary">Primary object.</param>
		public Link AddNewLinkToUnknown(Association asoType, Object obPrimary)
		{
			AvoidIfSealed();
			return AddNewLink(asoType, obPrimary, null, null, null);
		}

		/// <summary>
		/// Adds a new link from an unknown object to the model.
		/// </summary>
		/// <param name="asoType">Scope of this link (defines semantics of the link).</param>
		/// <param name="obSecondary">Secondary object.</param>
		public Link AddNewLinkFromUnknown(Association asoType, Object obSecondary)
		{
			AvoidIfSealed();
			return AddNewLink(asoType, null, obSecondary, null, null);
		}

		/// <summary>
		/// Deletes the given link from the model.
		/// </summary>
		/// <param name="lk">Link to be deleted.</param>
		public void DeleteLink(Link lk)
		{
			AvoidIfSealed();

			SemanticsChecker.ValidateModelPartProperty(this, lk, false);

			lk.UnTagAllAndDependents();
			if (lk.Primary != null)
			{
				lk.Primary.Owner.References.Remove(lk.Primary.Key);
				// An empty reference set is deleted, so a reference set with no references never
				// stays on an object after a link is deleted.
				if (lk.Primary.Owner.References.Count == 0)
				{
					lk.Primary.Owner.Owner.DeleteReferenceSet(lk.Primary.Owner);
				}
			}
			if (lk.Secondary != null)
			{
				// For a self-link Secondary is the same reference as Primary; a second removal by
				// the same key follows.
				lk.Secondary.Owner.References.Remove(lk.Secondary.Key);
				if (lk.Secondary.Owner.References.Count == 0)
				{
					lk.Secondary.Owner.Owner.DeleteReferenceSet(lk.Secondary.Owner);
				}
			}
			m_lks.Remove(lk.Key);
		}

		/// <summary>
		/// Finds all links in the model with the specified association semantics.
		/// </summary>
		/// <param name="aso">Association type (what defines link semantics).</param>
		public LinkCollection GetLinksFor(Association aso)
		{
			SemanticsChecker.ValidateModelPartProperty(TypeModel, aso, false);

			LinkCollection lkcRet = new LinkCollection();
			lkcRet.Add(m_lks.Where((lk) => lk.Type == aso));

			return lkcRet;
		}

		/// <summary>
		/// Finds all links in the model or with the specified association semantics and referring to the specified primary or secondary objects.
		/// </summary>
		/// <param name="aso">Association type (what defines link semantics).</param>
		/// <param name="obPrimary">Primary object (or null if irrelevant).</param>
		/// <param name="obSecondary">Secondary object (or null if irrelevant).</param>
		public LinkCollection GetLinksFor(Association aso, Object obPrimary, Object obSecondary)
		{
			SemanticsChecker.ValidateModelPartProperty(TypeModel, aso, false);
			SemanticsChecker.ValidateModelPartProperty(this, obPrimary, true);
			SemanticsChecker.ValidateModelPartProperty(this, obSecondary, true);

			LinkCollection lkcRet = new LinkCollection();
			// A null object argument acts as a wildcard; a link whose end is unknown never matches
			// a non-null object filter.
			lkcRet.Add(m_lks.Where((lk) => lk.Type == aso && 
			                                ((obPrimary == null || (lk.Primary?.Owner?.Owner == obPrimary)) &&
			                                 (obSecondary == null || (lk.Secondary?.Owner?.Owner == obSecondary))))
				                                );

			return lkcRet;
		}
		#endregion

		#endregion

		#region "Internal methods"

		/// <summary>
		/// Used when restoring a model: the id comes from storage instead of GetNewId, and no facet
		/// sets are added automatically.
		/// </summary>
		internal Object LoadObject(int iId, Class clType, string strIdentifier)
		{
			AvoidIfSealed();

			NamespaceChecker.ValidateObject(this, null, strIdentifier);

			Object obNew = Object.Load(this, iId, clType, strIdentifier);
			m_obs.Add(obNew);
			// IsLoading is cleared only after the object is in the collection.
			obNew.IsLoading = false;

			return obNew;
		}

		internal Link LoadLink(int iId, Association asoType, Reference rfPrimary, Reference rfSecondary)
		{
			AvoidIfSealed();

			Link lkNew = Link.Load(this, iId, asoType, rfPrimary, rfSecondary);
			if (rfPrimary != null)
			{
				rfPrimary.AsPrimaryIn = lkNew;
			}
			if (rfSecondary != null)
			{
				rfSecondary.AsSecondaryIn = lkNew;
			}
			m_lks.Add(lkNew);
			// Loaded references are not added to reference sets here; the references are expected
			// to already be in their sets.
			lkNew.IsLoading = false;

			return lkNew;
		}
		#endregion

		#region "Auxiliary methods"

		/// <summary>
		/// The false flag marks these strings as using this model's languages, not the type
		/// model's. Value content is included only for multilingual attributes that have content.
		/// </summary>
		protected override IEnumerable<(MultilingualString multilingualString, bool isName)> GetMultilingualStrings()
		{
			foreach ((MultilingualString mls, bool bUseTypeModelLanguages) cl in base.GetMultilingualStrings())
			{
				yield return cl;
			}
			foreach (Object ob in Objects)
			{
				yield return (ob.CommentsML, false);
				foreach (ValueSet vaset in ob.ValueSets)
				{
					yield return (vaset.CommentsML, false);
					foreach (Value va in vaset.Values)
					{
						if (vaset.Type.IsMultilingual)
						{
							if (va.Content != null)
							{
								yield return ((va.Content as MultilingualString), false);
							}
						}
						yield return (va.CommentsML, false);
					}
				}
				foreach (ReferenceSet rfset in ob.ReferenceSets)
				{
					yield return (rfset.CommentsML, false);
					foreach (Reference rf in rfset.References)
					{
						yield return (rf.CommentsML, false);
					}
				}
			}

			foreach (Link lk in Links)
			{
				yield return (lk.CommentsML, false);
			}
		}

		/// <summary>
		/// This method is supposed to be called from the FullTextSearch() method of the base class.
		/// </summary>
		protected override void FullTextSearchImpl(FullTextSearchResults ftsr, string strText, SearchTarget schtg, Func<string, string, bool> bFuncMatch)
		{
			// Each flagged target adds its own matches; an element matching in both identifier and
			// comments is reported under each target.
			if (schtg.HasFlag(SearchTarget.Identifier))
			{
				ftsr.AddFullTextSearchResultsMatches(Objects.Where((ob) => bFuncMatch(ob.Identifier, strText)), SearchTarget.Identifier);
			}

			if (schtg.HasFlag(SearchTarget.Comments))
			{
				ftsr.AddFullTextSearchResultsMatches(Objects.Where((ob) => bFuncMatch(ob.Comments, strText)), SearchTarget.Comments);
			}

			IEnumerable<ValueSet> vasetsAll = Objects.SelectMany((ob) => ob.ValueSets);

			if (schtg.HasFlag(SearchTarget.Comments))
			{
				ftsr.AddFullTextSearchResultsMatches(vasetsAll.Where((vaset) => bFuncMatch(vaset.Comments, strText)), SearchTarget.Comments);
			}

			List<Value> vasAll = Objects.SelectMany((ob) => ob.Values).ToList();

			// Only values whose attribute has a simple data type with a Text base take part in
			// content search, matched on their text without delimiters; other values are searched
			// only through their comments.
			IEnumerable<Value> vasText = vasAll.Where((va) => (((va.Owner.Type.Type as SimpleDataType) != null) && ((va.Owner.Type.Type as SimpleDataType).Base == BaseDataType.Text)));

			if (schtg.HasFlag(SearchTarget.Content))
			{
				ftsr.AddFullTextSearchResultsMatches(vasText.Where((va) => bFuncMatch(va.FormatContent(false), strText)), SearchTarget.Content);
			}

			if (schtg.HasFlag(SearchTarget.Comments))
			{
				ftsr.AddFullTextSearchResultsMatches(vasAll.Where((va) => bFuncMatch(va.Comments, strText)), SearchTarget.Comments);
			}

			IEnumerable<ReferenceSet> rfsetsAll = Objects.SelectMany((ob) => ob.ReferenceSets);

			if (schtg.HasFlag(SearchTarget.Comments))
			{
				ftsr.AddFullTextSearchResultsMatches(rfsetsAll.Where((rfset) => bFuncMatch(rfset.Comments, strText)), SearchTarget.Comments);
			}

			IEnumerable<Reference> rfsAll = Objects.SelectMany((ob) => ob.References);

			if (schtg.HasFlag(SearchTarget.Comments))
			{
				ftsr.AddFullTextSearchResultsMatches(rfsAll.Where((rf) => bFuncMatch(rf.Comments, strText)), SearchTarget.Comments);
			}

			if (schtg.HasFlag(SearchTarget.Comments))
			{
				ftsr.AddFullTextSearchResultsMatches(Links.Where((lk) => bFuncMatch(lk.Comments, strText)), SearchTarget.Comments);
			}
		}
		#endregion
	}
}
