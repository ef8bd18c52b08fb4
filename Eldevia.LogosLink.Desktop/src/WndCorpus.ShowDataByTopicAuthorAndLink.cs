using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Contains the user interface and logic for the Corpus window.
/// </summary>
partial class WndCorpus : WndDataset
	{
  /// <summary>
  /// Adds one topic node under tnoParent, or at the root when it is null, then its sub-topics, then
  /// its documents, so child groups sit above documents. A null topic makes the "(no topics)" node,
  /// which gets no sub-topics and is not tracked.
  /// </summary>
  private void ShowData_ByTopic_Topic
						    (CorpusElementCollection<Document> docs, Topic to, TreeNode tnoParent, string strQuickFind)
		  {
				IEnumerable<Document> enuDocuments;
				
				// Counts AllTopics, not only active ones, so a document with any topic at all
				// stays out of this group.
				if (to == null)
				  enuDocuments = docs.Where (doc => doc.AllTopics.Count == 0);
				else enuDocuments = to.ActiveDocuments;
				
				// An empty quick-find means no filter. Where is deferred, so this test runs when
				// the documents are enumerated below, not here.
				if (strQuickFind.Length > 0)
					enuDocuments = enuDocuments.Where (doc => doc.MatchesText (strQuickFind, false, false));
				
				TreeNode tno;

				if (to == null)
						{
						if (tnoParent == null)
								tno = tvElements.Nodes.Add ("(no topics)");
						else tno = tnoParent.Nodes.Add ("(no topics)");

						// The placeholder is not an entity, so its icon is set here; setting both
						// keys keeps it from changing when selected.
						tno.ImageKey =
								tno.SelectedImageKey = "Default";
						}
				else tno = tvElements.AddEntity<Topic> (to, tnoParent);

				// Track the node...
				if (to != null)
					m_tvim.AddItem (to, tno);
				
				// As needed, format as a 'grouped' element
				if (Options.HighlightGroups && to != null)
					{
					tno.BackColor = km_coGroupHighlight_Topics;
					}
				
				// As needed, add text highlight info...
				if (bchkViewHighlightsToggle.Checked && to != null)
					FormatTreeNodeForHighlights(tno, to);
								
				if (to != null)
					{
					// Under quick-find a sub-topic is kept if it, any descendant, or an active
					// document of either matches, so the branch leading to a deep match stays in
					// the tree.
					IEnumerable<Topic> enuSubTopics;
					
					// Each call scans the whole topic list for children, so a full tree costs up
					// to topics times topics checks: 200 topics give 40,000 ParentTopic tests.
					if (Options.ShowEmptyGroups)
						enuSubTopics =
							       LoadedCorpus!.Corpus.AllTopics.Where (foFind =>
							       					foFind.ParentTopic == to);
					else enuSubTopics =
										           LoadedCorpus!.Corpus.ActiveTopics.Where (foFind =>
														       foFind.ParentTopic == to);

						// Get sub-topics matching the quick-find...
						if (strQuickFind.Length > 0)
							enuSubTopics = enuSubTopics.Where (e => e.MatchesText (strQuickFind, false, false) ||
									           e.ActiveDocuments.Any (doc => doc.MatchesText (strQuickFind, false, false)) ||
									           e.GetDescendants ().Any (toDescendant => toDescendant.MatchesText (strQuickFind, false, false) ||
													       toDescendant.ActiveDocuments.Any (doc => doc.MatchesText (strQuickFind, false, false)))
																							);

						enuSubTopics = UiUtils.SortTopics (enuSubTopics, Options.ViewBy);

						foreach (Topic toChild in enuSubTopics)
						   ShowData_ByTopic_Topic (docs, toChild, tno, strQuickFind);
						}
					
					// Display the documents that match the search...
					enuDocuments = UiUtils.SortDocuments (enuDocuments, Options.ViewBy);

					foreach (Document e in enuDocuments)
						ShowData_ByGroup_Document (e, tno, strQuickFind);

					// Expand...
					tno.Expand ();
					}
		/// <summary>
		/// Rebuilds the tree as a flat list of authors, which are never nested. The selection is
		/// read before the nodes are cleared and restored after EndUpdate, since clearing discards
		/// the selected node.
		/// </summary>
		private void ShowData_ByAuthor ()
				{
				// Get our selected element...
				Element eoSelected = GetSelectedElement_Tree ();
				
				// See if we are filtering by Quick Find...
				string strQuickFind = txQuickFind.Text;
				
				tvElements.BeginUpdate ();

				// Node tracking is reset together with the nodes, so no mapping is left pointing
				// at a discarded node.
				tvElements.ClearNodes ();

				// Reset our element tracking...
				m_tvim.ClearItems ();

				// For performance, capture the included documents...
				var docs = LoadedCorpus!.Corpus.ActiveDocuments;

				// Add any files with no authors at the root...
				ShowData_ByAuthor_Author (docs, null, null, strQuickFind);

				// Get our lists (based on the filters above)...
				IEnumerable<Author> enuAuthors;
				
				if (Options.ShowEmptyGroups)
					enuAuthors = LoadedCorpus!.Corpus.AllAuthors;
				else enuAuthors = LoadedCorpus!.Corpus.ActiveAuthors;
				
				// An author whose own text matches keeps its node even when none of its documents
				// do, so the node may show empty.
				if (strQuickFind.Length > 0)
					enuAuthors =
							enuAuthors.Where (au => au.MatchesText (strQuickFind, false, false) ||
																	    au.ActiveDocuments.Any (doc => doc.MatchesText (strQuickFind, false, false)));
				
				enuAuthors = UiUtils.SortAuthors (enuAuthors, Options.ViewBy);

				foreach (var au in enuAuthors)
					// Send first-level authors to the tree...
					ShowData_ByAuthor_Author (docs, au, null, strQuickFind);

				tvElements.EndUpdate ();

				// Restore the selection...
				SetSelectedElement_Tree (eoSelected);
				}
		private void ShowData_ByAuthor_Author
												(CorpusElementCollection<Document> docs, Author au, TreeNode tnoParent,
										 string strQuickFind)
				{
				IEnumerable<Document> enuDocuments;
				
				// Uses AllAuthors, so a document with any author, active or not, stays out of this
				// group.
				if (au == null) // We are looking for elements skipped by the basic author test...
					enuDocuments = docs.Where (doc => doc.AllAuthors.Count == 0);
				else enuDocuments = au.ActiveDocuments;
				
				if (strQuickFind.Length > 0)
					enuDocuments = enuDocuments.Where (doc => doc.MatchesText (strQuickFind, false, false));
				
				TreeNode tno;

				if (au == null)
						{
						if (tnoParent == null)
								tno = tvElements.Nodes.Add ("(no authors)");
						else tno = tnoParent.Nodes.Add ("(no authors)");

						tno.ImageKey =
								tno.SelectedImageKey = "Default";
						}
				else tno = tvElements.AddEntity<Author> (au, tnoParent);

				// Track the node...
				if (au != null)
					m_tvim.AddItem (au, tno);
				
				// As needed, format as a 'grouped' element
				if (Options.HighlightGroups && au != null)
					{
					tno.BackColor = km_coGroupHighlight_Authors;
					}
				
				// As needed, add text highlight info...
				if (bchkViewHighlightsToggle.Checked && au != null)
					FormatTreeNodeForHighlights(tno, au);
				
				// Display the documents that match the search...
				enuDocuments = UiUtils.SortDocuments (enuDocuments, Options.ViewBy);
				
				foreach (Document e in enuDocuments)
						ShowData_ByGroup_Document (e, tno, strQuickFind);

				// Expand...
				tno.Expand ();
				}
		/// <summary>
		/// Groups documents by the reference context's themes that their active topics link to. The
		/// per-theme lists are built once with ToList, matching LinkedTheme by Identifier rather
		/// than by reference, and are reused by every lookup. A document whose topics link to
		/// several themes is listed under each.
		/// </summary>
		private void ShowData_ByLinkedTheme ()
						{
						// Get our selected element...
						Element eoSelected = GetSelectedElement_Tree ();
						
						// See if we are filtering by Quick Find...
						string strQuickFind = txQuickFind.Text;
						
						tvElements.BeginUpdate ();

						tvElements.ClearNodes ();

						// Reset our element tracking...
						m_tvim.ClearItems ();

						// For performance, get our reference context...
						Context ctxReference = LoadedCorpus.Corpus.GetReferenceContext ();

						// For performance, capture the included documents...
						var docs = LoadedCorpus!.Corpus.ActiveDocuments;

						// For performance, pre-qualify the documents relevant to each theme, in cases we are
						// filtering by Quick Find...
						var dicDocumentsOfThemes =
								ctxReference.Themes.ToDictionary
																(th => th,
															th => docs.Where (doc => doc.ActiveTopics.Any
																	(to => to.LinkedTheme?.Identifier == th.Identifier)).ToList ());

						// Add any files with no themes at the root...
						ShowData_ByLinkedTheme_Theme (docs, dicDocumentsOfThemes, null, null, strQuickFind);

						// Get our lists (based on the filters above)...
						IEnumerable<Theme> enuThemes = ctxReference.RootThemes;
						// Every theme reached through RootThemes, SubThemes or GetDescendants must
						// be a key of the dictionary built from Themes, or the lookup throws
						// KeyNotFoundException.
						if (strQuickFind.Length > 0)
								enuThemes =
										enuThemes.Where (th => th.MatchesText (strQuickFind, false, false) ||
									     dicDocumentsOfThemes [th].Any (doc => doc.MatchesText (strQuickFind, false, false)) ||
									     th.GetDescendants ().Any (thDescendant => thDescendant.MatchesText (strQuickFind, false, false) ||
												     dicDocumentsOfThemes [thDescendant]
													     .Any (doc => doc.MatchesText (strQuickFind, false, false))));
						
						// Themes and agents sort by the default context's ViewBy, while documents
						// sort by Options.ViewBy.
						enuThemes = UiUtils.SortThemes (enuThemes, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);

						foreach (var th in enuThemes)
								// Send first-level themes to the tree...
								ShowData_ByLinkedTheme_Theme (docs, dicDocumentsOfThemes, th, null, strQuickFind);

					tvElements.EndUpdate ();

					// Restore the selection...
					SetSelectedElement_Tree (eoSelected);
					}
		private void ShowData_ByLinkedTheme_Theme
											(CorpusElementCollection<Document> docs,
							 Dictionary<Theme, List<Document>> dicDocumentsOfThemes, Theme th,
											 TreeNode tnoParent, string strQuickFind)
						{
						IEnumerable<Document> enuDocuments;
						
						// A document with one linked and one unlinked topic is not listed here,
						// since All needs every active topic to be unlinked.
						if (th == null) // We are looking for elements that have no defined theme...
							enuDocuments =
									docs.Where (doc => doc.ActiveTopics.Count == 0 ||
										      doc.ActiveTopics.All (to => to.LinkedTheme == null));
						else enuDocuments = dicDocumentsOfThemes [th];
						
						if (strQuickFind.Length > 0)
							enuDocuments = enuDocuments.Where (doc => doc.MatchesText (strQuickFind, false, false));
						
						TreeNode tno;

						if (th == null)
								{
								if (tnoParent == null)
										tno = tvElements.Nodes.Add ("(no themes)");
								else tno = tnoParent.Nodes.Add ("(no themes)");

								tno.ImageKey =
										tno.SelectedImageKey = "Default";
								}
						else tno = tvElements.AddEntity<Theme> (th, tnoParent);

						// Track the node...
						if (th != null)
							m_tvim.AddItem (th, tno);
						
						// As needed, format as a 'grouped' element
						if (Options.HighlightGroups && th != null)
							{
							tno.BackColor = km_coGroupHighlight_Themes;
							}
						
						if (th != null)
								{
								// Sub-themes ignore ShowEmptyGroups; without quick-find every
								// sub-theme is shown.
								IEnumerable<Theme> enuSubThemes = th.SubThemes;
								
								// Get sub-themes matching the quick-find...
								if (strQuickFind.Length > 0)
									enuSubThemes = enuSubThemes.Where (e => e.MatchesText (strQuickFind, false, false) ||
											              dicDocumentsOfThemes [e].Any (doc => doc.MatchesText (strQuickFind, false, false)) ||
											              e.GetDescendants ().Any (thDescendant => thDescendant.MatchesText (strQuickFind, false, false) ||
																     dicDocumentsOfThemes [thDescendant]
																	     .Any (doc => doc.MatchesText (strQuickFind, false, false)))
											             );

								enuSubThemes = UiUtils.SortThemes (enuSubThemes,
										ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);

								foreach (Theme thSub in enuSubThemes)
									 ShowData_ByLinkedTheme_Theme (docs, dicDocumentsOfThemes, thSub, tno, strQuickFind);
								}
							
							// Display the documents that match the search...
						enuDocuments = UiUtils.SortDocuments (enuDocuments, Options.ViewBy);

						foreach (Document e in enuDocuments)
								ShowData_ByGroup_Document (e, tno, strQuickFind);

						// Expand...
						tno.Expand ();
						}
		/// <summary>
		/// The "(no agents)" group is added first at the root, then every root theme as a container
		/// for its agents. Theme nodes are never pruned by quick-find.
		/// </summary>
		private void ShowData_ByLinkedAgent ()
						{
						// Get our selected element...
						Element eoSelected = GetSelectedElement_Tree ();
						
						// See if we are filtering by Quick Find...
						string strQuickFind = txQuickFind.Text;
						
						tvElements.BeginUpdate ();

						tvElements.ClearNodes ();

						// Reset our element tracking...
						m_tvim.ClearItems ();

						// For performance, get our reference context...
						Context ctxReference = LoadedCorpus.Corpus.GetReferenceContext ();

						// For performance, capture the included documents...
						var docs = LoadedCorpus!.Corpus.ActiveDocuments;

						// For performance, pre-qualify the documents relevant to each agent, in cases we are
						// filtering by Quick Find...
						var dicDocumentsOfAgents =
								ctxReference.Agents.ToDictionary
																(ag => ag,
															ag => docs.Where (doc => doc.ActiveAuthors.Any
																	(au => au.LinkedAgents.Any (agTest => agTest.Identifier == ag.Identifier)))
																.ToList ());

						// Add any files with no agents at the root...
						ShowData_ByLinkedAgent_Agent (docs, dicDocumentsOfAgents, null, null, strQuickFind);
						
						// We need to recurse through themes to display them...
						foreach (Theme th in ctxReference.RootThemes)
								{
								ShowData_ByLinkedAgent_OfTheme (docs, th, dicDocumentsOfAgents, null, strQuickFind);
								}

						tvElements.EndUpdate ();

						// Restore the selection...
						SetSelectedElement_Tree (eoSelected);
						}
		/// <summary>
		/// Adds the theme node even when none of its agents or documents match the quick-find, then
		/// its root agents, then its sub-themes.
		/// </summary>
		private void ShowData_ByLinkedAgent_OfTheme
									    (CorpusElementCollection<Document> docs, Theme th,
							 Dictionary<Agent, List<Document>> dicDocumentsOfAgents, TreeNode tnoParent,
									     string strQuickFind)
									{
									// Add our theme...
									var tno = tvElements.AddEntity<Theme> (th, tnoParent);
				
									m_tvim.AddItem (th, tno);
				
									// Format our entry...
									if (Options.HighlightGroups)
										{
										tno.BackColor = km_coGroupHighlight_Themes;
										}

									// Root agents are not quick-find filtered here; only their
									// documents and sub-agents are narrowed, so a root agent with
									// no match still shows.
									foreach (Agent ag in UiUtils.SortAgents (th.RootAgents, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
										ShowData_ByLinkedAgent_Agent (docs, dicDocumentsOfAgents, ag, tno, strQuickFind);

									foreach (var thSub in
									         UiUtils.SortThemes (th.SubThemes, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy))
									   ShowData_ByLinkedAgent_OfTheme (docs, thSub, dicDocumentsOfAgents, tno, strQuickFind);
				
									tno.Expand ();
									}
		private void ShowData_ByLinkedAgent_Agent
											(CorpusElementCollection<Document> docs,
							 Dictionary<Agent, List<Document>> dicDocumentsOfAgents, Agent ag, TreeNode tnoParent,
											 string strQuickFind)
						{
						IEnumerable<Document> enuDocuments;
						
						// A document counts as agentless when it has no active authors or none of
						// them links an agent; one linked author keeps it out.
						if (ag == null) // We are looking for elements that have no defined agent...
							enuDocuments =
									docs.Where (doc => doc.ActiveAuthors.Count == 0 ||
										      doc.ActiveAuthors.All (au => au.LinkedAgents.Count == 0));
						else enuDocuments = dicDocumentsOfAgents [ag];
						
						if (strQuickFind.Length > 0)
							enuDocuments = enuDocuments.Where (doc => doc.MatchesText (strQuickFind, false, false));
						
						TreeNode tno;

						if (ag == null)
								{
								if (tnoParent == null)
										tno = tvElements.Nodes.Add ("(no agents)");
								else tno = tnoParent.Nodes.Add ("(no agents)");

								tno.ImageKey =
										tno.SelectedImageKey = "Default";
								}
						else tno = tvElements.AddEntity<Agent> (ag, tnoParent);

						// Track the node...
						if (ag != null)
							m_tvim.AddItem (ag, tno);
						
						// As needed, format as a 'grouped' element
						if (Options.HighlightGroups && ag != null)
							{
							tno.BackColor = km_coGroupHighlight_Agents;
							}
						
						if (ag != null)
								{
								// Every agent reached through SubAgents or GetDescendants must be
								// a key of dicDocumentsOfAgents, or the lookup throws
								// KeyNotFoundException.
								IEnumerable<Agent> enuSubAgents = ag.SubAgents;
								
								// Get sub-agents matching the quick-find...
								if (strQuickFind.Length > 0)
									enuSubAgents = enuSubAgents.Where (e => e.MatchesText (strQuickFind, false, false) ||
											              dicDocumentsOfAgents [e].Any (doc => doc.MatchesText (strQuickFind, false, false)) ||
											              e.GetDescendants ().Any (thDescendant => thDescendant.MatchesText (strQuickFind, false, false) ||
																     dicDocumentsOfAgents [thDescendant]
																	     .Any (doc => doc.MatchesText (strQuickFind, false, false)))
											             );

								enuSubAgents = UiUtils.SortAgents (enuSubAgents,
										ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);

								foreach (Agent agSub in enuSubAgents)
									ShowData_ByLinkedAgent_Agent (docs, dicDocumentsOfAgents, agSub, tno,
											strQuickFind);
								}
							
							// Display the documents that match the search...
						enuDocuments = UiUtils.SortDocuments (enuDocuments, Options.ViewBy);

						foreach (Document e in enuDocuments)
								ShowData_ByGroup_Document (e, tno, strQuickFind);

						// Expand...
						tno.Expand ();
						}
}
