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
   /// Null or empty folders fall back to the user's Desktop. If no Desktop path is found, the
   /// folders stay empty.
   /// </summary>
   internal void SetDefaultIfNeeded()
   {
      string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

      if (string.IsNullOrEmpty(ForDatasets))
         ForDatasets = desktopPath;

      if (string.IsNullOrEmpty(ForImportExport))
         ForImportExport = desktopPath;

      if (string.IsNullOrEmpty(ForPackaging))         
         ForPackaging = desktopPath;
   }
}
