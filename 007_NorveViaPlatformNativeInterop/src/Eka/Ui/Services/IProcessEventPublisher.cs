/*
 * Declares a disposable interface that publishes four process milestones: runtime initialized,
 * deciders initialized, main window shown and safe browser launch failed. Each call returns a
 * success flag.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services;

[Interface(Id = 2705233939u)]
public interface IProcessEventPublisher : IUnknownInterface, IDisposable
{
    bool PublishRuntimeInitialized();

    bool PublishDecidersInitialized();

    bool PublishMainWindowShown();

    bool PublishSafeBrowserLaunchFailed();
}
