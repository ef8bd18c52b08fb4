/*
 * Gathers a speaker name. SetUp passes the model to the base dialog and pre-fills the name box.
 * ValidateData runs the base checks first, then checks the name.
 */
using DevExpress.XtraEditors;
using Eldevia.Basics.WinForms;
using System;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
  internal partial class DlgNewSpeaker : DlgNewArgumentationModelElement
  {
    public DlgNewSpeaker()
    {
      InitializeComponent();
      UiUtils.SetPrincipalTextColour(this.txName);
    }

    internal void SetUp(LoadedArgumentationModel larm, string strName)
    {
      this.SetUp(larm);
      this.txName.Text = strName;
    }
    internal string Data_Name
    {
      // Trimmed, so spaces around the typed name are never returned.
      get { return txName.Text.Trim(); }
    }
    protected override bool ValidateData()
    {
      if (!base.ValidateData()) return false;
      if (!this.txName.ValidateTextBox("Name", 1, 128, true)) return false;
      return true;
    }
  }
}
