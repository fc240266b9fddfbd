/*
 * Progress source: whether it is active and its completion percent, with an event that fires on
 * state changes.
 */
using System;

namespace NorveVia.Platform.UI.Shell.ProgressTaskBar
{
    public interface IProgressInfoProvider
    {
        event EventHandler ProgressStateChanged;

        bool IsActive { get; }

        double CompletionPercent { get; }
    }
}
