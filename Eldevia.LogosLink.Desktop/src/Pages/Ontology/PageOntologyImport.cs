/*
 * Provides an ontology import page with one button that imports a Selsaria type or instance model
 * into the loaded ontology. SetUp stores the LoadedOntology that backs the LoadedDataset override,
 * so it must run before the button is clicked. The click handler asks for a file and runs the
 * import between BeginLongOperation and EndLongOperation on the dataset window. It passes
 * SelectModelLanguage as a callback so the importer can ask the user for a language. Only a
 * successful import refreshes the window and marks the dataset dirty.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs.Ontology;
using Eldevia.LogosLink.OntologyEngine.SelsariaExchange;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static Eldevia.LogosLink.Desktop.Properties.Resources;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
  {
  internal class PageOntologyImport : PageDatasetImport
    {
    LoadedOntology m_lon;
    readonly BetterImageList m_bimglsMain;

    public PageOntologyImport()
      {
      InitializeComponent();

      // imglsMain is only created in InitializeComponent, so the wrapper has to be built after
      // that call.
      m_bimglsMain = new BetterImageList(imglsMain);
      m_bimglsMain.AddImage("Selsaria32", Selsaria32);
      }

    internal void SetUp(LoadedOntology lon)
      {
      m_lon = lon;
      
      SetUp();

      // This key must match the "Selsaria32" key added to the image list in the constructor.
      buSelsariaModel.ImageKey = "Selsaria32";
      }

    internal override DatasetKind DatasetKind => DatasetKind.Ontology;

    protected override LoadedDataset LoadedDataset => m_lon;

    internal override void ProcessDpiScaling(
      DpiScaler dpisc)
      {
      base.ProcessDpiScaling(dpisc);
      
      // Rescales the wrapped image list so the 32x32 button icon follows the DPI along with the
      // rest of the page.
      dpisc.ScaleImageList(m_bimglsMain);
      }

    void buSelsariaModel_Click(
      object sender,
      EventArgs e)
      {
      RaiseOperationTriggered();

      BetterOpenFileDialog bofd = new BetterOpenFileDialog
        {
        Title = "Import Selsaria Model",
        Multiselect = false,
        InitialDirectory = ServiceFacade.AppSettings.Settings.DefaultDirectory.ForImportExport
        };

      // The combined filter joins both patterns into "*.selsaria-tm;*.selsaria-im", so either
      // model type matches.
      bofd.AddFilterItem(
        String.Join
          (
          ';',
          [
          "*.selsaria-tm",
          "*.selsaria-im"
          ]),
        "All Selsaria Models");

      bofd.AddFilterItem("*.selsaria-tm", "Selsaria Type Models");
      bofd.AddFilterItem("*.selsaria-im", "Selsaria Instance Models");

      // ShowDialog returns false on cancel, and then nothing is imported.
      if (!bofd.ShowDialog()) return;

      LoadedDataset.DatasetWindow.BeginLongOperation("Importing Selsaria model...");

      try
        {
        // The cast holds because LoadedDataset returns m_lon. SelectModelLanguage is passed as a
        // delegate, not called here.
        SelsariaImporter.ImportSelsariaModel(
          ((LoadedOntology)LoadedDataset).Ontology,
          bofd.SelectedFileName,
          SelectModelLanguage);
        }
      catch (Exception ex)
        {
        // Returning here skips ShowData and IsDirty, so a failed import leaves the dirty flag as
        // it was.
        CommonDialogs.ShowDlgException(
          bofd.Title,
          "The Selsaria model could not be imported.",
          ex);

        return;
        }
      finally
        {
        // Because this is in finally, the long operation also ends when the catch block returns
        // early.
        LoadedDataset.DatasetWindow.EndLongOperation();
        }

      LoadedDataset.DatasetWindow.ShowData();

      LoadedDataset.IsDirty = true;
      }

    /// <summary>
    /// Returns null when the options dialog is closed with anything other than OK.
    /// </summary>
    String SelectModelLanguage(
      Dictionary<String, String> dicLanguages)
      {
      DlgImportSelsariaModelOptions dlg = new DlgImportSelsariaModelOptions();
      
      dlg.SetUp(dicLanguages);

      if (dlg.ShowDialog() != DialogResult.OK)
        {
        return null;
        }

      return dlg.Data_Language;
      }

    protected override void Dispose(
      bool disposing)
      {
      if (disposing && (components != null))
        {
        components.Dispose();
        }

      base.Dispose(disposing);
      }

    void InitializeComponent()
      {
      components = new System.ComponentModel.Container();
      buSelsariaModel = new System.Windows.Forms.Button();
      label2 = new System.Windows.Forms.Label();
      label1 = new System.Windows.Forms.Label();
      imglsMain = new System.Windows.Forms.ImageList(components);
      SuspendLayout();
      // 
      // buSelsariaModel
      // 
      buSelsariaModel.ImageList = imglsMain;
      buSelsariaModel.Location = new System.Drawing.Point(33, 43);
      buSelsariaModel.Name = "buSelsariaModel";
      buSelsariaModel.Size = new System.Drawing.Size(48, 48);
      buSelsariaModel.TabIndex = 3;
      buSelsariaModel.UseVisualStyleBackColor = true;
      buSelsariaModel.Click += buSelsariaModel_Click;
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(87, 67);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(214, 15);
      label2.TabIndex = 5;
      label2.Text = "Import a Selsaria type or instance model.";
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      label1.Location = new System.Drawing.Point(87, 50);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(77, 13);
      label1.TabIndex = 4;
      label1.Text = "Selsaria Model";
      // 
      // imglsMain
      // 
      imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      imglsMain.ImageSize = new System.Drawing.Size(32, 32);
      imglsMain.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // PageOntologyImport
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(buSelsariaModel);
      Controls.Add(label2);
      Controls.Add(label1);
      Name = "PageOntologyImport";
      Controls.SetChildIndex(label1, 0);
      Controls.SetChildIndex(label2, 0);
      Controls.SetChildIndex(buSelsariaModel, 0);
      ResumeLayout(false);
      PerformLayout();

      }

    protected System.Windows.Forms.Button buSelsariaModel;
    System.ComponentModel.IContainer components = null;
    System.Windows.Forms.ImageList imglsMain;
    System.Windows.Forms.Label label1;
    System.Windows.Forms.Label label2;
    }
  }
