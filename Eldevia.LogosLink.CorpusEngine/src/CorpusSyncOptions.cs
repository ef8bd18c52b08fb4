/*
 * Mutable settings record for syncing a corpus with a directory tree, whose constructor supplies
 * every default.
 */
namespace Eldevia.LogosLink.CorpusEngine {
    
    public record CorpusSyncOptions {
        
        public CorpusSyncOptions() { 
            this.BaseDirectory = null;
            this.RecurseDirectories = true;
            this.AddNewDocuments = true;
            // A fresh NewDocumentsOptions per instance keeps this property non-null by default.
            this.NewDocumentsOptions = new NewDocumentsOptions();
            this.AddEmptyFolders = true;
            // Removing documents that no longer exist stays off unless a caller opts in.
            this.DeleteNonExistentDocuments = false;
        } /* Function CorpusSyncOptions */
        
        
        public string BaseDirectory { get; set; }
        
        public bool RecurseDirectories { get; set; }
        
        public bool AddNewDocuments { get; set; }
        
        public bool AddEmptyFolders { get; set; }
        
        public NewDocumentsOptions NewDocumentsOptions { get; set; }
        
        public bool DeleteNonExistentDocuments { get; set; }
        
    }
}
