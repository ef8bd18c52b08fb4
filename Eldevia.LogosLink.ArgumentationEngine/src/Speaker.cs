/*
 * Models a speaker within an argumentation model, with a validated, unique name and a free-text
 * description. Its locutions and propositions are not stored here: they are found on each call by
 * filtering the owner's collections by speaker. Merging moves the locutions and propositions of
 * other speakers onto this one and then deletes those speakers. Linked agents are kept in a
 * private list, and only agents from the owner's embedded context can be added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine
   {
    public class Speaker : ArgumentationModelElement
      {
       private string m_strName;
       private string m_strDescription;

       private readonly List<Agent> m_agsLinked = new();

       internal Speaker(
          ArgumentationModel amOwner,
          int iId,
          string strName
         ) :
          base(
             amOwner,
             iId
            )
         {
         Name = strName;
         Description = string.Empty;
         }

       /// <summary>
       /// Uses the lowest index among this speaker's locutions, so a speaker whose locutions have
       /// indexes 4 and 9 gets 4; a speaker with no locutions gets 0.
       /// </summary>
       public override int Index =>

          this.Locutions.Any() ? this.Locutions.Min(loc => loc.Index) : 0;

       public string Name
         {
         get => this.m_strName;

         set
            {
            // This speaker is excluded from the comparison, so setting a speaker's name to its
            // current value passes the uniqueness check.
            PropertyValidator.ValidatePropertyStringUnique(
               "Name",
               value,
               1,
               128,
               this.Owner
                  .Speakers
                  .Where(sp => sp != this)
                  .Select(sp => sp.Name));
            this.m_strName = value;
            }
         }

       public string Description
         {
         get => this.m_strDescription;

         set
            {
            PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);
            this.m_strDescription = value;
            }
         }

       public override string SortKey => this.Name;
       public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Speaker;
       public override string TypePrefix => "SP";
       public override string SimpleText => this.Name;

       /// <summary>
       /// A new collection is built from the owner's locutions on every access, so it reflects
       /// reassignments made elsewhere without any bookkeeping here.
       /// </summary>
       public ArgumentationModelElementCollection<Locution> Locutions =>

          new(this.Owner
             .Locutions
             .Where(loc => loc.Speaker == this));

       public ArgumentationModelElementCollection<Proposition> Propositions =>

          new(this.Owner
             .Propositions
             .Where(prop => prop.Speaker == this));

       public IReadOnlyList<Agent> LinkedAgents => this.m_agsLinked;

       public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
          {
          return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
             this.Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
             bIncludeAllProperties && this.Description.Contains(strText, StringComparison.OrdinalIgnoreCase);
          }

       // Merging.

       public void Merge(IEnumerable<Speaker> sps)
          {
          MergeItems(
             sps,
             this.Owner.Speakers);
          }

       protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
          {
          // The sources are copied with ToList before the loop because each Delete removes a
          // speaker from the owner's speaker collection.
          foreach(Speaker spOther in itsSources.Cast<Speaker>().ToList())
             {
             foreach(Locution loc in spOther.Locutions)
                {
                loc.Speaker = this;
                }
             foreach(Proposition prop in spOther.Propositions)
                {
                prop.Speaker = this;
                }
             // By this point the other speaker has no locutions or propositions left, which is the
             // condition CanDelete requires.
             spOther.Delete();
             }
          }

       // Linked agents.

       public void AddLinkedAgent(Agent ag)
          {
          // An owner without an embedded context is rejected before the agent is looked up in that
          // context's agent collection.
          PropertyValidator.ValidatePropertyObject(
             "EmbeddedContext",
             this.Owner.EmbeddedContext,
             false);
          Validation.ValidatePropertyItem(
             "ag",
             ag,
             false,
             this.Owner.EmbeddedContext.Agents);
          // Adding an agent that is already linked does nothing, so the list never holds
          // duplicates.
          if(this.m_agsLinked.Contains(ag))
             {
             return;
             }
          this.m_agsLinked.Add(ag);
          }

       public void RemoveLinkedAgent(Agent ag)
          {
          // Removing an agent that is not linked is a silent no-op.
          if( !this.m_agsLinked.Contains(ag))
             {
             return;
             }
          this.m_agsLinked.Remove(ag);
          }

       public void ClearLinkedAgents()
          {
          this.m_agsLinked.Clear();
          }

       protected override Exception? CanDelete()
          {
          if(this.Locutions.Any())
             {
             return new SemanticsException("The speaker cannot be deleted because it has locutions.");
             }
          if(this.Propositions.Any())
             {
             return new SemanticsException("The speaker cannot be deleted because it has propositions.");
             }
          return null;
          }

       protected override void DeleteImpl()
          {
          this.Owner.Speakers.Remove(this);
          }
      }

   }

//eof
