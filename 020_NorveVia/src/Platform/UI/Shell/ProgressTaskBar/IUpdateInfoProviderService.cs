/*
 * Update progress source that also exposes severity, bases state and whether to show it, and a
 * nullable time of the last successful update.
 */
using System;
using NorveVia.UI.Common;

namespace NorveVia.Platform.UI.Shell.ProgressTaskBar
{
    public interface IUpdateInfoProviderService : IProgressInfoProvider
    {
        event EventHandler TaskStateChanged;

        Severity Severity { get; }
        bool ShouldShowBasesStatus { get; }
        BasesState BasesState { get; }
        DateTime? LastSuccessfulUpdateDateTime { get; }
    }
}
