/*
 * Exposes whether active disinfection has started, plus an ActiveDisinfectionStarted event.
 */
using System;

namespace NorveVia.Kis.UI.Services.Scan;

public interface IActiveDisinfectionWatcher
{
    bool IsActiveDisinfectionStarted { get; }
    event EventHandler ActiveDisinfectionStarted;
}
