/*
 * Handles the context menus of the question set tree. Each Click handler reads the current
 * selection through GetSelectedElement and hands it to the matching insert, move or delete
 * routine. Each Opening handler sets that menu's Bookmark check mark from the selected element
 * before the menu is shown. The handlers keep no state of their own, so the selection is their
 * only shared input. The Dispose override also sits here and releases the form's designer
 * components.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop
{
   internal partial class WndQuestionSet : WndDataset
   {
      #region

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // Designer components are managed resources, so they are released only on an explicit
         // Dispose call and not when the finalizer runs with disposing set to false.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // The base call runs in both cases, so the form's own resources are released even when
         // components is null.
         base.Dispose(disposing);
      }

      #endregion

      private void cxmiElementDelete_Click(object sender, EventArgs e)
      {
         QuestionSetElement element = GetSelectedElement();
         // The element is passed without a cast, so this handler takes any element kind, unlike
         // the group and question handlers below.
         DeleteElement(element, false);
      }

      private void cxmuEntityList_Opening(object sender, CancelEventArgs e)
      {
         QuestionSetElement element = GetSelectedElement();

         // Opening fires every time the menu is about to appear, so the check mark is refreshed
         // from the element's current bookmark state rather than kept from the last time the menu
         // was open.
         cxmiEntityListBookmark.Checked = element.IsBookmarkedByCurrent;
      }

      private void cxmuQuestionGroup_Opening(object sender, CancelEventArgs e)
      {
         QuestionSetElement element = GetSelectedElement();

         cxmiQuestionGroupBookmark.Checked = element.IsBookmarkedByCurrent;
      }

      private void cxmiQuestionGroupAddNewSubGroup_Click(object sender, EventArgs e)
      {
         // The as cast yields null instead of throwing when the selection is not a QuestionGroup,
         // and that result is passed on as it is.
         QuestionGroup group = GetSelectedElement() as QuestionGroup;

         DoInsertNewQuestionGroup(group);
      }

      private void cxmiQuestionGroupAddNewTextQuestion_Click(object sender, EventArgs e)
      {
         QuestionGroup group = GetSelectedElement() as QuestionGroup;

         DoInsertNewTextQuestion(group);
      }

      private void cxmiQuestionGroupAddNewItemisedQuestion_Click(object sender, EventArgs e)
      {
         QuestionGroup group = GetSelectedElement() as QuestionGroup;

         DoInsertNewItemisedQuestion(group);
      }

      private void cxmiQuestionGroupAddNewOptionListQuestion_Click(object sender, EventArgs e)
      {
         QuestionGroup group = GetSelectedElement() as QuestionGroup;

         DoInsertNewOptionListQuestion(group);
      }

      private void cxmiQuestionGroupAddNewAgentQuestion_Click(object sender, EventArgs e)
      {
         QuestionGroup group = GetSelectedElement() as QuestionGroup;

         DoInsertNewAgentQuestion(group);
      }
      private void cxmiQuestionGroupMoveUp_Click(object sender, EventArgs e)
      {
         QuestionGroup group = GetSelectedElement() as QuestionGroup;

         DoMoveUpQuestionGroup(group);
      }

      private void cxmiQuestionGroupMoveDown_Click(object sender, EventArgs e)
      {
         QuestionGroup group = GetSelectedElement() as QuestionGroup;

         DoMoveDownQuestionGroup(group);
      }

      private void cxmuQuestion_Opening(object sender, CancelEventArgs e)
      {
         QuestionSetElement element = GetSelectedElement();

         cxmiQuestionBookmark.Checked = element.IsBookmarkedByCurrent;
      }

      private void cxmiQuestionMoveUp_Click(object sender, EventArgs e)
      {
         // As with the group moves, a selection that is not a Question reaches DoMoveUpQuestion as
         // null, because the as cast does not throw.
         Question question = GetSelectedElement() as Question;

         DoMoveUpQuestion(question);
      }

      private void cxmiQuestionMoveDown_Click(object sender, EventArgs e)
      {
         Question question = GetSelectedElement() as Question;

         DoMoveDownQuestion(question);
      }
   }
}
