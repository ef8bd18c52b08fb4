namespace Eldevia.LogosLink.Desktop.Settings;

internal record DirectoryOptions
{
   public DirectoryOptions()
   {
      ForDatasets = string.Empty;
      ForImportExport = string.Empty;
      ForPackaging = string.Empty;
   }

   public string ForDatasets { get; set; }
   public string ForImportExport { get; set; }
   public string ForPackaging { get; set; }

   /// <summary>
   /// Null or empty folders fall back to the user's Desktop (or home folder where a Desktop path
   /// names no folder). If no Desktop path is found, the folders stay empty.
   /// </summary>
   internal void SetDefaultIfNeeded()
   {
      string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
      // Mono returns the Desktop path even where no such folder exists, and its file dialogs
      // refuse to work in a missing folder: the user's home folder stands in for it.
      if (!string.IsNullOrEmpty(desktopPath) && !Directory.Exists(desktopPath))
         desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

      if (string.IsNullOrEmpty(ForDatasets))
         ForDatasets = desktopPath;

      if (string.IsNullOrEmpty(ForImportExport))
         ForImportExport = desktopPath;

      if (string.IsNullOrEmpty(ForPackaging))         
         ForPackaging = desktopPath;
   }
}
