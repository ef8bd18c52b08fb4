/*
 * Models a named list of entities inside a question set, with a name unique among that set's lists
 * and an optional description. Its entities are looked up in the set's agency model, and questions
 * can use it as an object scope. Deletion is refused while any entity belongs to it; otherwise it
 * drops itself from the scope of each question that uses it, then from the set.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class EntityList : QuestionSetElement
    {
        private string m_strName;
        private string m_strDescription;


        internal EntityList(QuestionSet qstOwner, int iId, string strIdentifier, string strName)
            : base(qstOwner, iId, strIdentifier)
        {
            Name = strName;
            Description = string.Empty;
        }


        public string Name
        {
            get { return m_strName; }
            set
            {
                // Length must be 1 to 128, and the list itself is filtered out of the compared
                // names, so setting its current name again is not a clash.
                PropertyValidator.ValidatePropertyStringUnique(
                    nameof(EntityList.Name),
                    value,
                    1,
                    128,
                    Owner.EntityLists.Where(el => el != this).Select(el => el.Name));

                m_strName = value;
            }
        }

        public string Description
        {
            get { return m_strDescription; }
            set
            {
                PropertyValidator.ValidatePropertyString(
                    nameof(EntityList.Description),
                    value,
                    0,
                    4000);

                m_strDescription = value;
            }
        }

        public override QuestionSetElementKind ElementKind => QuestionSetElementKind.EntityList;
        public override string TypePrefix => "EL";
        public override string SimpleText => Name;

        public AgencyModelElementCollection<Entity> Entities => Owner.OwnerAgencyModel.GetEntitiesOf(this);
        public QuestionSetElementCollection<Question> ScopedQuestions =>
            new QuestionSetElementCollection<Question>(Owner.Questions.Where(qu => qu.ObjectEntityListScopes.Contains(this)));

        /// <summary>
        /// The match ignores case, so a list named "Suppliers" matches "sup". Related entities are
        /// searched with their own related-items flag off, so the search goes only one level deep.
        /// </summary>
        public override bool MatchesText(
            string strText,
            bool bIncludeAllProperties,
            bool bIncludeRelatedItems)
        {
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                (bIncludeAllProperties &&
                 Description.Contains(strText, StringComparison.OrdinalIgnoreCase)) ||
                (bIncludeRelatedItems &&
                 GetEntitiesInternal().Any(ey => ey.MatchesText(strText, bIncludeAllProperties, false)));
        }

        /// <summary>
        /// Returns an empty collection when the set has no agency model, so searching and the
        /// delete check still work on a detached set.
        /// </summary>
        private AgencyModelElementCollection<Entity> GetEntitiesInternal()
        {
            if (Owner.OwnerAgencyModel != null)
            {
                return Owner.OwnerAgencyModel.GetEntitiesOf(this);
            }

            return new AgencyModelElementCollection<Entity>();
        }
        

        protected override Exception CanDelete()
        {
            if (GetEntitiesInternal().Any())
            {
                return new SemanticsException("The entity list cannot be deleted because it has entities.");
            }

            return null;
        }

        /// <summary>
        /// ScopedQuestions is a fresh collection, so removing scopes does not change what is being
        /// iterated. A scoped question with a response throws in RemoveObjectEntityListScope, and
        /// the list then stays in the set.
        /// </summary>
        protected override void DeleteImpl()
        {
            ScopedQuestions.ForEach(qu => qu.RemoveObjectEntityListScope(this));
            Owner.EntityLists.Remove(this);
        }
    }
}
