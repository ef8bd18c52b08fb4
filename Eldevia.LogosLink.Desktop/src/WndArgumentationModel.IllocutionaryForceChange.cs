/*
 * Context-menu handlers that switch the selected illocutionary force between Restating and
 * Agreeing, plus the form's disposal. Opening the Change To submenu enables only the conversion
 * that fits the selection. Each click handler casts the selection to the type it converts from and
 * passes it to the matching Do method.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.ArgumentationEngine;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop;

internal partial class WndArgumentationModel
{
  private void cxmiIllocutionaryForceChangeTo_DropDownOpening(object sender, EventArgs e)
  {
    // Any other selection gives null here, which fails both type checks, so both items are
    // disabled.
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
    // The container is disposed only on explicit disposal, never on the finalizer path.
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}
