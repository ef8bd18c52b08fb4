using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.ArgumentationEngine;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop;

internal partial class WndArgumentationModel
{
  ///<summary>
  ///Erforderliche Designervariable.
  ///</summary>
  private System.ComponentModel.IContainer components = null;


  private System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceChangeToAgreeing;
  private System.Windows.Forms.ToolStripMenuItem cxmiIllocutionaryForceChangeToRestating;

  private void cxmiIllocutionaryForceChangeTo_DropDownOpening(object sender, EventArgs e)
  {
    IllocutionaryForce illocutionaryForce = GetSelectedElement() as IllocutionaryForce;
    cxmiIllocutionaryForceChangeToAgreeing.Enabled = illocutionaryForce is Restating;
    cxmiIllocutionaryForceChangeToRestating.Enabled = illocutionaryForce is Agreeing;
  }

  private void cxmiIllocutionaryForceChangeToAgreeing_Click(object sender, EventArgs e)
  {
    Restating restating = GetSelectedElement() as Restating;
    DoChangeRestatingToAgreeing(restating);
  }

  private void cxmiIllocutionaryForceChangeToRestating_Click(object sender, EventArgs e)
  {
    Agreeing agreeing = GetSelectedElement() as Agreeing;
    DoChangeAgreeingToRestating(agreeing);
  }

  /// <summary> 
  /// Verwendete Ressourcen bereinigen.
  /// </summary>
  /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}
