/*
 * Pairs a document's file path and file name with a DocumentSaveError value, and all three stay
 * read-only after construction.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Zalsalio.UI.B2C.Database.ViewModel.Documents.DocumentSelector
{
    public class DocumentError
    {
        public DocumentError(string filePath, string fileName, DocumentSaveError documentSaveError)
            : this(filePath, fileName)
        {
            DocumentSaveError = documentSaveError;
        }

        /// <summary>
        /// Every instance passes through this private constructor, so FilePath and FileName are
        /// checked for null, while the DocumentSaveError argument gets no such check.
        /// </summary>
        private DocumentError(string filePath, string fileName)
        {
            Guard.EnsureArgumentIsNotNull(filePath, nameof(filePath));
            Guard.EnsureArgumentIsNotNull(fileName, nameof(fileName));

            FilePath = filePath;
            FileName = fileName;
        }

        public string FilePath { get; }

        public string FileName { get; }

        public DocumentSaveError DocumentSaveError { get; }
    }
}
