/*
 * Base for an answer option on a node, holding its owning node, its position id, and a statement
 * and target text that must both be non-empty.
 */
using System;

namespace Eldevia.DecisionKeyWizard.Engine
{
    /// <summary>
    ///   Represents an answer option.
    /// </summary>
    public abstract class Option
    {
        internal Option(Node noOwner, int iId, string strStatement, string strTargetText)
        {
            if (string.IsNullOrEmpty(strStatement))
            {
                // Null and empty strings are rejected alike, both with ArgumentNullException.
                throw new ArgumentNullException("strStatement");
            }
            if (string.IsNullOrEmpty(strTargetText))
            {
                throw new ArgumentNullException("strTargetText");
            }

            Owner = noOwner;
            Id = iId;
            Statement = strStatement;
            TargetText = strTargetText;
        }

        public override string ToString()
        {
            return $"[{GetType().Name}] {Id}: {TargetText}";
        }

        /// <summary>
        /// Settable within the assembly so Node can renumber options after a deletion.
        /// </summary>
        public int Id { get; internal set; }

        public string Statement { get; }

        public string TargetText { get; }

        public Node Owner { get; }
    }
}
