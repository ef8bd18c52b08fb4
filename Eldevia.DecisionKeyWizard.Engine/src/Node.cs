/*
 * Holds a node's ordered list of answer options, where each option's id is its 1-based position in
 * that list. The AddNew methods give a new option the id count plus one. DeleteOption turns a
 * public id into a list index and renumbers the options that follow. GetOption maps an id back to
 * its slot, and ReferencedNodes collects the nodes that the navigation options point to.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.DecisionKeyWizard.Engine
{
    /// <summary>
    ///   Represents a basic node of the decision key wizard tree.
    /// </summary>
    public class Node
    {
        internal Node(DecisionKey dkOwner, string strIdentifier)
        {
            Owner = dkOwner;
            Identifier = strIdentifier;
        }

        public override string ToString()
        {
            return $"[{GetType().Name}] {Identifier}";
        }

        public string Identifier { get; }

        public DecisionKey Owner { get; }

        private readonly List<Option> m_ops = new();
        
        public IReadOnlyList<Option> Options => m_ops;

        /// <summary>
        /// Distinct compares nodes by reference because Node does not override equality, so a node
        /// targeted by two options appears once.
        /// </summary>
        public IEnumerable<Node> ReferencedNodes => Options.OfType<NavigationOption>().Select(nop => nop.TargetNode).Distinct();

        internal void AddOption(Option op)
        {
            m_ops.Add(op);
        }
        /// <summary>
        /// Takes a 0-based index, not an id: DeleteOption(2) passes 1, which removes the second
        /// option, and the former third option is renumbered to 2.
        /// </summary>
        internal void RemoveOption(int iId)
        {
            m_ops.RemoveAt(iId);
            // The options after the removed one move up a place, and their ids with them, so each id
            // stays its 1-based position and the next new option's id is free.
            for (int i = iId; i < m_ops.Count; i++)
            {
                m_ops[i].Id = i + 1;
            }
        }
        internal void RemoveAllOptions()
        {
            m_ops.Clear();
        }

        public Option GetOption(int iId)
        {
            // Ids are 1-based, so with three options only 1, 2 and 3 are accepted.
            if (iId < 1 || iId > Options.Count)
            {
                throw new DecisionKeyWizardException($"The id must be between 1 and {Options.Count}.");
            }
            return Options[iId - 1];
        }

        public NavigationOption AddNewNavigationOption(string strStatement, string strTargetNodeIdentifier)
        {
            // If the Option constructor throws on an empty statement or text, nothing is added and
            // the id stays free for the next call.
            var iId = this.Options.Count + 1;
            var op = new NavigationOption(this, iId, strStatement, strTargetNodeIdentifier);
            this.AddOption(op);
            return op;
        }
        public ResultOption AddNewResultOption(string strStatement, string strResultText)
        {
            var iId = this.Options.Count + 1;
            var op = new ResultOption(this, iId, strStatement, strResultText);
            this.AddOption(op);
            return op;
        }
        public ResultOption AddNewResultOption(string strStatement, Enum eResult)
        {
            return AddNewResultOption(strStatement, eResult.ToString());
        }
        public void DeleteOption(int iId)
        {
            this.RemoveOption(iId - 1);
        }
        public void ClearOptions()
        {
            this.RemoveAllOptions();
        }
    }
}
