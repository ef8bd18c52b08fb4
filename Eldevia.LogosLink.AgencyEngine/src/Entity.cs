using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

using s = Eldevia.Basics.DataProcessing.PropertyValidator;
using v = Eldevia.LogosLink.Common.Validation;

namespace Eldevia.LogosLink.AgencyEngine
{
    /// <summary>
    /// Represents an entity.
    /// </summary>
    public class Entity: AgencyModelElement
    {
        private string m_strName;
        private string m_strDescription;
        private EntityList m_elOwner;
        
        /// <summary>
        /// The base receives the agency model that owns elOwner's question set, and the Owner calls
        /// in this class go to that model. The owner list is assigned before Name because the
        /// uniqueness check on Name reads OwnerEntityList.
        /// </summary>
        internal Entity(EntityList elOwner, int iId, string strName): base(elOwner.Owner.OwnerAgencyModel, iId)
        {
            OwnerEntityList = elOwner;
            Name = strName;
            // Starts empty because the description is optional text, and an empty string passes
            // the 0-character minimum.
            Description = string.Empty;
        }
        
        /// <summary>
        /// Gets or sets the entity name.
        /// </summary>
        /// <remarks>
        /// This is a required property. Its value must be an URL-safe string of no more than 128 characters and no entity may be found within the entity list where this one belongs to with a name not equal to this instance.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">This property has been set to a <see langword="null"/> reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">This property has been assigned a string whose length surpasses 128 characters, or it has been assigned a empty string.</exception>
        /// <exception cref="System.ArgumentException">This property has been assigned a duplicate name or a string that has at least one space or is not URL-safe.</exception>
        public string Name
        {
            get
                {return m_strName;}
            set
                {
                    // Requires a length of 1 to 128 and uniqueness against the names of the other
                    // entities in the same list. Excluding this instance lets a rename to the
                    // current name succeed.
                    s.ValidatePropertyStringUnique(nameof(Name), value, 1, 128, from ey in Owner.GetEntitiesOf(OwnerEntityList) where ey != this select ey.Name);
                    m_strName = value;
                }
        }
        
        /// <summary>
        /// Gets or sets the entity description.
        /// </summary>
        /// <remarks>
        /// This is a required property of no more than 4000 characters.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">This property has been set to a <see langword="null"/> reference.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">This property has been assigned a string whose length surpasses 4000 characters.</exception>
        public string Description
        {
            get
                {return m_strDescription;}
            set
                {
                    // The minimum of 0 accepts an empty string, but null is still rejected.
                    s.ValidatePropertyString(nameof(Description), value, 0, 4000);
                    m_strDescription = value;
                }
        }
        
        /// <summary>
        /// Gets the agency model element kind.
        /// </summary>
        public override AgencyModelElementKind ElementKind
            {get {return AgencyModelElementKind.Entity;}}
            
        /// <summary>
        /// Gets the agency model element type prefix.
        /// </summary>
        public override string TypePrefix => "EY";
        
        /// <summary>
        /// Gets the simple text of this element, if any.
        /// </summary>
        /// <remarks>
        /// This property defines the text that will be evaluated by the <see cref="MatchesText"/> method. It should be a textual representation of the contents of this instance that doesn't require its conversion into a string.
        /// </remarks>
        public override string SimpleText => Name;
        
        /// <summary>
        /// Gets or sets the owner entity list.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">This property has been set to a <see langword="null"/> reference.</exception>
        /// <exception cref="System.ArgumentException">This property has been set to an entity list not embedded in the question set that owns this one, or it has been assigned an entity list to which this entity has already been enlisted.</exception>
        public EntityList OwnerEntityList
        {
            get
                {return m_elOwner;}
            private set
                {
                    // Accepts only entity lists that belong to the owner's embedded question set.
                    // The setter is private, so an entity never moves to another list after
                    // construction.
                    v.ValidatePropertyItem(nameof(OwnerEntityList), value, false, Owner.EmbeddedQuestionSet.EntityLists);
                    m_elOwner = value;
                }
        }
        
        /// <summary>
        /// Gets a value that indicates whether this question set element contains certain text in its data.
        /// </summary>
        /// <param name="strText">The text to evaluate for containing within the data of this instance. In "agency project" format this must surround the text with slashes to indicate it's a regular expression instead of a simple text chain.</param>
        /// <param name="bIncludeAllProperties">A <see cref="bool"/> indicating whether to include all the relevant properties of the object in the evaluation or none. Exact behaviour will depend on the actual implementation of this method for each type.</param>
        /// <param name="bIncludeRelatedItems">A <see cref="bool"/> indicating whether to include the properties of related objects in the evaluation.</param>
        /// <returns><see langword="true"/> if this element was found to contain <paramref name="strText"/> in its data according to the provided options; otherwise, <see langword="false"/>.</returns>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
            {return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Name.Contains(strText, StringComparison.OrdinalIgnoreCase) || (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase));}
        
        /// <summary>
        /// Merges the provided entities into this one.
        /// </summary>
        /// <param name="ens">The entities to merge into this one.</param>
        /// <exception cref="ArgumentNullException"><paramref name="ens"/> is <see langword="null"/> or it contains a <see langword="null"/> reference.</exception>
        /// <exception cref="ArgumentException"><paramref name="ens"/> contains one or more entities not enlisted to the same entity list as this instance.</exception>
        public void Merge(IEnumerable<Entity> ens)
            {MergeItems(ens, Owner.GetEntitiesOf(OwnerEntityList));}
          
        /// <summary>
        /// Performs the actual merge of one or more model elements into this one.
        /// </summary>
        /// <remarks>
        /// When inheriting from this type, if it is not possible to provide an implementation that can handle a range of element types in a polymorphic fashion, the method should return without doing anything when the keys in <paramref name="itsSources"/> are incompatible with the kind of element represented by this one. In this way, the call to the base method <see cref="AgencyModelElement.MergeItems{T}"/> will not throw a <see cref="System.ArgumentException"/> exception.
        /// </remarks>
        /// <typeparam name="T">The type of the items to merge into this one.</typeparam>
        /// <param name="itsSources">The items being merged into this one.</param>
        protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
        {
            // The sources are copied to a list first because they are deleted at the end, and
            // deleting them changes the collection that is being walked.
            List<Entity> ens = itsSources.Cast<Entity>().ToList();

            // Only responses to questions scoped to this entity's list can hold parts that
            // reference the merged entities.
            foreach(Response re in Owner.Responses.Where(re => re.TargetQuestion.ObjectEntityListScopes.Contains(OwnerEntityList)))
                foreach(Entity enSource in ens)
                    foreach(ResponsePart rep in re.ResponseParts.Where(rep => rep.ObjectEntityScopes.Contains(enSource)))
                    {
                        // Replaces the source entity in the scope tuple with this one while
                        // keeping its position, and the other scopes stay as they are. The
                        // response part for the new tuple is then obtained, and
                        // AdjustResponsePartsAfterMerge reconciles it with the old part.
                        List<Entity> ensScopes = rep.ObjectEntityScopes.ToList();
                        int iSource = ensScopes.IndexOf(enSource);
                        ensScopes[iSource] = this;
                        ResponsePart repNew = re.GetResponsePartForScopeSet(rep.SubjectSpeakerScope, rep.ObjectSpeakerScope, rep.ObjectAgentScope, ensScopes);
                        re.AdjustResponsePartsAfterMerge(repNew, rep);
                    }

            // Runs only after every response part has been moved onto this entity. Deleting first
            // would let DeleteImpl remove those parts through RemovePartsForScope.
            ens.ForEach(en => en.Delete());
        }
          
        /// <summary>
        /// Evaluates a condition that indicates whether the model element can be safely deleted.
        /// </summary>
        /// <returns>An instance of <see cref="Exception"/> if this instance cannot currently be deleted, or <see langword="null"/> if it can.</returns>
        protected override Exception CanDelete()
        {
            // Deletion is blocked only when this is the last entity in its list and a question
            // scoped to that list already has a response. If other entities remain, the deletion
            // goes ahead.
            if(OwnerEntityList.Entities.Count == 1 && Owner.EmbeddedQuestionSet.Questions.Any(qu => qu.ObjectEntityListScopes.Contains(OwnerEntityList) && qu.Response != null))
                return new SemanticsException("The entity cannot be deleted because there are responses to questions scoped to it.");
            else
                return null;
          }
          
        /// <summary>
        /// Performs the actual removal of this instance from the provided dataset.
        /// </summary>
        protected override void DeleteImpl()
        {
            // Response parts scoped to this entity are removed before the entity leaves its list,
            // so no part is left pointing at an entity that no longer exists.
            Owner.Responses.ForEach(re => re.RemovePartsForScope(this));
            Owner.GetEntitiesOf(OwnerEntityList).Remove(this);
        }
    }
}
