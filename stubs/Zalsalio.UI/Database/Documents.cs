// Stand-in for the Zalsalio UI host (absent): the document services the host hands to 052's document scanner, declared
// with the members 052 calls. The host's file-type list and document processing are not here: the list of scannable
// extensions is empty (so a scan finds no file), the file info, its factory and the categorizer are declared only.
// Which host namespace holds which type is inferred from the scanner's imports.
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Zalsalio.UI.Database.ViewModel.Documents;

namespace NorveVia.Zalsalio.UI.Database.ViewModel.Documents
{
    /// <summary>
    /// One file the scanner found, as the host's factory describes it.
    /// </summary>
    public abstract class DocumentFileInfo
    {
        public abstract bool CanProcessFile { get; }
    }
}

namespace NorveVia.Zalsalio.UI.Database.Services.Documents
{
    /// <summary>
    /// Describes a found file.
    /// </summary>
    public interface IDocumentFileInfoFactory
    {
        DocumentFileInfo GetDocumentInfo(string fileName);
    }

    /// <summary>
    /// Sorts the found files into document categories as it pulls them from the scanner.
    /// </summary>
    public interface IDocumentCategorizer
    {
        int DocumentsCategorized { get; }

        Task<DocumentCategorizationResult> SetCategory(IEnumerator<DocumentFileInfo> documents);

        void Cancel();
    }

    /// <summary>
    /// What the categorizer hands back: the documents it categorized (the host's name of this type is in no file).
    /// </summary>
    public abstract class DocumentCategorizationResult
    {
        public abstract IEnumerable<DocumentFileInfo> CategorizedDocuments { get; }
    }

    /// <summary>
    /// The host's document operations.
    /// </summary>
    public static class DocumentProcessorOperations
    {
        /// <summary>
        /// The lower-case file extensions, with their period, that a scan takes. The host's list is not here: empty.
        /// </summary>
        public static HashSet<string> ScannableExtensions { get; } = new HashSet<string>();
    }
}

namespace NorveVia.Zalsalio.UI.Common.Helpers
{
    /// <summary>
    /// The host's garbage-collection helper.
    /// </summary>
    public static class GCHelper
    {
        /// <summary>
        /// The host's collection is not here: does nothing (a collection changes no result).
        /// </summary>
        public static void CollectWithFinalizableObjects()
        {
        }
    }
}
