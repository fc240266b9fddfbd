/*
 * A disposable subscription whose events can be suppressed through a separately disposable handle.
 */
using System;

namespace NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
{

public interface IEventsSubscription : IDisposable
{
    IDisposable SuppressEvents();
}

} // NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
