/*
 * Base for named features owned by a category, such as connections. A feature's name must be
 * unique among its owner category's features, which is why the constructor assigns OwnerCategory
 * before Name: the name check reads that category. Definition starts empty and holds up to 4000
 * characters. Text search covers the name, the definition only on request, and the owner category
 * one level deep.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine
{
    public abstract class Feature : Concept
    {
        private string m_strName;
        private string m_strDefinition;
        private Category m_catOwner;

        private protected Feature(Category catOwner, int iId, string strIdentifier, string strName) : base(catOwner.Owner, iId, strIdentifier)
        {
            OwnerCategory = catOwner;
            Name = strName;
            Definition = string.Empty;
        }

        public string Name
        {
            get => m_strName;
            set
            {
                // This feature is excluded so renaming it to its own name passes; uniqueness is
                // per category, so two categories may each have a feature of the same name.
                PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128, OwnerCategory.OwnedFeatures.Where(fea => fea != this).Select(fea => fea.Name));
                m_strName = value;
            }
        }

        /// <summary>
        /// For example a category "City" with a feature "Population" gives "City.Population".
        /// </summary>
        public string FullName => OwnerCategory.Name + "." + Name;

        public string Definition
        {
            get => m_strDefinition;
            set
            {
                PropertyValidator.ValidatePropertyString("Definition", value, 0, 4000);
                m_strDefinition = value;
            }
        }

        public override string SimpleText => FullName;

        /// <summary>
        /// Sorts after its owner category.
        /// </summary>
        public override string DependencySortKey => OwnerCategory.DependencySortKey + "/" + Key;

        public Category OwnerCategory
        {
            get => m_catOwner;
            private set
            {
                Validation.ValidatePropertyItem("OwnerCategory", value, false, Owner.Categories);
                m_catOwner = value;
            }
        }
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // The definition is searched only when bIncludeAllProperties is set, and the owner
            // category is searched with related items off.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                   (bIncludeAllProperties && Definition.Contains(strText, StringComparison.OrdinalIgnoreCase)) ||
                   (bIncludeRelatedItems && OwnerCategory.MatchesText(strText, bIncludeAllProperties, false));
        }
    }
}
