/*
 * Defines a scan contract: TryScan starts a scan and reports whether a folder was chosen, events
 * report its progress, and FoundDocuments holds the results.
 */
namespace NorveVia.Zalsalio.UI.B2C.Database.Services.Documents
{
    using System.Collections.Generic;
    using System;

    public interface IDocumentScanner
    {
        bool TryScan();

        bool IsBusy { get; }

        ICollection<FoundDocument> FoundDocuments { get; }

        event Action ScanStarted;

        event Action<int> ScanCompleted;

        event Action DetectCompleted;

        event Action<int> NextDocumentDetectStarted;

        void Cancel();

        void Clear();
    }
}
